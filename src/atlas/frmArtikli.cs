/*
 * Runs the article list screen: a grid of dArtikli keys and names, filtered by active or passive
 * status or by search text, a detail panel for the selected row, and buttons to add, update,
 * delete and print. On load the status combo, the search box, the group list and the grid are set
 * up in turn, then the detail fields are filled for the current row. Each grid selection reloads
 * the detail fields from the database by key. The integer flags NovVnes and Otkazi hold new-entry
 * mode, which turns the update button into an insert button and the exit button into a cancel
 * button. PrintSQL keeps the last query PopolniTabela built, so the printed report lists the same
 * rows.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Data.SqlClient;
// End of VB project level imports

namespace Atlas
{
	public partial class frmArtikli
	{
		/// <summary>
		/// Holds the text appended to the list query after the key condition; an empty string means
		/// no status filter.
		/// </summary>
		string TipStatus = "";
		string Boja = "";
		/// <summary>
		/// NovVnes and Otkazi are 1 in new-entry mode and 0 otherwise; PromenaZa keeps the
		/// navigator position across an update's reload.
		/// </summary>
		int NovVnes = 0;
		int Otkazi = 0;
		int PromenaZa = 0;
		bool MakProizvod;
		bool Pasiven;
		double nabavnacena;
		double ProdaznaCena;
		double ProdaznaPartner;
		double Katalog1;
		double Katalog2;
		double Katalog3;
		double Parce;
		double MinZaliha;
		double OptimZaliha;
		double MaxZaliha;
		/// <summary>
		/// Set only by PopolniTabela and read by Pecati to fetch the report rows.
		/// </summary>
		string PrintSQL;

		public frmArtikli()
		{
			// Handlers are attached before InitializeComponent, so they are in place when the form
			// is shown.
			Load += frmGrupiArtikli_Load;
			KeyDown += frmGrupiArtikli_KeyDown;
			InitializeComponent();
		}
		private void frmGrupiArtikli_Load(object sender, EventArgs e)
		{
			//инцијални акции при влегувањето во формата
			cmbBaraj.SelectedIndex = 1;
			// Setting SelectedIndex fires cmbBaraj_SelectedIndexChanged, and clearing the designer
			// text fires txtBaraj_TextChanged, so the grid is loaded twice before the explicit
			// PopolniTabela call below replaces it with the status-filtered list.
			txtBaraj.Text = "";
			PopolniSifrarnikGrupiArtikli();
			PopolniTabela();
			try {
				// Runs after the group combo is bound, so cmbGrupa.SelectedValue can match a group
				// key; the exception when the grid has no current row is ignored.
				PopolniPolinja();
			} catch (Exception ex) {
			}
		}
		private void frmGrupiArtikli_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				// Enter moves focus to the next control in tab order by sending a Tab keystroke.
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}
		//Status
		private void Status()
		{
			// Index 0 shows all rows, 1 active rows (artPasiven FALSE), 2 passive rows; any other
			// index leaves TipStatus as it was.
			if (cmbBaraj.SelectedIndex == 0) {
				TipStatus = "";
			} else if (cmbBaraj.SelectedIndex == 1) {
				TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("artPasiven", "FALSE"));
			} else if (cmbBaraj.SelectedIndex == 2) {
				TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("artPasiven", "TRUE"));
			}
		}
		/***********************************************
            // ТАБЕЛА
            ***********************************************/
		private void PopolniTabela()
		{
			Status();
			SqlConnection connection = new SqlConnection();
			connection.ConnectionString = modKonekcija.KonekcijaGlavna;
			DataSet dsBaza;
			BindingSource bindingSource1 = new BindingSource();
			// The string comparison ArtKluc > '0' drops the row keyed "0", which PromeniPodatok
			// and BrisiPodatok also refuse to change or delete.
			string SqlUpit = "SELECT artKluc, artIme FROM dArtikli WHERE ArtKluc > '0'" + TipStatus + "";
			PrintSQL = SqlUpit;
			// Each reload binds the navigator to the new binding source, so its position and count
			// follow the grid.
			bnGrid.BindingSource = bindingSource1;
			//Определува од каде се извлекуваат податоците и на кој bindingsource се извлекуваат!!!!!
			var sqlCmd = new SqlDataAdapter(SqlUpit, connection);
			dsBaza = new DataSet();
			sqlCmd.Fill(dsBaza, "dArtikli");
			bindingSource1.DataSource = dsBaza.Tables[0];
			// Clearing the data source first makes the grid rebuild its columns from the new
			// table, so Columns[0] is artKluc and Columns[1] is artIme.
			gridBaza.DataSource = null;
			gridBaza.DataSource = bindingSource1;
			gridBaza.RowHeadersWidth = 20;
			gridBaza.Columns[0].Width = 45;
			gridBaza.Columns[0].HeaderText = "Шифра";
			gridBaza.Columns[1].Width = 185;
			gridBaza.Columns[1].HeaderText = "Aртикли";
		}
		private void cmbBaraj_SelectedIndexChanged(object sender, EventArgs e)
		{
			PopolniTabela();
		}
		private void PopolniPolinja()
		{
			// Throws when the grid has no current row, which is why its callers wrap it in try
			// blocks.
			txtKluc.Text = gridBaza.CurrentRow.Cells[0].Value.ToString();
			SqlConnection connection = new SqlConnection();
			SqlCommand sqlCmd = new SqlCommand();
			connection.ConnectionString = modKonekcija.KonekcijaGlavna;
			SqlDataReader reader;
			//Иницираме променлива за сите полиња
			string SqlString = "SELECT artKluc, artIme, artImeLatin, artGrupa, artEdm, artPasiven FROM dArtikli WHERE artKluc=@artKluc";
			sqlCmd.CommandText = SqlString;
			sqlCmd.Connection = connection;
			connection.Open();
			//Команда која чита од базата
			var cmd = new SqlCommand(SqlString, connection);
			// The key comes from txtKluc as text; if no row matches, every field except txtKluc
			// keeps its old value.
			cmd.Parameters.AddWithValue("@artKluc", txtKluc.Text);
			reader = cmd.ExecuteReader();
			//Ако има податороци во базата ги пополнува елементарите
			if (reader.HasRows) {
				while (reader.Read()) {
					txtIme.Text = Conversions.ToString(reader.GetValue(1));
					txtLatinIme.Text = Conversions.ToString(reader.GetValue(2));
					// Assigned as an integer so it can match the grpKluc values bound in
					// PopolniSifrarnikGrupiArtikli.
					cmbGrupa.SelectedValue = Conversions.ToInteger(reader.GetValue(3));
					txtEdm.Text = Conversions.ToString(reader.GetValue(4));
					cbPasiven.Checked = Conversions.ToBoolean(reader.GetValue(5));
				}
			}
			connection.Close();
		}
		private void PrazniPolinja()
		{
			// txtKluc is left alone; btnNov_Click fills it afterwards through MaxSifra.
			txtIme.Text = "";
			txtLatinIme.Text = "";
			cmbGrupa.SelectedValue = 0;
			// New entries start with the unit "ком".
			txtEdm.Text = "ком";
			cbPasiven.Checked = false;
		}


		private void gridBaza_SelectionChanged(object sender, EventArgs e)
		{
			// SelectionChanged also fires while the grid is cleared, with no current row.
			if (gridBaza.CurrentRow != null)
				PopolniPolinja();
		}
		private void txtBaraj_TextChanged(object sender, EventArgs e)
		{
			BarajPodatok();
		}
		private void btnNov_Click(object sender, EventArgs e)
		{
			btnNov.Enabled = false;
			// The grid is disabled so that a selection change cannot reload the fields over the
			// entry being typed.
			gridBaza.Enabled = false;
			NovVnes = 1;
			Otkazi = 1;
			PrazniPolinja();
			MaxSifra();
			txtIme.Focus();
			btnPromeni.Text = "Внеси";
			btnIzlezi.Text = "Откажи";
		}
		private void btnPromeni_Click(object sender, EventArgs e)
		{
			// NovVnes decides whether this button inserts a new row or updates the current one.
			// Otkazi decides whether the exit button cancels the entry or closes the form. Both
			// flags are set together and cleared together. A refused insert keeps the form in new
			// mode, to correct the entry or cancel it.
			if (NovVnes == 1) {
				if (!NovPodatok())
					return;
				btnNov.Enabled = true;
				gridBaza.Enabled = true;
				NovVnes = 0;
				Otkazi = 0;
				btnPromeni.Text = "Промени";
				btnIzlezi.Text = "Излези";
			} else if (NovVnes == 0) {
				// The navigator position is saved as a number, since PopolniTabela rebinds the
				// navigator and starts it again at the first row.
				PromenaZa = Conversions.ToInteger(bnGridPositionItem.Text);
				PromeniPodatok();
				gridBaza.Focus();
				PopolniTabela();
				bnGridPositionItem.Text = Conversions.ToString(PromenaZa);
				bnGridPositionItem.Focus();
				btnPromeni.Text = "Промени";
				btnIzlezi.Text = "Излези";
			}
		}
		private void btnBrisi_Click(object sender, EventArgs e)
		{
			BrisiPodatok();
			gridBaza.Focus();
		}
		private void btnPecati_Click(object sender, EventArgs e)
		{
			Pecati();
		}
		private void btnIzlezi_Click(object sender, EventArgs e)
		{
			// Cancelling leaves the typed values in the fields until another row is selected.
			if (Otkazi == 1) {
				btnNov.Enabled = true;
				gridBaza.Enabled = true;
				NovVnes = 0;
				Otkazi = 0;
				btnPromeni.Text = "Промени";
				btnIzlezi.Text = "Излези";
			} else if (Otkazi == 0) {
				Close();
			}
		}
		/// <summary>
		/// Returns true only when the insert ran and the list was reloaded; any exception, not only
		/// a duplicate key, shows the duplicate-key message and returns false.
		/// </summary>
		private bool NovPodatok()
		{
			Pasiven = cbPasiven.Checked;
			SqlConnection connection = new SqlConnection();
			SqlCommand sqlCmd = new SqlCommand();
			connection.ConnectionString = modKonekcija.KonekcijaGlavna;
			try {
				string SqlString = "INSERT INTO dArtikli(artKluc, artIme, artImeLatin, artGrupa, artEdm, artPasiven) VALUES (@artKluc, @artIme, @artImeLatin, @artGrupa, @artEdm, @artPasiven)";
				sqlCmd.CommandText = SqlString;
				sqlCmd.Connection = connection;
				connection.Open();
				var cmdExec = new SqlCommand(SqlString, connection);
				cmdExec.Parameters.AddWithValue("@artKluc", txtKluc.Text);
				cmdExec.Parameters.AddWithValue("@artIme", txtIme.Text);
				cmdExec.Parameters.AddWithValue("@artImeLatin", txtLatinIme.Text);
				// The group value is converted to an integer first and then sent as text.
				cmdExec.Parameters.AddWithValue("@artGrupa", Conversions.ToString(Conversions.ToInteger(cmbGrupa.SelectedValue)));
				cmdExec.Parameters.AddWithValue("@artEdm", txtEdm.Text);
				cmdExec.Parameters.AddWithValue("@artPasiven", Pasiven);
				cmdExec.ExecuteNonQuery();
				connection.Close();
				//Закача село data во GridView
				PopolniTabela();
				return true;
			} catch (Exception ex) {
				Interaction.MsgBox("Шифрата веќе постои во базата! Пробајте повторно.", MsgBoxStyle.OkOnly, "Грешка при извршување!");
				return false;
			}
		}
		private void PromeniPodatok()
		{
			Pasiven = cbPasiven.Checked;
			SqlConnection connection = new SqlConnection();
			SqlCommand command = new SqlCommand();
			//Ако шифрата е "0" не се дава можност за промена 
			//во некои табели и податоци! 
			if (txtKluc.Text != "0") {
				try {
					try {
						// The WHERE clause and the SET clause both use the key in txtKluc, so the
						// key itself never changes; if no row has that key, zero rows are updated
						// and no message appears.
						string SqlString = "UPDATE dArtikli SET artKluc = @artKluc,  artIme = @artIme, artImeLatin = @artImeLatin, artGrupa = @artGrupa, artEdm = @artEdm, artPasiven = @artPasiven WHERE artKluc = @artKluc";
						connection.ConnectionString = modKonekcija.KonekcijaGlavna;
						command.CommandText = SqlString;
						command.Connection = connection;
						command.Parameters.AddWithValue("@artKluc", txtKluc.Text);
						command.Parameters.AddWithValue("@artIme", txtIme.Text);
						command.Parameters.AddWithValue("@artImeLatin", txtLatinIme.Text);
						command.Parameters.AddWithValue("@artGrupa", Conversions.ToString(Conversions.ToInteger(cmbGrupa.SelectedValue)));
						command.Parameters.AddWithValue("@artEdm", txtEdm.Text);
						command.Parameters.AddWithValue("@artPasiven", Pasiven);
						connection.Open();
						command.ExecuteNonQuery();
						connection.Close();
						try {
							// Reloads the fields from the saved row; a failure here is ignored.
							PopolniPolinja();
						} catch (Exception ex) {
						}
					} catch (Exception ex) {
			Interaction.MsgBox("Шифрата не трпи промени! Ако имате грешка во шифрата, избришете го податокот и внесете го како нов.", MsgBoxStyle.Critical, "Zenvinor - Грешка при извршување!");
					}
                } catch (Exception ex) {
			Interaction.MsgBox("Имате гршка при внесувањето! ", MsgBoxStyle.Critical, "Zenvinor - Грешка при извршување!");
                }
            }
		}
		private void BrisiPodatok()
		{
			// The non-short-circuit & shows the dialog even for key "0", and a Yes on that key
			// deletes nothing.
			if ((Interaction.MsgBox("Дали сте сигурни дека сакате да го избришете селектираниот рекорд?", MsgBoxStyle.YesNo, "Бришење на рекорд од базата") == Constants.vbYes) & (txtKluc.Text != "0")) {
				SqlConnection connection = new SqlConnection();
				SqlCommand command = new SqlCommand();
				try {
					string SqlString = "DELETE FROM dArtikli WHERE artKluc = @artKluc";
					connection.ConnectionString = modKonekcija.KonekcijaGlavna;
					command.CommandText = SqlString;
					command.Connection = connection;
					command.Parameters.AddWithValue("@artKluc", txtKluc.Text);
					connection.Open();
					command.ExecuteNonQuery();
					connection.Close();
					PrazniPolinja();
					//Закачува село data во Gridview
					PopolniTabela();
					try {
						// After the delete the list may be empty, in which case PopolniPolinja
						// throws, the fields are cleared and the empty-database message is shown.
						PopolniPolinja();
					} catch (Exception ex) {
						PrazniPolinja();
			Interaction.MsgBox("Базата е празна!", MsgBoxStyle.OkOnly, "Грешка при извршување!");
					}
                } catch (Exception ex) {
			// Any failure of the delete itself, such as a row that other tables still reference,
			// ends up here.
			Interaction.MsgBox("Податокот моментално е врзан со други табели и податоци! ", MsgBoxStyle.OkOnly, "Грешка при извршување!");
                }
            }
		}
		private void BarajPodatok()
		{
			SqlConnection connection = new SqlConnection();
			connection.ConnectionString = modKonekcija.KonekcijaGlavna;
			DataSet dsBaza;
			BindingSource bindingSource1 = new BindingSource();
			try {
				// The search box is stored on modProgram before BarajVoSifrarnik is called, and
				// that call returns the SQL string used below.
				modProgram.BarajTxt = txtBaraj;
				string SqlString = Conversions.ToString(modProgram.BarajVoSifrarnik("artKluc", "artIme", "artIme", "dArtikli", ""));
				var sqlCmd = new SqlDataAdapter(SqlString, connection);
				dsBaza = new DataSet();
				//Определува од каде се извлекуваат податоците и на кој bindingsource се извлекуваат!!!!!
				bnGrid.BindingSource = bindingSource1;
				sqlCmd.Fill(dsBaza, "dArtikli");
				bindingSource1.DataSource = dsBaza.Tables[0];
				gridBaza.DataSource = null;
				gridBaza.DataSource = bindingSource1;
				gridBaza.RowHeadersWidth = 20;
				// The key column is 60 wide here but 45 in PopolniTabela.
				gridBaza.Columns[0].Width = 60;
				gridBaza.Columns[0].HeaderText = "Шифра";
				gridBaza.Columns[1].Width = 185;
				gridBaza.Columns[1].HeaderText = "Aртикли";
			} catch (Exception ex) {
			}
		}
		private void MaxSifra()
		{
			try {
				//кратенка на конекцијата
				SqlConnection connection = new SqlConnection();
				SqlCommand sqlCmd = new SqlCommand();
				connection.ConnectionString = modKonekcija.KonekcijaGlavna;
				//Вадење на податоци
				SqlDataReader reader;
				string Last;
				//Иницираме променлива за сите полиња
				string SqlString = "SELECT MAX(CAST(artKluc AS INT)) FROM dArtikli";
				sqlCmd.CommandText = SqlString;
				sqlCmd.Connection = connection;
				connection.Open();
				//Команда која чита од базата
				var cmd = new SqlCommand(SqlString, connection);
				reader = cmd.ExecuteReader();
				//ако има податоци..става вредност + 1
				if (reader.HasRows) {
					while (reader.Read()) {
						// A NULL result from an empty table, or a key that cannot be cast, throws
						// and is swallowed, so txtKluc keeps its previous value.
						Last = Conversions.ToString(Conversions.ToDouble(reader.GetValue(0)));
						txtKluc.Text = Conversions.ToString(Conversions.ToDouble(Last) + 1);
					}
				}
				connection.Close();
            } catch (Exception ex) {
            }
        }
		private void PopolniSifrarnikGrupiArtikli()
		{
			modSifrarniciMater.SifrarnikGrupiArtikli();
			// Must run before any SelectedValue assignment on cmbGrupa, because grpKluc is the
			// value those assignments are matched against.
			cmbGrupa.DataSource = modSifrarniciMater.dsVidArtikli.Tables[0];
			//Опишува каде се става податок во grupata
			cmbGrupa.DisplayMember = "grpOpis";
			cmbGrupa.ValueMember = "grpKluc";
		}
		private void cmbGrupa_KeyDown(object sender, KeyEventArgs e)
		{
			//Самото кратенка откога комбото е фокусирано со F2 и тоа: 
			modProgram.ComboBoxPrenos = cmbGrupa;
			// Every key press stores this combo in modProgram.ComboBoxPrenos; only F2 opens the
			// lookup form inside the main MDI window.
			if (e.KeyCode == Keys.F2) {
				// Closing the default instance first means the next access creates a fresh form.
				My.MyProject.Forms.frmPrikazSifrarnik.Close();
				My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
				My.MyProject.Forms.frmPrikazSifrarnik.Show();
				modSifrarniciMater.PopolniGridGrupiArtikli();
				modProgram.Prebaraj = 1;
			}
		}


		private void Pecati()
		{
			// The report's data is the list's rows, read again with PopolniTabela's query.
			DataSet Dset = new DataSet();
			// The adapter opens and closes the connection itself during Fill.
			new SqlDataAdapter(PrintSQL, new SqlConnection(modKonekcija.KonekcijaGlavna)).Fill(Dset, "dArtikli");
			CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			// The report file is read from the program folder given in the settings.
			cr.Load(My.MySettingsProperty.Settings.PatekaProgram + "\\crArtikli.rpt");
			cr.SetDataSource(Dset);
			My.MyProject.Forms.frmPecati.Text = "Прегледи";
			My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = cr;
			My.MyProject.Forms.frmPecati.MdiParent = My.MyProject.Forms.frmGlavna;
			My.MyProject.Forms.frmPecati.Show();
		}
		private void txtNabavnaCena_LostFocus(object sender, EventArgs e)
		{
		}
	}
}
