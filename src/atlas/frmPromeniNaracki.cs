/*
 * Loads the business-partner list into the partner combo box when the form opens, makes Enter act
 * as Tab, and lets F2 in the combo open a partner lookup grid. The change button reads the
 * partner, both dates, the payment term and the deposit straight from the controls and writes them
 * to the dNaracki row whose key matches the read-only order number box.
 */
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace Atlas
{
	public partial class frmPromeniNaracki
	{
		/// <summary>
		/// Filled from the date pickers only when the change button is clicked.
		/// </summary>
		DateTime dataOd, dataDo;

		private void frmPromeniNaracki_Load(object sender, EventArgs e)
		{
			PopolniSifrarnikDelovniPartneri();
			PopolniPolinja();
		}

		private void frmPromeniNaracki_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
			}
		}

		private void PopolniSifrarnikDelovniPartneri()
		{
			modSifrarniciMater.SifrarnikDelovniPartneri();
			// SifrarnikDelovniPartneri must run first so the data set is filled; the combo then
			// shows dpIme and returns dpKluc as its SelectedValue.
			cmbDelPartner.DataSource = modSifrarniciMater.dsDelovniPartneri.Tables[0];
			cmbDelPartner.DisplayMember = "dpIme";
			cmbDelPartner.ValueMember = "dpKluc";
		}

		private void cmbDelPartner_KeyDown(object sender, KeyEventArgs e)
		{
			// The shared field is set on every key press in the combo, not only on F2.
			modProgram.ComboBoxPrenos = cmbDelPartner;
			if (e.KeyCode == Keys.F2)
			{
				My.MyProject.Forms.frmPrikazSifrarnik.Close();
				My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
				My.MyProject.Forms.frmPrikazSifrarnik.Show();
				modSifrarniciMater.PopolniGridDelovniPartneri();
				modProgram.Prebaraj = 4;
			}
		}

		private void PopolniPolinja()
		{
		}

		private void btnPromeni_Click(object sender, EventArgs e)
		{
			dataOd = txtDataOd.Value;
			dataDo = txtDataDo.Value;

			SqlConnection veza = new SqlConnection();
			SqlCommand komanda = new SqlCommand();
			veza.ConnectionString = modKonekcija.KonekcijaGlavna;
			string s_cmd = "UPDATE dNaracki SET narKluc = @narKluc,  narDelovenPartner = @narDelovenPartner, narDataNaracka = @narDataNaracka, narDataDospeva = @narDataDospeva, narRok = @narRok, narKapar = @narKapar WHERE narKluc = @narKluc";
			komanda.CommandText = s_cmd;
			komanda.Connection = veza;
			veza.Open();
			// The command is re-created with the same text and open connection, replacing the one
			// built above.
			komanda = new SqlCommand(s_cmd, veza);
			komanda.Parameters.AddWithValue("@narKluc", txtBrojNaracka.Text);
			komanda.Parameters.AddWithValue("@narDelovenPartner", Conversions.ToString(Conversions.ToInteger(cmbDelPartner.SelectedValue)));
			// Dates are sent as date values with only the date part, so the time of day from the
			// picker is dropped.
			komanda.Parameters.AddWithValue("@narDataNaracka", dataOd.Date);
			komanda.Parameters.AddWithValue("@narDataDospeva", dataDo.Date);
			komanda.Parameters.AddWithValue("@narRok", txtRok.Text);
			// Empty or non-numeric deposit text throws here, before the update runs.
			komanda.Parameters.AddWithValue("@narKapar", Conversions.ToDouble(txtKapar.Text));
			// Only the row whose narKluc equals the order number is changed; narKluc is set to its
			// own value.
			komanda.ExecuteNonQuery();
			veza.Close();
		}

		private void btnIzlezi_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
