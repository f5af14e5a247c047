/*
 * Changes the signed-in user's password in two database round trips. Button1_Click first runs the
 * "Login" stored procedure with modProgram.KorisnikUser and the old password. It continues only if
 * that returns a row and the new and confirmation boxes match. PromeniLozinka then writes
 * txtLozinka to the dKorisnici row whose korKluc is modProgram.KorisnikID, on a connection of its
 * own.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace Atlas
{
    using global::System.Data;
    using global::System.Data.SqlClient;
    using global::System.IO;
    using global::System.Windows.Forms;
    using global::Microsoft.VisualBasic;

    public partial class frmPromeniLozinka : global::System.Windows.Forms.Form
    {
        public frmPromeniLozinka()
        {
            Load += frmPromeniLozinka_Load;
            InitializeComponent();
        }

        private void frmPromeniLozinka_Load(object sender, global::System.EventArgs e)
        {
        }

        private void Button1_Click(object sender, global::System.EventArgs e)
        {
            // промена на лозингка!!!
            // провери да ли се е внесена старата лозинка точна
            var cnnServer = new System.Data.SqlClient.SqlConnection();
            var cmdSprovediKomanda = new System.Data.SqlClient.SqlCommand();
            SqlCommand myCommand;
            cnnServer.ConnectionString = modKonekcija.KonekcijaGlavna;
            cnnServer.Close();
            cmdSprovediKomanda.Connection = cnnServer;
            myCommand = new global::System.Data.SqlClient.SqlCommand("Login", cnnServer);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.AddWithValue("@username", modProgram.KorisnikUser);
            myCommand.Parameters.AddWithValue("@password", txtStaraLozinka.Text);
            cnnServer.Open();
            SqlDataReader myReader = myCommand.ExecuteReader();
            // Only the presence of a row is tested; its columns are never read.
            if (myReader.HasRows == true)
            {
                // CompareString with text compare off is a binary comparison, so "Abc" and "abc"
                // differ, while two empty boxes count as equal.
                if (Operators.CompareString(txtLozinka.Text, txtPotvrda.Text, false) == 0 == true)
                {
                    // The update runs before the message box; if it throws, neither the message
                    // nor Close is reached.
                    PromeniLozinka();
                    Interaction.MsgBox("Успешно променета лозинка", MsgBoxStyle.Information, "Белвуд");
                    Close();
                    // Runs after Close returns and sets the keyboard input language to
                    // modProgram.MacedonianInput.
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = modProgram.MacedonianInput;
                }
                else
                {
                    Interaction.MsgBox("Лозинките не се совпаѓаат", MsgBoxStyle.Information);
                }
            }
            else
            {
                // Focus goes to the new-password box, and the entered text is kept.
                Interaction.MsgBox("Погрешни корисничко ID или лозинка", MsgBoxStyle.Information, "Белвуд");
                txtLozinka.Focus();
            }
        }

        private void PromeniLozinka()
        {
            var cnnServer = new System.Data.SqlClient.SqlConnection();
            var cmdSprovediKomanda = new System.Data.SqlClient.SqlCommand();
            string UpdCommand = "UPDATE dKorisnici SET  korLozinka = @korLozinka WHERE korKluc = @korKluc";
            cnnServer.ConnectionString = modKonekcija.KonekcijaGlavna;
            cmdSprovediKomanda.CommandText = UpdCommand;
            cmdSprovediKomanda.Parameters.AddWithValue("@korLozinka", txtLozinka.Text);
            cmdSprovediKomanda.Parameters.AddWithValue("@korKluc", Conversions.ToString(modProgram.KorisnikID));
            cmdSprovediKomanda.Connection = cnnServer;
            cnnServer.Open();
            // The affected row count is ignored, so an update that matches no row still leads to
            // the success message.
            cmdSprovediKomanda.ExecuteNonQuery();
            cnnServer.Close();
        }
    }
}
