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
    }
}
