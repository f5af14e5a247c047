/*
 * Shows goods-in documents (dMater rows with matVidDok = 1) for a date range, optionally for one
 * partner, along with each document's summed quantity. It also shows the lines of the selected
 * document in a second grid. PopolniTabela is the hub: it empties dPrintSQL, queries the document
 * headers, and gets each document's total from SoberiVkupnoKol through the shared fields
 * NarackaBroj and VkKol. It then fills gridBaza and copies each row into dPrintSQL for the
 * overview report. PecatiPregled prints whatever the last PopolniTabela call stored.
 * pecatiDokument, PopolniTabela1, deleting and editing all take the key in column 0 of the current
 * gridBaza row.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace Atlas
{
	public partial class frmPregledVlezovi
	{
		/// <summary>
		/// The Load and KeyDown handlers are attached before InitializeComponent. Control events
		/// are wired by the designer-part property setters when InitializeComponent assigns each
		/// control.
		/// </summary>
		public frmPregledVlezovi()
		{
			Load += new System.EventHandler(frmPregledNaracki_Load);
			KeyDown += new System.Windows.Forms.KeyEventHandler(frmPregledNaracki_KeyDown);
			InitializeComponent();
		}

		private void frmPregledNaracki_Load(object sender, System.EventArgs e)
		{
			PopolniSifrarnikDelovniPartneri();
			// The from-date defaults to January 1 of the current year, built as text and parsed.
			// Day and month are both 01, so the parse gives the same date whichever order the
			// culture uses.
			txtDataOd.Value = Conversions.ToDate("01-01-" + Conversions.ToString(DateAndTime.Now.Year));
			txtDataDo.Value = DateAndTime.Now.Date;
			siteKOl = 0d;
			txtvkKol.Text = Strings.Format(siteKOl, "#,#0.00");
		}
		private void frmPregledNaracki_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter is turned into a Tab key press, so it moves focus to the next control.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}
		private void PopolniSifrarnikDelovniPartneri()
		{
			// The module loads its partner table first. The combo then binds to that table's first
			// table, showing dpIme and returning dpKluc as SelectedValue, which PopolniTabela
			// reads as the partner filter.
			Atlas.modSifrarniciMater.SifrarnikDelovniPartneri();
			cmbDelPartner.DataSource = Atlas.modSifrarniciMater.dsDelovniPartneri.Tables[0];
			cmbDelPartner.DisplayMember = "dpIme";
			cmbDelPartner.ValueMember = "dpKluc";
		}
		private void cmbDelPartner_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The shared combo reference is set on every key press, before the F2 check, so the
			// module field already points at this combo when the lookup form is shown.
			Atlas.modProgram.ComboBoxPrenos = cmbDelPartner;
			if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				Atlas.My.MyProject.Forms.frmPrikazSifrarnik.Close();
				Atlas.My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
				Atlas.My.MyProject.Forms.frmPrikazSifrarnik.Show();
				Atlas.modSifrarniciMater.PopolniGridDelovniPartneri();
				Atlas.modProgram.Prebaraj = 4;
			}
		}
		private void btnPrikazi_Click(object sender, System.EventArgs e)
		{
			PopolniTabela();
		}
		private void btnIzlezi_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void btnBrisi_Click(object sender, System.EventArgs e)
		{
			// The list is rebuilt even when the user answers No, which also re-sums the totals and
			// rewrites dPrintSQL.
			BrisiNaracka();
			PopolniTabela();
		}
		private void PopolniTabela()
		{
			// dPrintSQL is emptied before the search so it holds only the rows of this list; rb
			// numbers those rows from 1.
			BrisiPrint();
			int rb = 1;
			siteKOl = 0d;
			try
			{
				// Columns are removed as well because they are added again below on every call.
				gridBaza.Rows.Clear();
				gridBaza.Columns.Clear();
			}
			catch (Exception ex)
			{
			}
			DataOd = txtDataOd.Value;
			DataDo = txtDataDo.Value;
			SqlConnection conn = new SqlConnection();
			SqlCommand cmd = new SqlCommand();
			conn.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
			string st = "";
			// A partner value of 0 means no partner filter; any other value adds matDelovenPartner
			// = @DelPartner. DISTINCT with GROUP BY yields one row per document key, partner and
			// date, however many lines the document has.
			if (Conversions.ToInteger(cmbDelPartner.SelectedValue) == 0)
			{
				st = "SELECT DISTINCT matKluc, matDelovenPartner, dpKluc, dpIme, matData FROM dMater, dDelovniPartneri WHERE matDelovenPartner = dpKluc AND matData >= @DataOd AND matData <= @DataDo AND matVidDok = 1 GROUP by matKluc, matDelovenPartner, dpKluc, dpIme, matData";

			}
			else
			{
				st = "SELECT DISTINCT matKluc, matDelovenPartner, dpKluc, dpIme, matData FROM dMater, dDelovniPartneri WHERE matDelovenPartner = dpKluc AND matData >= @DataOd AND matData <= @DataDo AND matVidDok = 1 AND matDelovenPartner = @DelPartner GROUP by matKluc, matDelovenPartner, dpKluc, dpIme, matData";
			}
			cmd.CommandText = st;
			cmd.Connection = conn;
			conn.Open();
			cmd = new SqlCommand(st, conn);
			// @DelPartner is always added; the unfiltered query simply does not refer to it.
			cmd.Parameters.AddWithValue("@DataOd", DataOd.Date);
			cmd.Parameters.AddWithValue("@DataDo", DataDo.Date);
			cmd.Parameters.AddWithValue("@DelPartner", Conversions.ToInteger(cmbDelPartner.SelectedValue));
			SqlDataReader dr = cmd.ExecuteReader();
			// The columns are named 0 to 4, and column 1 holds the partner key. The widths set
			// after the loop go by these indexes.
			gridBaza.Columns.Add(Conversions.ToString(0), "Број на прием");
			gridBaza.Columns.Add(Conversions.ToString(1), " ");
			gridBaza.Columns.Add(Conversions.ToString(2), "Деловен партнер");
			gridBaza.Columns.Add(Conversions.ToString(3), "Дата на прием");
			gridBaza.Columns.Add(Conversions.ToString(4), "Кол.");
			if (dr.HasRows)
			{
				while (dr.Read())
				{
					// The key goes into NarackaBroj before Soberi, because SoberiVkupnoKol reads
					// that field and writes its sum back into VkKol.
					NarackaBroj = Conversions.ToString(dr.GetValue(0));
					DelPartner = Conversions.ToInteger(dr.GetValue(1));
					KojDelPartner = Conversions.ToString(dr.GetValue(3));
					DataPriem = Conversions.ToDate(dr.GetValue(4));
					Soberi();
					// For example, two documents summing 10 and 2.5 give siteKOl 12.5, which is
					// shown at the end as 12.50 under the #,#0.00 format.
					siteKOl = siteKOl + VkKol;
					gridBaza.Rows.Add(NarackaBroj, Conversions.ToString(DelPartner), KojDelPartner, Conversions.ToString(DataPriem), Conversions.ToString(VkKol));
					// Each row is written through its own connection, opened and closed per row,
					// while conn still carries the open reader.
					SqlConnection conn1 = new SqlConnection();
					SqlCommand cmd1 = new SqlCommand();
					conn1.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
					// Every row is stored under prtsPrintKluc 1 with rb as its counter. The
					// partner key goes in prtsBroj1, the name in prtsTxt2 and the sum in
					// prtsIznos1, the columns PecatiPregled reads back.
					string st1 = "INSERT INTO dPrintSQL(prtsPrintKluc, prtsBrojac, prtsTxt1, prtsBroj1, prtsTxt2, prtsData1,  prtsIznos1) values ( 1, @Brojac, @NarackaBroj, @DelPartner, @KojDelPartner, @DataPriem, @VkKol)";
					cmd1.CommandText = st1;
					cmd1.Connection = conn1;
					conn1.Open();
					cmd1 = new SqlCommand(st1, conn1);
					cmd1.Parameters.AddWithValue("@Brojac", rb);
					cmd1.Parameters.AddWithValue("@NarackaBroj", NarackaBroj);
					cmd1.Parameters.AddWithValue("@DelPartner", DelPartner);
					cmd1.Parameters.AddWithValue("@KojDelPartner", KojDelPartner);
					cmd1.Parameters.AddWithValue("@DataPriem", DataPriem.Date);
					// Conversion.Str writes the sum with a period as decimal separator whatever
					// the culture, with a leading space for a positive number.
					cmd1.Parameters.AddWithValue("@VkKol", Conversion.Str(VkKol));
					cmd1.ExecuteNonQuery();
					conn1.Close();
					rb = checked(rb + 1);
				}
			}
			conn.Close();
			var withBlock = gridBaza;
			// These widths assume the five columns added above, in that order.
			withBlock.RowHeadersWidth = 25;
			withBlock.Columns[0].Width = 80;
			withBlock.Columns[1].Width = 30;
			withBlock.Columns[2].Width = 200;
			withBlock.Columns[3].Width = 100;
			withBlock.Columns[4].Width = 80;
			txtvkKol.Text = Strings.Format(siteKOl, "#,#0.00");
		}
		private void Soberi()
		{
			SoberiVkupnoKol();
		}
		/// <summary>
		/// Adds up matKol over the goods-in lines (matVidDok = 1) of the document key, the lines
		/// the line grid shows.
		/// </summary>
		private void SoberiVkupnoKol()
		{
			SqlConnection conn = new SqlConnection();
			SqlCommand cmd = new SqlCommand();
			conn.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
			string st = "SELECT SUM(matKol) from dMater WHERE matKluc = @NarackaBroj AND matVidDok = 1";
			cmd.CommandText = st;
			cmd.Connection = conn;
			conn.Open();
			cmd = new SqlCommand(st, conn);
			cmd.Parameters.AddWithValue("@NarackaBroj", NarackaBroj);
			SqlDataReader dr;
			dr = cmd.ExecuteReader();
			// Any error while reading or converting the sum is swallowed, and VkKol then keeps the
			// value it held from the previous document.
			try
			{
				if (dr.HasRows)
				{
					while (dr.Read())
						VkKol = Conversions.ToDouble(dr.GetValue(0));
				}
			}
			catch (Exception ex)
			{
			}
			conn.Close();
		}

		private void gridBaza_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicking cell content reloads the lines for the current row, the same work
			// SelectionChanged does.
			PopolniTabela1();
		}
		/// <summary>
		/// SelectionChanged also fires while PopolniTabela clears and refills gridBaza, when there
		/// may be no current row or its cells are not filled yet; the lines are shown only for a
		/// filled current row.
		/// </summary>
		private void gridBaza_SelectionChanged(object sender, System.EventArgs e)
		{
			if (gridBaza.CurrentRow != null && gridBaza.CurrentRow.Cells[0].Value != null)
				PopolniTabela1();
		}
		private void PopolniTabela1()
		{
			// The key comes from column 0 of the current row, the document key written by
			// PopolniTabela.
			zaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();
			SqlConnection conn = new SqlConnection();
			conn.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
			DataSet ds;
			BindingSource bs = new BindingSource();
			string st = "SELECT matStavka, matArtikal, artKluc, artIme, matEdm, matKol FROM dMater, dArtikli WHERE matArtikal = artKluc AND matKluc = @zaNaracka AND matVidDok = 1";
			// Fill opens and closes the connection itself, so conn is not opened here.
			SqlDataAdapter da = new SqlDataAdapter(st, conn);
			da.SelectCommand.Parameters.AddWithValue("@zaNaracka", zaNaracka);
			ds = new DataSet();
			da.Fill(ds, "dMater");
			bs.DataSource = ds.Tables[0];
			gridBaza1.DataSource = null;
			gridBaza1.DataSource = bs;
			gridBaza1.RowHeadersWidth = 20;
			gridBaza1.Columns[0].Width = 30;
			gridBaza1.Columns[0].HeaderText = "#";
			gridBaza1.Columns[1].Visible = false;
			gridBaza1.Columns[2].HeaderText = " ";
			gridBaza1.Columns[2].Width = 80;
			gridBaza1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridBaza1.Columns[3].Width = 430;
			gridBaza1.Columns[3].HeaderText = "Артикал";
			gridBaza1.Columns[4].Width = 70;
			gridBaza1.Columns[4].HeaderText = "едм";
			gridBaza1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gridBaza1.Columns[5].Width = 70;
			gridBaza1.Columns[5].HeaderText = "кол";
			gridBaza1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}
		private void BrisiNaracka()
		{
			// The key is read before the confirmation, so a current row is needed even if the user
			// then answers No.
			zaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();
			if (Interaction.MsgBox("Дали сте сигурни дека сакате да го избришете селектираниот рекорд?", MsgBoxStyle.YesNo, "Бришење на рекорд од базата") == MsgBoxResult.Yes)
			{
				SqlConnection conn = new SqlConnection();
				SqlCommand cmd = new SqlCommand();
				// All goods-in lines with this key are removed together. The dPrintSQL copy
				// changes only in the PopolniTabela call that follows in btnBrisi_Click.
				string st = "DELETE FROM dMater WHERE matKluc = @zaNaracka AND matVidDok = 1";
				conn.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
				cmd.CommandText = st;
				cmd.Parameters.AddWithValue("@zaNaracka", zaNaracka);
				cmd.Connection = conn;
				conn.Open();
				cmd.ExecuteNonQuery();
				conn.Close();
			}
		}
		private void btnPromeni_Click(object sender, System.EventArgs e)
		{
			// The key is handed over through modProgram.PromenaZaNaracka, which is set before the
			// edit form is shown.
			Atlas.modProgram.PromenaZaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();
			Atlas.frmPromeniNaracki frm = Atlas.My.MyProject.Forms.frmPromeniNaracki;
			frm.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
			frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
			frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			frm.Show();
		}
		private void btnPecatiPregled_Click(object sender, System.EventArgs e)
		{
			PecatiPregled();
		}
		private void btnPecati_Click(object sender, System.EventArgs e)
		{
			pecatiDokument();
		}
		private void BrisiPrint()
		{
			SqlConnection conn = new SqlConnection();
			SqlCommand cmd = new SqlCommand();
			// Every row of dPrintSQL is removed, not only those under prtsPrintKluc 1.
			string st = "DELETE FROM dPrintSQL";
			conn.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
			cmd.CommandText = st;
			cmd.Connection = conn;
			conn.Open();
			cmd.ExecuteNonQuery();
			conn.Close();
		}
		private void PecatiPregled()
		{

			// The report reads dPrintSQL as the last PopolniTabela call left it, so it shows the
			// last list built on this form.
			PrintSQL = "SELECT prtsPrintKluc, prtsBrojac, prtsTxt1, prtsBroj1, prtsTxt2, prtsData1,  prtsIznos1 FROM dPrintSQL";
			Report = "crPregledVlezovi.rpt";

			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter();
			SqlConnection conf = new SqlConnection();
			conf.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
			da.SelectCommand = new SqlCommand(PrintSQL, conf);
			da.Fill(ds);
			string reportpath = Atlas.My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;
			// A missing report file throws here, and this method catches nothing, so the exception
			// reaches the click handler.
			if (!System.IO.File.Exists(reportpath))
				throw new System.Exception("Unable to locate report file:\r\n" + reportpath);
			ReportDocument r = new ReportDocument();
			r.Load(reportpath);
			// The report's first data source connection is set and verified, then SetDataSource
			// gives the report the rows already loaded into ds.
			r.DataSourceConnections[0].SetConnection(Atlas.modKonekcija.Server, Atlas.modKonekcija.Baza, "sa", "DB_PASSWORD_PLACEHOLDER");
			r.VerifyDatabase();
			r.SetDataSource(ds);

			Atlas.My.MyProject.Forms.frmPecati.Text = "Прегледи";
			Atlas.My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
			Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
			Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
			Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
			Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = r;
			Atlas.My.MyProject.Forms.frmPecati.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
			Atlas.My.MyProject.Forms.frmPecati.Show();

		}
		private void pecatiDokument()
		{
			try
			{
				// Any failure in this block, including no current row or a missing report file, is
				// swallowed. If it comes before Show, the viewer is not opened.
				zaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();
				Tabela = "dMater";
				// Inner joins on partner, article, place and warehouse mean a line appears in the
				// document only if all four keys match a row.
				PrintSQL = "SELECT matKluc, matVidDok, matDelovenPartner, dpKluc, dpAdresa, dpIme, dpMesto, mesKluc, mesDrzava, mesPtt, matData,matStavka, matArtikal, artKluc, artIme, matEdm, matKol, matMagacin, magKluc, magIme FROM dMater, dDelovniPartneri, dArtikli, dMesta, dMagacini WHERE matDelovenPartner = dpKluc AND matArtikal = artKluc AND dpMesto = mesKluc AND matMagacin = magKluc AND matKluc = @zaNaracka  AND matVidDok = 1";

				Report = "crVlezRoba.rpt";

				DataSet ds = new DataSet();
				SqlDataAdapter da = new SqlDataAdapter();
				SqlConnection conf = new SqlConnection();
				conf.ConnectionString = Atlas.modKonekcija.KonekcijaGlavna;
				da.SelectCommand = new SqlCommand(PrintSQL, conf);
				da.SelectCommand.Parameters.AddWithValue("@zaNaracka", zaNaracka);
				da.Fill(ds, Tabela);
				string reportpath = Atlas.My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;
				if (!System.IO.File.Exists(reportpath))
					throw new System.Exception("Unable to locate report file:\r\n" + reportpath);
				ReportDocument r = new ReportDocument();
				r.Load(reportpath);
				r.DataSourceConnections[0].SetConnection(Atlas.modKonekcija.Server, Atlas.modKonekcija.Baza, "sa", "DB_PASSWORD_PLACEHOLDER");
				r.VerifyDatabase();
				r.SetDataSource(ds);

				Atlas.My.MyProject.Forms.frmPecati.Text = "Прегледи";
				Atlas.My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
				Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
				Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
				Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
				Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = r;
				Atlas.My.MyProject.Forms.frmPecati.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
				Atlas.My.MyProject.Forms.frmPecati.Show();
			}
			catch (Exception ex)
			{
			}
		}
	}

}
