/*
 * Records goods received into a warehouse: each document is a set of dMater rows sharing a
 * document number and document kind, one row per line item. On load the form fills the warehouse,
 * partner and article combos and proposes the next document number. The user either types an
 * existing number, which reloads that document on focus loss, or presses the new-document button.
 * Either way the line-item group opens, and items are inserted, changed or deleted through the
 * grid's context menu. Each change refreshes the grid, the quantity total and the next item
 * number. NovaNaracka and PromeniPodatok are the two mode flags shared by the handlers.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Data;
using System.Linq;
using System.Globalization;

namespace Atlas
{
	public partial class frmPriem
	{
		/// <summary>
		/// The Load and KeyDown handlers are attached here rather than in the designer file, and
		/// VidDok is set before any query can run.
		/// </summary>
		public frmPriem()
		{
            Load += frmNaracki_Load;
			KeyDown += frmNaracki_KeyDown;
            // VidDok is the document-kind value every query in this form filters and writes as
            // matVidDok, so one dMater table can hold several kinds of documents without their
            // numbers mixing.
            VidDok = 1;
			InitializeComponent();
		}

		private string PrintSQL = "";
		private string Report = "";
		private string Tabela = "";
		/// <summary>
		/// NovaNaracka is 0 while the header group is being filled and 1 once a document is open;
		/// btnIzlez_Click uses it to choose between closing the form and cancelling the document.
		/// </summary>
		private int NovaNaracka;
		/// <summary>
		/// PromeniPodatok is 0 when btnVnesi inserts a new item and 1 after the change menu item
		/// has loaded an existing one, so the same button then updates that item.
		/// </summary>
		private int PromeniPodatok;

		private int VidDok;

		private DateTime DataOd;
		private int DenDospeva;
		private DateTime dataDo;
		private decimal Kolicina;
		private decimal Vkupno;

		/// <summary>
		/// Only the header group is usable at start; the item group opens once a document is
		/// started or found.
		/// </summary>
		private void frmNaracki_Load(object sender, System.EventArgs e)
		{
			gbGeneralii.Enabled = true;
			gbVnes.Enabled = false;
			PopolniSifrarnikMagacini();
			PopolniSifrarnikDelovniPartneri();
			PopolniSifrarnikArtikli();
			MaksSifra();
			DenDospeva = 0;
		}

		/// <summary>
		/// The designer sets KeyPreview, so this sees keys before the focused control and turns
		/// Enter into Tab to move through the fields.
		/// </summary>
		private void frmNaracki_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				SendKeys.Send("{TAB}");
			}
		}


		private void PopolniSifrarnikMagacini()
		{
			modSifrarniciMater.SifrarnikMagacini();
			cmbMagacin.DataSource = modSifrarniciMater.dsMagacini.Tables[0];
			cmbMagacin.DisplayMember = "magIme";
			cmbMagacin.ValueMember = "magKluc";
		}

		/// <summary>
		/// On any key this combo becomes the shared ComboBoxPrenos, and F2 opens the lookup window
		/// with the warehouse grid and sets Prebaraj to this combo's own value.
		/// </summary>
		private void cmbmagacin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			modProgram.ComboBoxPrenos = cmbMagacin;

            if (e.KeyCode == Keys.F2) {
                My.MyProject.Forms.frmPrikazSifrarnik.Close();
                My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
                My.MyProject.Forms.frmPrikazSifrarnik.Show();
                modSifrarniciMater.PopolniGridMagacini();
                modProgram.Prebaraj = 10;
            }
		}

		private void PopolniSifrarnikDelovniPartneri()
		{
			modSifrarniciMater.SifrarnikDelovniPartneri();
			cmbDelPartner.DataSource = modSifrarniciMater.dsDelovniPartneri.Tables[0];
			cmbDelPartner.DisplayMember = "dpIme";
			cmbDelPartner.ValueMember = "dpKluc";
		}

		/// <summary>
		/// Works like the warehouse combo's handler but loads the partner grid and uses a different
		/// Prebaraj value.
		/// </summary>
		private void cmbDelPartner_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			modProgram.ComboBoxPrenos = cmbDelPartner;

            if (e.KeyCode == Keys.F2) {
                My.MyProject.Forms.frmPrikazSifrarnik.Close();
                My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
                My.MyProject.Forms.frmPrikazSifrarnik.Show();
                modSifrarniciMater.PopolniGridDelovniPartneri();
                modProgram.Prebaraj = 4;
            }
		}



        private void PopolniSifrarnikArtikli()
        {
            modSifrarniciMater.SifrarnikArtikli();
            cmbArtikli.DataSource = modSifrarniciMater.dsArtikli.Tables[0];
            cmbArtikli.DisplayMember = "artIme";
            cmbArtikli.ValueMember = "artKluc";
        }

        /// <summary>
        /// Works like the other combo handlers but loads the article grid and uses a different
        /// Prebaraj value.
        /// </summary>
        private void cmbArtikli_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            modProgram.ComboBoxPrenos = cmbArtikli;

            if (e.KeyCode == Keys.F2) {
                My.MyProject.Forms.frmPrikazSifrarnik.Close();
                My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
                My.MyProject.Forms.frmPrikazSifrarnik.Show();
                modSifrarniciMater.PopolniGridArtikli();
                modProgram.Prebaraj = 3;
            }
        }

        /// <summary>
        /// Fetches the selected article's key and unit into txtArtikli and txtEdm, and those two
        /// boxes, not the combo, are what the insert and update write. When no row matches, both
        /// boxes keep their previous text.
        /// </summary>
        private void PopolniArtikal()
        {
            var Konekcija = new SqlConnection();
            var cmd = new SqlCommand();
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            SqlDataReader myReader;
            string strSQLArtikal = "SELECT artKluc, artEdm FROM dArtikli WHERE artKluc = @artKluc";
            cmd.CommandText = strSQLArtikal;
            cmd.Connection = Konekcija;
            Konekcija.Open();
            SqlCommand myCommand = new SqlCommand(strSQLArtikal, Konekcija);
            myCommand.Parameters.AddWithValue("@artKluc", Convert.ToString(cmbArtikli.SelectedValue));
            myReader = myCommand.ExecuteReader();
            if (myReader.HasRows)
            {
                while (myReader.Read())
                {
                    try
                    {
                        txtArtikli.Text = Convert.ToString(myReader.GetValue(0));
                        txtEdm.Text = Convert.ToString(myReader.GetValue(1));
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            Konekcija.Close();
        }

        /// <summary>
        /// Proposes the next document number for the current year as five zero-padded digits, a
        /// slash and the year's last two digits. MAX over the text key works because the padding
        /// makes text order match number order.
        /// </summary>
        private void MaksSifra()
        {
            string mm = Strings.Right(Convert.ToString(DateAndTime.Now.Year), 2);
            try
            {
                var Konekcija = new SqlConnection();
                var cmd = new SqlCommand();
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                SqlDataReader myReader;
                // The LIKE pattern keeps only keys ending in the current two-digit year, so
                // numbering restarts each year.
                string strSQLMaks = "SELECT MAX(matKluc) FROM dMater WHERE matKluc LIKE '%" + mm + "' AND matVidDok = '" + Convert.ToString(VidDok) + "'";
                cmd.CommandText = strSQLMaks;
                cmd.Connection = Konekcija;
                Konekcija.Open();
                cmd = new SqlCommand(strSQLMaks, Konekcija);
                myReader = cmd.ExecuteReader();
                if (myReader.HasRows)
                {
                    while (myReader.Read())
                    {
                        string m = Convert.ToString(myReader.GetValue(0));
                        // Example: for a stored maximum of 00042 plus a slash and two year digits,
                        // cutting three characters leaves 00042. Dropping the first character
                        // gives 0042, so k is 42 and the box shows 00043 with the same suffix.
                        string p = Strings.Left(m, Strings.Len(m) - 3);

                        double k = Convert.ToInt32(Strings.Right(p, Strings.Len(p) - 1));

                        txtBrojNaracka.Text = Convert.ToString(k + 1);

                        txtBrojNaracka.Text = Strings.Right("00000" + Convert.ToString(Convert.ToInt32(txtBrojNaracka.Text)), 5) + "/" + mm;
                    }
                }
                Konekcija.Close();
            }
            catch (Exception ex)
            {
                // With no rows for this year MAX gives NULL, the string is empty and Left with a
                // negative length throws, so the first number of the year is used.
                txtBrojNaracka.Text = "00001/" + mm;
            }
        }

        /// <summary>
        /// Puts the next free item number for the current document into txtKluc; it is called after
        /// every insert, change and delete.
        /// </summary>
        private void MaksBrojce()
        {
            try
            {
                int klucMaks;
                var Konekcija = new SqlConnection();
                var cmd = new SqlCommand();
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                SqlDataReader myReader;
                string strSQLMaksStavka = "SELECT Max(matStavka) FROM dMater WHERE matKluc = @kluc  AND matVidDok = '" + Convert.ToString(VidDok) + "'";
                cmd.CommandText = strSQLMaksStavka;
                cmd.Connection = Konekcija;
                Konekcija.Open();
                cmd = new SqlCommand(strSQLMaksStavka, Konekcija);
                cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
                myReader = cmd.ExecuteReader();
                if (myReader.HasRows)
                {
                    while (myReader.Read())
                    {
                        try
                        {
                            // An aggregate query returns one row even when nothing matches, so a
                            // document without items reaches this point with NULL. The conversion
                            // of the empty string then fails and the count starts from 0, giving
                            // item 1.
                            klucMaks = Convert.ToInt32(myReader.GetValue(0).ToString());
                        }
                        catch (Exception ex)
                        {
                            klucMaks = 0;
                        }
                        txtKluc.Text = Convert.ToString(klucMaks + 1);
                    }
                }
                else
                {
                    txtKluc.Text = Convert.ToString(1);
                }
                Konekcija.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns a missing selection into 0, so an empty partner or warehouse combo
        /// is rejected the same way as a zero key.
        /// </summary>
        private void btnNovo_Click(object sender, System.EventArgs e)
        {
            if (Convert.ToInt32(cmbDelPartner.SelectedValue) == 0)
            {
                Interaction.MsgBox("Одберете деловен партнер", MsgBoxStyle.Information);
                return;
            }
            if (Convert.ToInt32(cmbMagacin.SelectedValue) == 0)
            {
                Interaction.MsgBox("Одберете магацин", MsgBoxStyle.Information);
                return;
            }
            if (txtBrojNaracka.Text == "")
            {
                Interaction.MsgBox("Внесете број на нарачка", MsgBoxStyle.Information);
                return;
            }
            // From here the form is in document mode: the header is locked and Izlez cancels
            // instead of closing.
            NovaNaracka = 1;
            btnIzlez.Text = "Откажи";
            gbGeneralii.Enabled = false;
            gbVnes.Enabled = true;
            MaksBrojce();
            txtKluc.Focus();
            btnNovo.Enabled = false;
        }

        /// <summary>
        /// Routes to insert or update by PromeniPodatok; after an update the flag is cleared and
        /// the button caption is restored, so the next press inserts again.
        /// </summary>
        private void btnVnesi_Click(object sender, System.EventArgs e)
        {
            if (PromeniPodatok == 0)
            {
                ZapisiStavka();
                PopolniGrid();
            }
            else
            {
                PromeniStavka();
                Soberi();
                PromeniPodatok = 0;
                btnVnesi.Text = "Внеси";
                cmbArtikli.Focus();
            }
        }

        /// <summary>
        /// Multiplies quantity by amount, keeps the result in Vkupno as a decimal and returns it as
        /// a double; for example 2.5 and 4 give 10.
        /// </summary>
        private double PresmetajVkupnoArtikal(double Kolicina, double Iznos)
        {
            Vkupno = Convert.ToDecimal(Kolicina * Iznos);
            return Convert.ToDouble(Vkupno);
        }

        /// <summary>
        /// In document mode this resets the form to header entry instead of closing it. It refills
        /// the partner and article lists, proposes a new number and clears the grid. The warehouse
        /// list is not refilled, so its selection stays.
        /// </summary>
        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            if (NovaNaracka == 0)
            {
                Close();
            }
            else if (NovaNaracka == 1)
            {
                btnNovo.Enabled = true;
                NovaNaracka = 0;
                btnVnesi.Text = "Внеси";
                btnIzlez.Text = "Излези";
                gbVnes.Enabled = false;
                btnNovo.Enabled = true;
                cmbDelPartner.Enabled = true;
                txtDataOd.Enabled = true;
                cmbDelPartner.SelectedValue = 0;
                txtDataOd.Value = DateAndTime.Now.Date;
                gbGeneralii.Enabled = true;
                gbVnes.Enabled = false;
                PopolniSifrarnikDelovniPartneri();
                PopolniSifrarnikArtikli();
                MaksSifra();
                DenDospeva = 0;
                gridBaza.DataSource = null;
                txtKolicina.Text = Convert.ToString(0);
            }
        }

        private void PromenaNaStavka()
        {
        }

        /// <summary>
        /// Shows the current document's items joined to article names. The column indexes below
        /// follow the SELECT list order (item number, article key shown hidden, article key, name,
        /// unit, quantity), so changing the SELECT means changing them too.
        /// </summary>
        private void PopolniGrid()
        {
            var Konekcija = new SqlConnection();
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            DataSet dsPodaci;
            var BindingSource = new BindingSource();
            string strSQL = "SELECT matStavka, matArtikal, artKluc, artIme, matEdm, matKol FROM dMater, dArtikli WHERE matArtikal = artKluc AND matKluc =@kluc AND matVidDok = '" + Convert.ToString(VidDok) + "'";
            var Adapter = new SqlDataAdapter(strSQL, Konekcija);
            Adapter.SelectCommand.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            dsPodaci = new DataSet();
            Adapter.Fill(dsPodaci, "dArtikli");

            BindingSource.DataSource = dsPodaci.Tables[0];
            // Clearing the source first makes the grid rebuild its columns from the new table
            // before they are styled by index.
            gridBaza.DataSource = null;
            gridBaza.DataSource = BindingSource;
            gridBaza.RowHeadersWidth = 20;

            // Column 0 holds matStavka; BrisiStavka and PolniStavka read the item number from this
            // cell of the current row.
            gridBaza.Columns[0].Width = 30;
            gridBaza.Columns[0].HeaderText = "#";

            gridBaza.Columns[1].Visible = false;

            gridBaza.Columns[2].HeaderText = " ";
            gridBaza.Columns[2].Width = 100;
            gridBaza.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridBaza.Columns[3].Width = 430;
            gridBaza.Columns[3].HeaderText = "Артикал";

            gridBaza.Columns[4].Width = 50;
            gridBaza.Columns[4].HeaderText = "едм";
            gridBaza.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            gridBaza.Columns[5].Width = 60;
            gridBaza.Columns[5].HeaderText = "кол";
            gridBaza.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Soberi();
        }

        private void txtBrojNaracka_LostFocus(object sender, System.EventArgs e)
        {
            PopolniNaracka();
        }

        /// <summary>
        /// Reopens an existing document when its number is typed into the header. Partner,
        /// warehouse and date are stored on every item row, so this loop repeats the same setup
        /// once per item, and the last row's values stay. An unknown number changes nothing and
        /// leaves the form in header mode.
        /// </summary>
        private void PopolniNaracka()
        {
            var Konekcija = new SqlConnection();
            var cmd = new SqlCommand();
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            SqlDataReader myReader;
            string strSQLNaracka = "SELECT matKluc, matDelovenPartner, matData, matMagacin FROM dMater WHERE matKluc=@kluc AND matVidDok = '" + Convert.ToString(VidDok) + "'";
            cmd.CommandText = strSQLNaracka;
            cmd.Connection = Konekcija;
            Konekcija.Open();
            cmd = new SqlCommand(strSQLNaracka, Konekcija);
            cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            myReader = cmd.ExecuteReader();
            if (myReader.HasRows)
            {
                while (myReader.Read())
                {
                    NovaNaracka = 1;
                    btnIzlez.Text = "Откажи";
                    btnNovo.Enabled = false;
                    btnVnesi.Enabled = true;
                    cmbDelPartner.Enabled = false;
                    txtDataOd.Enabled = false;
                    gbVnes.Enabled = true;

                    // Setting SelectedValue picks the combo entry whose value member equals the
                    // stored key.
                    cmbDelPartner.SelectedValue = Convert.ToInt32(myReader.GetValue(1));
                    cmbMagacin.SelectedValue = Convert.ToInt32(myReader.GetValue(3));
                    txtDataOd.Value = Convert.ToDateTime(myReader.GetValue(2));

                    PopolniGrid();
                    MaksBrojce();
                    cmbArtikli.Focus();
                    txtKolicina.Text = Convert.ToString(0);
                }
            }
            Konekcija.Close();

        }

        /// <summary>
        /// Keeps the last parsed quantity in Kolicina; an empty box leaves the earlier value.
        /// </summary>
        private void txtKolicina_LostFocus(object sender, EventArgs e)
        {
            if (txtKolicina.Text != "")
            {
                Kolicina = Convert.ToDecimal(txtKolicina.Text);
            }

        }

        /// <summary>
        /// Inserts one item for the open document, copying the current partner, warehouse and date
        /// onto the row. An empty quantity does nothing. A non-numeric item number throws from
        /// Convert.ToInt32 while the statement is built, before anything is sent.
        /// </summary>
        private void ZapisiStavka()
        {
            if (txtKolicina.Text != "")
            {
                DataOd = Convert.ToDateTime(txtDataOd.Value);



                var Konekcija = new SqlConnection();
                var cmd = new SqlCommand();
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                // The date is sent as a date value, so the server's date setting does not matter.
                // The quantity is parsed with the invariant culture, matching the dot the
                // keystroke filter enforces.
                string strSQL = "INSERT INTO dMater(matKluc, matVidDok, matDelovenPartner, matMagacin, matData, matStavka, matArtikal, matEdm, matKol) VALUES (@kluc,  '" + Convert.ToString(VidDok) + "','" + Convert.ToString(Convert.ToInt32(cmbDelPartner.SelectedValue)) + "','" + Convert.ToString(Convert.ToInt32(cmbMagacin.SelectedValue)) + "', @data, " + Convert.ToString(Convert.ToInt32(txtKluc.Text)) + ", @artikal, @edm, @kol)";
                cmd.CommandText = strSQL;
                cmd.Connection = Konekcija;
                Konekcija.Open();
                cmd = new SqlCommand(strSQL, Konekcija);
                cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
                cmd.Parameters.AddWithValue("@data", DataOd.Date);
                cmd.Parameters.AddWithValue("@artikal", txtArtikli.Text);
                cmd.Parameters.AddWithValue("@edm", txtEdm.Text);
                cmd.Parameters.AddWithValue("@kol", Convert.ToDecimal(txtKolicina.Text, CultureInfo.InvariantCulture));
                cmd.ExecuteNonQuery();

                Konekcija.Close();
                // After the insert the grid and total are refreshed, the next item number is
                // proposed, and the article combo and quantity are reset for the next entry.
                PopolniGrid();
                MaksBrojce();
                cmbArtikli.SelectedValue = 1;
                txtKolicina.Text = Convert.ToString(0);
            }
        }

        /// <summary>
        /// Rewrites the item whose number is in txtKluc, which PolniStavka filled. If that box is
        /// edited first, a different item of the same document is the one changed.
        /// </summary>
        private void PromeniStavka()
        {
            if (txtKolicina.Text != "")
            {
                DataOd = Convert.ToDateTime(txtDataOd.Value);


                var Konekcija = new SqlConnection();
                var cmd = new SqlCommand();
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                // The SET list also rewrites the header columns from the current controls, so the
                // partner, warehouse and date on this row follow what the form shows now.
                string strSQL = "UPDATE dMater SET matKluc = @kluc,  matDelovenPartner = '" + Convert.ToString(Convert.ToInt32(cmbDelPartner.SelectedValue)) + "', matVidDok = '" + Convert.ToString(VidDok) + "', matMagacin = '" + Convert.ToString(Convert.ToInt32(cmbMagacin.SelectedValue)) + "', matData = @data, matStavka = " + Convert.ToString(Convert.ToInt32(txtKluc.Text)) + ", matArtikal = @artikal, matEdm = @edm, matKol = @kol WHERE matKluc = @kluc AND matStavka = '" + Convert.ToString(Convert.ToInt32(txtKluc.Text)) + "' AND matVidDok = '" + Convert.ToString(VidDok) + "'";
                cmd.CommandText = strSQL;
                cmd.Connection = Konekcija;
                Konekcija.Open();
                cmd = new SqlCommand(strSQL, Konekcija);
                cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
                cmd.Parameters.AddWithValue("@data", DataOd.Date);
                cmd.Parameters.AddWithValue("@artikal", txtArtikli.Text);
                cmd.Parameters.AddWithValue("@edm", txtEdm.Text);
                cmd.Parameters.AddWithValue("@kol", Convert.ToDecimal(txtKolicina.Text, CultureInfo.InvariantCulture));
                cmd.ExecuteNonQuery();

                Konekcija.Close();

                PopolniGrid();
                MaksBrojce();
                cmbArtikli.SelectedValue = 1;
                txtKolicina.Text = Convert.ToString(0);
            }
        }

        /// <summary>
        /// Deletes the item selected in the grid after a yes/no prompt. Any failure inside, such as
        /// having no current row, is caught, and the grid is refreshed whether or not the user
        /// confirmed.
        /// </summary>
        private void BrisiStavka()
        {
            if (Interaction.MsgBox(" Бришење на одбраната ставка" + '\r' + '\n' + "Дали сте сигурни дека сакате да продолжите?", MsgBoxStyle.YesNo, "Pelvovex-Бришење податок од база") == MsgBoxResult.Yes)
            {
                try
                {
                    // The item number comes from column 0, which PopolniGrid fills with matStavka.
                    int st = Convert.ToInt32(gridBaza.CurrentRow.Cells[0].Value.ToString());

                    var Konekcija = new SqlConnection();
                    var cmd = new SqlCommand();
                    Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                    string strSQLDelete = "DELETE FROM dMater WHERE matKluc = @kluc AND matVidDok = '" + Convert.ToString(VidDok) + "' AND matStavka = " + Convert.ToString(st);
                    cmd.CommandText = strSQLDelete;
                    cmd.Connection = Konekcija;
                    Konekcija.Open();
                    cmd = new SqlCommand(strSQLDelete, Konekcija);
                    cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
                    cmd.ExecuteNonQuery();
                    Konekcija.Close();
                }
                catch (Exception ex)
                {

                }
            }
            PopolniGrid();
        }

        /// <summary>
        /// Loads the selected grid item into the entry fields for editing; it needs a current row,
        /// because CurrentRow is used without a check.
        /// </summary>
        private void PolniStavka()
        {
            int st = Convert.ToInt32(gridBaza.CurrentRow.Cells[0].Value.ToString());

            var Konekcija = new SqlConnection();
            var cmd = new SqlCommand();
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            SqlDataReader myReader;
            string strSQL = "SELECT matArtikal, matEdm, matKol FROM dMater WHERE matKluc = @kluc AND matVidDok = '" + Convert.ToString(VidDok) + "' AND matStavka = '" + Convert.ToString(st) + "'";
            cmd.CommandText = strSQL;
            cmd.Connection = Konekcija;
            Konekcija.Open();
            cmd = new SqlCommand(strSQL, Konekcija);
            cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            myReader = cmd.ExecuteReader();
            if (myReader.HasRows)
            {
                while (myReader.Read())
                {
                    txtKluc.Text = Convert.ToString(st);
                    // Setting the article fires SelectedValueChanged, which reloads the unit from
                    // the article table. The stored unit is written to txtEdm only after that, so
                    // the item's own unit is what shows.
                    cmbArtikli.SelectedValue = Convert.ToString(myReader.GetValue(0));
                    PopolniArtikal();
                    txtEdm.Text = Convert.ToString(myReader.GetValue(1));
                    txtKolicina.Text = Convert.ToString(myReader.GetValue(2));
                    Kolicina = Convert.ToDecimal(txtKolicina.Text);
                }
            }
            Konekcija.Close();
        }

        /// <summary>
        /// This also fires while the combo is being bound in Load; any exception from the lookup
        /// then is caught here.
        /// </summary>
        private void cmbArtikli_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                PopolniArtikal();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// After the delete the next item number is recomputed, so a deleted last item's number can
        /// be used again.
        /// </summary>
        private void БришиToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BrisiStavka();
            PopolniGrid();
            MaksBrojce();
            cmbArtikli.Focus();
            txtKolicina.Text = Convert.ToString(0);
        }

        /// <summary>
        /// Switches btnVnesi to update mode and loads the selected item; the mode stays until the
        /// next press of btnVnesi.
        /// </summary>
        private void ПромениToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            PromeniPodatok = 1;
            btnVnesi.Text = "Промени";
            PolniStavka();
        }

        private void Soberi()
        {
            SoberiVkupnoKol();
        }

        /// <summary>
        /// Sums all item quantities of the current document into txtVkKol.
        /// </summary>
        private void SoberiVkupnoKol()
        {
            var Konekcija = new SqlConnection();
            var cmd = new SqlCommand();
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            SqlDataReader myReader;
            string strSQLSoberi = "SELECT SUM(matKol) from dMater WHERE matKluc = @kluc AND matVidDok = '" + Convert.ToString(VidDok) + "'";
            cmd.CommandText = strSQLSoberi;
            cmd.Connection = Konekcija;
            Konekcija.Open();
            cmd = new SqlCommand(strSQLSoberi, Konekcija);
            cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            myReader = cmd.ExecuteReader();
            try
            {
                if (myReader.HasRows)
                {
                    while (myReader.Read())
                    {
                        // With comma grouping and dot decimals, a sum of 1234.5 shows as 1,234.50.
                        // Failures in reading or formatting are caught and leave the previous
                        // text.
                        txtVkKol.Text = Strings.Format(myReader.GetValue(0), "#,##0.00");
                        decimal.Compare(Convert.ToDecimal(txtVkKol.Text), 0);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            Konekcija.Close();
        }

        private void btnPecati_Click(object sender, System.EventArgs e)
        {
            Pecati();
        }

        /// <summary>
        /// Prints the current document through a report file that is read from the program folder
        /// setting. A missing file throws instead of opening the preview.
        /// </summary>
        private void Pecati()
        {
            Tabela = "dMater";
            // These are inner joins, so an item appears only when its partner, that partner's
            // place, its article and its warehouse all have matching rows.
            PrintSQL = "SELECT matKluc, matVidDok, matDelovenPartner, dpKluc, dpAdresa, dpIme, dpMesto, mesKluc, mesDrzava, mesPtt, matData,matStavka, matArtikal, artKluc, artIme, matEdm, matKol, matMagacin, magKluc, magIme FROM dMater, dDelovniPartneri, dArtikli, dMesta, dMagacini WHERE matDelovenPartner = dpKluc AND matArtikal = artKluc AND dpMesto = mesKluc AND matMagacin = magKluc AND matKluc = @kluc  AND matVidDok = '" + Convert.ToString(VidDok) + "'";
            Report = "crVlezRoba.rpt";
            var Podatoci = new DataSet();
            var Adapter = new SqlDataAdapter();
            var Konekcija = new SqlConnection();
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            Adapter.SelectCommand = new SqlCommand(PrintSQL, Konekcija);
            Adapter.SelectCommand.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            Adapter.Fill(Podatoci, Tabela);
            string strRPT = My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;
            if (!System.IO.File.Exists(strRPT))
            {
                throw new System.Exception("Unable to locate report file:" + '\r' + '\n' + strRPT);
            }
            else
            {
                // Load up SOURCE report document
                var brepDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                brepDocument.Load(strRPT);
                // The report's first connection is pointed at the configured server and database
                // before the data is checked and the filled DataSet is attached.
                brepDocument.DataSourceConnections[0].SetConnection(modKonekcija.Server, modKonekcija.Baza, "sa", "PASSWORD_PLACEHOLDER");
                brepDocument.VerifyDatabase();

                brepDocument.SetDataSource(Podatoci);

                // set up preview window and show it
                My.MyProject.Forms.frmPecati.Text = "Прегледи";
                My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
                My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false; // do not show 
                My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
                My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
                My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = brepDocument;
                My.MyProject.Forms.frmPecati.MdiParent = My.MyProject.Forms.frmGlavna;
                My.MyProject.Forms.frmPecati.Show();
            }
        }

        private void cmbArtikli_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filters quantity keystrokes to digits, one decimal point and backspace (char 8); a comma
        /// is turned into a point first. Example: typing 1,5 gives 1.5, and a later comma or point
        /// is rejected.
        /// </summary>
        private void txtKolicina_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ',')
            {
                e.KeyChar = '.';
            }

            // The check uses the text before this keystroke, so any point already present blocks
            // another one.
            if (e.KeyChar == '.' && txtKolicina.Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != Convert.ToChar(8))
                {
                    e.Handled = true;
                }
            }
        }
    }

}
