using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Atlas.Stock.Tests
{
    public class SignInTests : StockTest
    {
        [Fact]
        public void ShippedUserSignsInAndWrongPasswordIsRefused()
        {
            Ui(() =>
            {
                Assert.False(Glavna.MGSifrarnici.Enabled);
                SignIn("admin", "wrong");
                Assert.Contains("Погрешни", Assert.Single(Boxes));
                var vlez = My.MyProject.Forms.frmVlez;
                Assert.True(vlez.Visible);
                Assert.False(Glavna.MGPodesuvanja.Enabled);

                SignIn();
                Assert.False(vlez.Visible);
                Assert.Equal("Администратор Атлас", Glavna.MDKorisnik.Text);
                ChooseYear();
                Assert.True(Glavna.MGSifrarnici.Enabled);
                Assert.True(Glavna.MGNaracki.Enabled);
            });
        }

        [Fact]
        public void NewerVersionStartsTheUpdater()
        {
            // The update file names a newer version that begins with the current one: the program
            // starts the updater (its Windows path is missing here) instead of showing the sign-in.
            Objaveno = "Atlas " + My.MySettingsProperty.Settings.ProgramVerzija + ".1";
            Ui(() => Glavna.Close());
            var e = Assert.Throws<AggregateException>(() => Ui(() => Glavna.Show())).InnerExceptions.Single();
            Assert.IsType<System.ComponentModel.Win32Exception>(e);
            Assert.Contains("Process.Start", e.StackTrace);
            Assert.False(My.MyProject.Forms.frmVlez.Visible);
        }

        [Fact]
        public void FirstPasswordMustBeChanged()
        {
            Execute("INSERT INTO dKorisnici VALUES (2, 'nov', 'Нов', 'Корисник', '', '', 2, '1234')");
            Ui(() =>
            {
                SignIn("nov", "1234");
                var frm = My.MyProject.Forms.frmPromeniLozinka;
                Assert.True(frm.Visible);
                frm.txtStaraLozinka.Text = "1234";
                frm.txtLozinka.Text = "tajna";
                frm.txtPotvrda.Text = "druga";
                frm.Button1.PerformClick();
                Assert.Contains("не се совпаѓаат", Assert.Single(Boxes));
                Assert.Equal("1234", Scalar("SELECT korLozinka FROM dKorisnici WHERE korKluc = 2"));
                frm.txtPotvrda.Text = "tajna";
                frm.Button1.PerformClick();
                Assert.Equal("tajna", Scalar("SELECT korLozinka FROM dKorisnici WHERE korKluc = 2"));
            });
        }

        [Fact]
        public void EveryMenuWindowOpens()
        {
            Ui(() => { SignIn(); ChooseYear(); });
            foreach (var menu in new[] { Glavna.MGNaracki, Glavna.MGSifrarnici })
                foreach (var item in menu.DropDownItems.OfType<ToolStripMenuItem>())
                    Ui(() =>
                    {
                        item.PerformClick();
                        Assert.Contains(Glavna.MdiChildren, f => f.Visible && f.Text != "");
                        foreach (var f in Glavna.MdiChildren)
                            f.Close();
                    });
        }
    }
}
