/*
 * Maintains business partner records in the dDelovniPartneri table, with a searchable grid on the
 * left and an edit panel on the right. PopolniTabela and BarajPodatok fill the grid, and each
 * change of selection loads the full record into the fields through PopolniPolinja. The buttons
 * insert, update, delete and print; NovVnes and Otkazi track whether a new entry is in progress,
 * which changes what the change and exit buttons do. The three lookup combos are bound to datasets
 * filled by modSifrarniciMater. F2 on any of them opens the shared lookup form and records the
 * combo in modProgram.ComboBoxPrenos.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Atlas
{
    public partial class frmDelPartneri
    {
        /// <summary>
        /// SQL fragment from Status that PopolniTabela appends to its WHERE clause; empty means no
        /// filter on dpPasiven.
        /// </summary>
        private string TipStatus;
        private string Boja;
        /// <summary>
        /// 1 from pressing new until the insert succeeds or is cancelled, else 0; btnPromeni_Click
        /// uses it to pick insert or update.
        /// </summary>
        private int NovVnes;
        /// <summary>
        /// 1 while a new entry can be cancelled; btnIzlezi_Click then cancels instead of closing
        /// the form. It is set and cleared together with NovVnes.
        /// </summary>
        private int Otkazi;
        /// <summary>
        /// Navigator position captured before an update so it can be written back after the grid
        /// reloads.
        /// </summary>
        private int PromenaZa;
        /// <summary>
        /// Copied from the checkboxes at the start of NovPodatok and PromeniPodatok, then sent as
        /// "True"/"False" text parameters.
        /// </summary>
        private bool OdlozenoPlakanje;
        private bool Pasiven;
        private bool PovlastenaCena;
        private double nabavnacena;
        private double ProdaznaCena;
        private double ProdaznaPartner;
        private double Katalog1;
        private double Katalog2;
        private double Katalog3;
        private double Parce;
        private double MinZaliha;
        private double OptimZaliha;
        private double MaxZaliha;
        /// <summary>
        /// Query last run by PopolniTabela; Pecati runs it again, so a print follows the status
        /// filter and window state, not a text search.
        /// </summary>
        private string PrintSQL;

        /// <summary>
        /// Order matters here. Setting SelectedIndex from the designer's -1 raises
        /// SelectedIndexChanged, and clearing the designer text raises TextChanged. So the grid is
        /// filled by those handlers before the lookup combos have data sources. The explicit
        /// PopolniTabela then reloads it with the combos bound.
        /// </summary>
        private void frmDelPartneri_Load(object sender, EventArgs e)
        {
            cmbBaraj.SelectedIndex = 1;
            txtBaraj.Text = "";
            PopolniSifrarnikVidDelovniPartneri();
            PopolniSifrarnikMesta();
            PopolniSifrarnikBanki();
            PopolniTabela();
            // PopolniPolinja reads gridBaza.CurrentRow, which is null when the list is empty. The
            // exception is dropped and the fields stay blank.
            try
            {
                PopolniPolinja();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void frmDelPartneri_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like Tab and moves focus to the next control.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Reloads the grid because PopolniTabela picks its column set from WindowState, for
        /// example six columns when maximized and two otherwise. Errors are swallowed because
        /// SizeChanged can fire before the form is fully set up.
        /// </summary>
        private void frmDelPartneri_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                PopolniTabela();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Maps the status combo to a filter: 0 "all" gives no filter, 1 asks modProgram for the
        /// dpPasiven = FALSE fragment and 2 for TRUE. With any other index, such as -1 before a
        /// selection, TipStatus keeps its previous value.
        /// </summary>
        private void Status()
        {
            if (cmbBaraj.SelectedIndex == 0)
                TipStatus = "";
            else if (cmbBaraj.SelectedIndex == 1)
                TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("dpPasiven", "FALSE"));
            else if (cmbBaraj.SelectedIndex == 2)
                TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("dpPasiven", "TRUE"));
        }

        /// <summary>
        /// Builds a fresh BindingSource and DataSet on every call and rebinds both the grid and the
        /// navigator. This resets the current row to the first record.
        /// </summary>
        private void PopolniTabela()
        {
            Status();
            var conn = new System.Data.SqlClient.SqlConnection();
            conn.ConnectionString = modKonekcija.KonekcijaGlavna;
            DataSet DS;
            var BindingSource1 = new BindingSource();
            string strSQl;
            if (WindowState == FormWindowState.Maximized)
            {
                // TipStatus is concatenated right after "dpKluc > 0", so it must be an SQL
                // fragment that extends that condition. The fixed dpKluc > 0 term leaves out a row
                // with key 0.
                strSQl = "SELECT dpKluc, dpIme, dpMesto, dpAdresa, dpKontaktLice, dpKontaktTel FROM " + "dDelovniPartneri WHERE dpKluc > 0" + TipStatus;
                bnGrid.BindingSource = BindingSource1;
                var da = new System.Data.SqlClient.SqlDataAdapter(strSQl, conn);
                DS = new DataSet();
                da.Fill(DS, "dDelovniPartneri");
                BindingSource1.DataSource = DS.Tables[0];
                // Clearing DataSource before rebinding makes the grid regenerate its columns. The
                // index-based width and header settings below rely on the columns being in SELECT
                // order.
                gridBaza.DataSource = null;
                gridBaza.DataSource = BindingSource1;
                gridBaza.RowHeadersWidth = 20;
                gridBaza.Columns[0].Width = 50;
                gridBaza.Columns[0].HeaderText = "Шифра";
                gridBaza.Columns[1].Width = 160;
                gridBaza.Columns[1].HeaderText = "Деловен партнер";
                gridBaza.Columns[2].Width = 80;
                gridBaza.Columns[2].HeaderText = "Место";
                gridBaza.Columns[3].Width = 100;
                gridBaza.Columns[3].HeaderText = "Адреса";
                gridBaza.Columns[4].Width = 80;
                gridBaza.Columns[4].HeaderText = "Кoнтакт лице";
                gridBaza.Columns[5].Width = 80;
                gridBaza.Columns[5].HeaderText = "Контакт број";
            }
            else
            {
                // The normal, narrower window shows only key and name, with a wider name column
                // (185) to fill the space.
                strSQl = "SELECT dpKluc, dpIme FROM dDelovniPartneri WHERE dpKluc > 0" + TipStatus;
                bnGrid.BindingSource = BindingSource1;
                var da = new System.Data.SqlClient.SqlDataAdapter(strSQl, conn);
                DS = new DataSet();
                da.Fill(DS, "dDelovniPartneri");
                BindingSource1.DataSource = DS.Tables[0];
                gridBaza.DataSource = null;
                gridBaza.DataSource = BindingSource1;
                gridBaza.RowHeadersWidth = 20;
                gridBaza.Columns[0].Width = 50;
                gridBaza.Columns[0].HeaderText = "Шифра";
                gridBaza.Columns[1].Width = 185;
                gridBaza.Columns[1].HeaderText = "Деловен партнер";
            }
            // Saved for Pecati. Both branches set it, so it always matches what the grid last
            // showed from this method.
            PrintSQL = strSQl;
        }

        private void cmbBaraj_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopolniTabela();
        }

        /// <summary>
        /// Reads the key from cell 0 of the current row and fetches the full record by that key. It
        /// throws if there is no current row, so most callers wrap it in try/catch. The reader's
        /// indexes 1 to 15 follow the SELECT list; index 0 is skipped because the key is already in
        /// txtKluc.
        /// </summary>
        private void PopolniPolinja()
        {
            txtKluc.Text = gridBaza.CurrentRow.Cells[0].Value.ToString();
            var conn = new System.Data.SqlClient.SqlConnection();
            var cmd = new System.Data.SqlClient.SqlCommand();
            conn.ConnectionString = modKonekcija.KonekcijaGlavna;
            System.Data.SqlClient.SqlDataReader reader;
            string strSQL = "SELECT dpKluc, dpIme, dpImeLatin, dpVid, dpMesto, dpAdresa, dpKontaktLice, dpKontaktTel, dpEmail, dpBanka, dpZiro, dpDanocen, dpPovlastenaCena, dpRabat, dpOdlozeno, dpPasiven FROM " + "dDelovniPartneri WHERE dpKluc=@dpKluc";

            cmd.CommandText = strSQL;
            cmd.Connection = conn;
            conn.Open();
            var cmd1 = new System.Data.SqlClient.SqlCommand(strSQL, conn);
            cmd1.Parameters.AddWithValue("@dpKluc", txtKluc.Text);
            reader = cmd1.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    txtIme.Text = Conversions.ToString(reader.GetValue(1));
                    txtLatinIme.Text = Conversions.ToString(reader.GetValue(2));
                    // Setting SelectedValue selects the matching combo item. cmbMesto is matched
                    // by text, because its value member is the key itself.
                    cmbGrupa.SelectedValue = Conversions.ToInteger(reader.GetValue(3));
                    cmbMesto.SelectedValue = Conversions.ToString(reader.GetValue(4));
                    txtAdresa.Text = Conversions.ToString(reader.GetValue(5));
                    txtKontaktLice.Text = Conversions.ToString(reader.GetValue(6));
                    txtkontaktBroj.Text = Conversions.ToString(reader.GetValue(7));
                    txtEmail.Text = Conversions.ToString(reader.GetValue(8));
                    cmbBanka.SelectedValue = Conversions.ToInteger(reader.GetValue(9));
                    txtZiro.Text = Conversions.ToString(reader.GetValue(10));
                    txtDanocenBroj.Text = Conversions.ToString(reader.GetValue(11));
                    cbPovlastena.Checked = Conversions.ToBoolean(reader.GetValue(12));
                    // Discount is shown with two decimals, for example a stored 5 becomes "5.00".
                    // The separators follow the current culture.
                    txtrabat.Text = Strings.Format(Conversions.ToDouble(reader.GetValue(13)), "#,#0.00");
                    cbOdlozeno.Checked = Conversions.ToBoolean(reader.GetValue(14));
                    cbPasiven.Checked = Conversions.ToBoolean(reader.GetValue(15));
                }
            }

            // Closing the connection also ends the reader opened on it.
            conn.Close();
        }

        /// <summary>
        /// Blanks the edit fields before a new entry or after a delete. txtKluc and txtrabat keep
        /// their values; for a new entry MaxSifra sets the key right after.
        /// </summary>
        private void PrazniPolinja()
        {
            txtIme.Text = "";
            txtLatinIme.Text = "";
            cmbGrupa.SelectedValue = 0;
            cmbBanka.SelectedValue = 0;
            cmbMesto.SelectedValue = 0;
            txtZiro.Text = "";
            txtAdresa.Text = "";
            txtkontaktBroj.Text = "";
            txtKontaktLice.Text = "";
            txtEmail.Text = "";
            txtDanocenBroj.Text = "";
            cbPovlastena.Checked = false;
            cbOdlozeno.Checked = false;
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
            // The grid is disabled during entry so that a change of selection cannot call
            // PopolniPolinja and overwrite what is being typed.
            btnNov.Enabled = false;
            gridBaza.Enabled = false;
            NovVnes = 1;
            Otkazi = 1;
            PrazniPolinja();
            // Suggests the next key as the current maximum plus one. The user can still edit it
            // before confirming.
            MaxSifra();
            txtIme.Focus();
            // Relabels the change button as "insert" and the exit button as "cancel" while NovVnes
            // is 1. Both labels are restored on success or cancel.
            btnPromeni.Text = "Внеси";
            btnIzlezi.Text = "Откажи";
        }

        private void btnPromeni_Click(object sender, EventArgs e)
        {
            // NovVnes is 1 only between pressing "new" and confirming. In that state this button
            // inserts instead of updating. A refused insert keeps that state, to correct the entry
            // or cancel it.
            if (NovVnes == 1)
            {
                if (!NovPodatok())
                    return;
                // Reached only after a successful insert. NovPodatok has already reloaded the
                // grid, so re-enabling it shows the new row.
                btnNov.Enabled = true;
                gridBaza.Enabled = true;
                NovVnes = 0;
                Otkazi = 0;
                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
            }
            else if (NovVnes == 0)
            {
                // Position text is the navigator's 1-based row number, for example "3" for the
                // third row. It is parsed before the update because PopolniTabela rebinds and
                // resets it.
                PromenaZa = Conversions.ToInteger(bnGridPositionItem.Text);
                PromeniPodatok();
                gridBaza.Focus();
                PopolniTabela();
                // Writes the remembered position back into the navigator box after the reload,
                // then focuses the box.
                bnGridPositionItem.Text = Conversions.ToString(PromenaZa);
                bnGridPositionItem.Focus();
                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
            }
        }

        /// <summary>
        /// All confirmation and error handling is in BrisiPodatok; this handler only returns focus
        /// to the grid.
        /// </summary>
        private void btnBrisi_Click(object sender, EventArgs e)
        {
            BrisiPodatok();
            gridBaza.Focus();
        }

        private void btnPecati_Click(object sender, EventArgs e)
        {
            Pecati();
        }

        /// <summary>
        /// With an entry in progress this only restores the normal state; the fields keep the
        /// unsaved values until the next selection. Otherwise it closes the form.
        /// </summary>
        private void btnIzlezi_Click(object sender, EventArgs e)
        {
            if (Otkazi == 1)
            {
                btnNov.Enabled = true;
                gridBaza.Enabled = true;
                NovVnes = 0;
                Otkazi = 0;
                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
            }
            else if (Otkazi == 0)
            {
                Close();
            }
        }

        /// <summary>
        /// Returns true only when the insert ran, and the grid is then reloaded. Every parameter is
        /// passed as text: the checkbox flags become "True"/"False" and combo values are converted
        /// through ToInteger.
        /// </summary>
        private bool NovPodatok()
        {
            OdlozenoPlakanje = cbOdlozeno.Checked;
            Pasiven = cbPasiven.Checked;
            PovlastenaCena = cbPovlastena.Checked;
            var conn = new System.Data.SqlClient.SqlConnection();
            var cmd = new System.Data.SqlClient.SqlCommand();
            conn.ConnectionString = modKonekcija.KonekcijaGlavna;
            try
            {
                // dpKonto is written as a single space, since the form has no field for it.
                string strSQL = "INSERT INTO dDelovniPartneri(dpKluc, dpIme, dpImeLatin, dpVid, dpMesto, dpAdresa, dpKontaktTel, dpKontaktLice, dpEmail, dpBanka, dpZiro, dpDanocen, dpPovlastenaCena, dpRabat, dpOdlozeno, dpKonto, dpPasiven) VALUES (@dpKluc, @dpIme, @dpImeLatin, @dpVid, @dpMesto, @dpAdresa, @dpKontaktTel, @dpKontaktLice, @dpEmail, @dpBanka, @dpZiro, @dpDanocen, @dpPovlastenaCena, @dpRabat, @dpOdlozeno, ' ', @dpPasiven)";
                cmd.CommandText = strSQL;
                cmd.Connection = conn;
                conn.Open();
                var cmd1 = new System.Data.SqlClient.SqlCommand(strSQL, conn);
                cmd1.Parameters.AddWithValue("@dpKluc", txtKluc.Text);
                cmd1.Parameters.AddWithValue("@dpIme", txtIme.Text);
                cmd1.Parameters.AddWithValue("@dpImeLatin", txtLatinIme.Text);
                cmd1.Parameters.AddWithValue("@dpVid", Conversions.ToString(Conversions.ToInteger(cmbGrupa.SelectedValue)));
                // A combo with no selection gives a null SelectedValue; the null-coalesce sends an
                // empty string instead.
                cmd1.Parameters.AddWithValue("@dpMesto", Conversions.ToString(cmbMesto.SelectedValue) ?? "");
                cmd1.Parameters.AddWithValue("@dpAdresa", txtAdresa.Text);
                cmd1.Parameters.AddWithValue("@dpKontaktTel", txtkontaktBroj.Text);
                cmd1.Parameters.AddWithValue("@dpKontaktLice", txtKontaktLice.Text);
                cmd1.Parameters.AddWithValue("@dpEmail", txtEmail.Text);
                cmd1.Parameters.AddWithValue("@dpBanka", Conversions.ToString(Conversions.ToInteger(cmbBanka.SelectedValue)));
                cmd1.Parameters.AddWithValue("@dpZiro", txtZiro.Text);
                cmd1.Parameters.AddWithValue("@dpDanocen", txtDanocenBroj.Text);
                cmd1.Parameters.AddWithValue("@dpPovlastenaCena", Conversions.ToString(PovlastenaCena));
                cmd1.Parameters.AddWithValue("@dpRabat", Conversion.Str(txtrabat.Text));
                cmd1.Parameters.AddWithValue("@dpOdlozeno", Conversions.ToString(OdlozenoPlakanje));
                cmd1.Parameters.AddWithValue("@dpPasiven", Conversions.ToString(Pasiven));
                cmd1.ExecuteNonQuery();
                conn.Close();
                PopolniTabela();
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Шифрата веќе постои во базата! Пробајте повторно.", Constants.vbOKOnly, "Грешка при извршување!");
                ProjectData.ClearProjectError();
                return false;
            }
        }

        /// <summary>
        /// Updates the record whose key is in txtKluc. When the key text is exactly "0" nothing
        /// happens and no message is shown.
        /// </summary>
        private void PromeniPodatok()
        {
            OdlozenoPlakanje = cbOdlozeno.Checked;
            Pasiven = cbPasiven.Checked;
            PovlastenaCena = cbPovlastena.Checked;
            var conn = new System.Data.SqlClient.SqlConnection();
            var cmd = new System.Data.SqlClient.SqlCommand();
            if (Operators.CompareString(txtKluc.Text, "0", false) != 0)
            {
                try
                {
                    try
                    {
                        // @dpKluc is used in both SET and WHERE, so the key itself can never
                        // change through this statement. Editing txtKluc instead targets a
                        // different row, or none.
                        string strSQL = "UPDATE dDelovniPartneri SET dpKluc = @dpKluc,  dpIme = @dpIme, dpImeLatin = @dpImeLatin, dpVid = @dpVid, dpMesto = @dpMesto, dpAdresa = @dpAdresa, dpKontaktTel = @dpKontaktTel, dpKontaktLice = @dpKontaktLice, dpEmail = @dpEmail, dpBanka = @dpBanka, dpZiro = @dpZiro, dpDanocen = @dpDanocen, dpPovlastenaCena = @dpPovlastenaCena, dpRabat = @dpRabat , dpOdlozeno = @dpOdlozeno, dpKonto = ' ', dpPasiven = @dpPasiven WHERE dpKluc = @dpKluc";
                        conn.ConnectionString = modKonekcija.KonekcijaGlavna;
                        cmd.CommandText = strSQL;
                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("@dpKluc", txtKluc.Text);
                        cmd.Parameters.AddWithValue("@dpIme", txtIme.Text);
                        cmd.Parameters.AddWithValue("@dpImeLatin", txtLatinIme.Text);
                        cmd.Parameters.AddWithValue("@dpVid", Conversions.ToString(Conversions.ToInteger(cmbGrupa.SelectedValue)));
                        cmd.Parameters.AddWithValue("@dpMesto", Conversions.ToString(cmbMesto.SelectedValue) ?? "");
                        cmd.Parameters.AddWithValue("@dpAdresa", txtAdresa.Text);
                        cmd.Parameters.AddWithValue("@dpKontaktTel", txtkontaktBroj.Text);
                        cmd.Parameters.AddWithValue("@dpKontaktLice", txtKontaktLice.Text);
                        cmd.Parameters.AddWithValue("@dpEmail", txtEmail.Text);
                        cmd.Parameters.AddWithValue("@dpBanka", Conversions.ToString(Conversions.ToInteger(cmbBanka.SelectedValue)));
                        cmd.Parameters.AddWithValue("@dpZiro", txtZiro.Text);
                        cmd.Parameters.AddWithValue("@dpDanocen", txtDanocenBroj.Text);
                        cmd.Parameters.AddWithValue("@dpPovlastenaCena", Conversions.ToString(PovlastenaCena));
                        cmd.Parameters.AddWithValue("@dpRabat", Conversion.Str(txtrabat.Text));
                        cmd.Parameters.AddWithValue("@dpOdlozeno", Conversions.ToString(OdlozenoPlakanje));
                        cmd.Parameters.AddWithValue("@dpPasiven", Conversions.ToString(Pasiven));
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                        // Reloads the saved record into the fields. A failure here, such as no
                        // current row, is ignored because the update already succeeded.
                        try
                        {
                            PopolniPolinja();
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Interaction.MsgBox("Шифрата не трпи промени! Ако имате грешка во шифрата, избришете го податокот и внесете го како нов.", MsgBoxStyle.Critical, "Zenvinor - Грешка при извршување!");
                        ProjectData.ClearProjectError();
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Interaction.MsgBox("Имате гршка при внесувањето! ", MsgBoxStyle.Critical, "Zenvinor - Грешка при извршување!");
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first, and skips the delete when the key text is "0". After the
        /// delete the fields are cleared and the grid reloads; if reloading the fields then fails,
        /// the list is taken to be empty.
        /// </summary>
        private void BrisiPodatok()
        {
            if (Interaction.MsgBox("Дали сте сигурни дека сакате да го избришете селектираниот рекорд?", MsgBoxStyle.YesNo, "Бришење на рекорд од базата") == MsgBoxResult.Yes)
            {
                if (Operators.CompareString(txtKluc.Text, "0", false) != 0)
                {
                    var conn = new System.Data.SqlClient.SqlConnection();
                    var cmd = new System.Data.SqlClient.SqlCommand();
                    try
                    {
                        string strSQL = "DELETE FROM dDelovniPartneri WHERE dpKluc = @dpKluc";
                        conn.ConnectionString = modKonekcija.KonekcijaGlavna;
                        cmd.CommandText = strSQL;
                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("@dpKluc", txtKluc.Text);
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                        PrazniPolinja();
                        PopolniTabela();
                        try
                        {
                            PopolniPolinja();
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            PrazniPolinja();
                            Interaction.MsgBox("Базата е празна!", MsgBoxStyle.OkOnly, "Грешка при извршување!");
                            ProjectData.ClearProjectError();
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Interaction.MsgBox("Податокот моментално е врзан со други табели и податоци! ", MsgBoxStyle.OkOnly, "Грешка при извршување!");
                        ProjectData.ClearProjectError();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the grid from a search query built by modProgram. It does not pass TipStatus and
        /// does not update PrintSQL. Errors leave the grid as it was.
        /// </summary>
        private void BarajPodatok()
        {
            var conn = new System.Data.SqlClient.SqlConnection();
            conn.ConnectionString = modKonekcija.KonekcijaGlavna;
            DataSet DS;
            var BindingSource1 = new BindingSource();
            try
            {
                // BarajVoSifrarnik reads the search box through the shared BarajTxt, so this
                // assignment has to come before the call.
                modProgram.BarajTxt = txtBaraj;
                string strSQl = Conversions.ToString(modProgram.BarajVoSifrarnik("dpKluc", "dpIme", "dpIme", "dDelovniPartneri", ""));
                var da = new System.Data.SqlClient.SqlDataAdapter(strSQl, conn);
                DS = new DataSet();
                bnGrid.BindingSource = BindingSource1;
                da.Fill(DS, "dDelovniPartneri");
                BindingSource1.DataSource = DS.Tables[0];
                gridBaza.DataSource = null;
                gridBaza.DataSource = BindingSource1;
                gridBaza.RowHeadersWidth = 20;
                gridBaza.Columns[0].Width = 60;
                gridBaza.Columns[0].HeaderText = "Шифра";
                gridBaza.Columns[1].Width = 185;
                gridBaza.Columns[1].HeaderText = "Деловен партнер";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A MAX query returns one row even on an empty table, with NULL as the value. The double
        /// conversion then fails, the outer catch swallows it, and txtKluc keeps its previous text.
        /// Otherwise, for example, a maximum of 57 gives "58".
        /// </summary>
        private void MaxSifra()
        {
            try
            {
                var conn = new System.Data.SqlClient.SqlConnection();
                var cmd = new System.Data.SqlClient.SqlCommand();
                conn.ConnectionString = modKonekcija.KonekcijaGlavna;
                System.Data.SqlClient.SqlDataReader reader;
                string MaksSifra;
                string strSQL = "SELECT Max (dpKluc) FROM dDelovniPartneri";
                cmd.CommandText = strSQL;
                cmd.Connection = conn;
                conn.Open();
                var cmd1 = new System.Data.SqlClient.SqlCommand(strSQL, conn);
                reader = cmd1.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        MaksSifra = Conversions.ToString(Conversions.ToDouble(reader.GetValue(0)));
                        txtKluc.Text = Conversions.ToString(Conversions.ToDouble(MaksSifra) + 1.0);
                    }
                }
                else
                {
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }

                conn.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the shared dataset through modSifrarniciMater first, then binds cmbGrupa to its
        /// first table. It must run before PopolniPolinja sets SelectedValue, or no item is
        /// selected.
        /// </summary>
        private void PopolniSifrarnikVidDelovniPartneri()
        {
            modSifrarniciMater.SifrarnikVidDelovniPartneri();
            cmbGrupa.DataSource = modSifrarniciMater.dsVidDelovniPartneri.Tables[0];
            cmbGrupa.DisplayMember = "vdpOpis";
            cmbGrupa.ValueMember = "vdpKluc";
        }

        private void cmbGrupa_KeyDown(object sender, KeyEventArgs e)
        {
            // The combo is recorded in the shared ComboBoxPrenos on every key press, before the F2
            // check.
            modProgram.ComboBoxPrenos = cmbGrupa;
            if (e.KeyCode == Keys.F2)
            {
                // Closing first and then showing again reopens the lookup form as an MDI child of
                // frmGlavna. Its grid is filled after Show, and the shared Prebaraj value is set
                // last.
                My.MyProject.Forms.frmPrikazSifrarnik.Close();
                My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
                My.MyProject.Forms.frmPrikazSifrarnik.Show();
                modSifrarniciMater.PopolniGridVidDelovniPartneri();
                modProgram.Prebaraj = 2;
            }
        }

        private void PopolniSifrarnikMesta()
        {
            modSifrarniciMater.SifrarnikMesta();
            cmbMesto.DataSource = modSifrarniciMater.dsMesta.Tables[0];
            // Display and value are both mesKluc, so the value stored in dpMesto is the same text
            // the combo shows.
            cmbMesto.DisplayMember = "mesKluc";
            cmbMesto.ValueMember = "mesKluc";
        }

        private void cmbMesto_KeyDown(object sender, KeyEventArgs e)
        {
            // Same F2 lookup as cmbGrupa_KeyDown, with the place grid and this combo's Prebaraj
            // value.
            modProgram.ComboBoxPrenos = cmbMesto;
            if (e.KeyCode == Keys.F2)
            {
                My.MyProject.Forms.frmPrikazSifrarnik.Close();
                My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
                My.MyProject.Forms.frmPrikazSifrarnik.Show();
                modSifrarniciMater.PopolniGridMesta();
                modProgram.Prebaraj = 7;
            }
        }

        private void PopolniSifrarnikBanki()
        {
            modSifrarniciMater.SifrarnikBanki();
            cmbBanka.DataSource = modSifrarniciMater.dsBanki.Tables[0];
            cmbBanka.DisplayMember = "banIme";
            cmbBanka.ValueMember = "banKluc";
        }

        private void cmbBanka_KeyDown(object sender, KeyEventArgs e)
        {
            // Same F2 lookup as cmbGrupa_KeyDown, with the bank grid and this combo's Prebaraj
            // value.
            modProgram.ComboBoxPrenos = cmbBanka;
            if (e.KeyCode == Keys.F2)
            {
                My.MyProject.Forms.frmPrikazSifrarnik.Close();
                My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
                My.MyProject.Forms.frmPrikazSifrarnik.Show();
                modSifrarniciMater.PopolniGridBanki();
                modProgram.Prebaraj = 5;
            }
        }

        private void Pecati()
        {
            // The report's data is the list's rows, read again with PopolniTabela's query.
            DataSet Dset = new DataSet();
            // Fill opens and closes the connection itself; the table name matches the one used for
            // the grid data.
            new System.Data.SqlClient.SqlDataAdapter(PrintSQL, new System.Data.SqlClient.SqlConnection(modKonekcija.KonekcijaGlavna)).Fill(Dset, "dDelovniPartneri");
            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            // The report file is loaded from the folder in the PatekaProgram setting, joined with
            // a backslash.
            cr.Load(My.MySettingsProperty.Settings.PatekaProgram + "\\crDelPartneri.rpt");
            cr.SetDataSource(Dset);
            My.MyProject.Forms.frmPecati.Text = "Прегледи";
            My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
            // Refresh, close and group-tree buttons are hidden in the viewer before the report is
            // attached and frmPecati is shown as an MDI child of frmGlavna.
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
