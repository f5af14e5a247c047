using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Atlas.Stock.Tests
{
    /// <summary>Code lists: a row is created, changed and deleted through each form's own buttons.</summary>
    public class SifrarniciTests : StockTest
    {
        public SifrarniciTests()
        {
            Ui(() => { SignIn(); ChooseYear(); });
        }

        /// <summary>New, fill, save; then change the name and save; then delete, answering yes.</summary>
        private void CreateChangeDelete(ToolStripMenuItem menu, Func<Form> form, string table, string key, string name, Action<Form> fill)
        {
            Ui(() =>
            {
                menu.PerformClick();
                var f = form();
                Assert.True(f.Visible);
                C<Button>(f, "btnNov").PerformClick();
                string kluc = C<TextBox>(f, "txtKluc").Text;
                Assert.Equal("1", kluc);
                C<TextBox>(f, "txtIme").Text = "Прво име";
                fill(f);
                C<Button>(f, "btnPromeni").PerformClick();
                Assert.Empty(Boxes);
                Assert.Equal("Прво име", Scalar("SELECT " + name + " FROM " + table + " WHERE " + key + " = " + kluc));

                // The user picks the row in the list.
                var grid = C<DataGridView>(f, "gridBaza");
                Action pick = () => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == kluc).Cells[0];
                pick();
                Assert.Equal(kluc, C<TextBox>(f, "txtKluc").Text);
                C<TextBox>(f, "txtIme").Text = "Друго име";
                C<Button>(f, "btnPromeni").PerformClick();
                Assert.Equal("Друго име", Scalar("SELECT " + name + " FROM " + table + " WHERE " + key + " = " + kluc));

                Assert.Empty(Boxes);
                pick();
                Answer = DialogResult.Yes;
                C<Button>(f, "btnBrisi").PerformClick();
                Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + key + " = " + kluc));
            });
        }

        [Fact]
        public void Item()
        {
            CreateChangeDelete(Glavna.MGSifrarnikArtikli, () => My.MyProject.Forms.frmArtikli, "dArtikli", "artKluc", "artIme",
                f => ((frmArtikli)f).txtEdm.Text = "кг");
            Ui(() =>
            {
                // The search box lists the items whose name or code begins with the text.
                var f = My.MyProject.Forms.frmArtikli;
                Execute("INSERT INTO dArtikli VALUES ('7', 'Сол', 'Sol', 0, 'кг', 'False'); INSERT INTO dArtikli VALUES ('8', 'Ориз', 'Oriz', 0, 'кг', 'False')");
                f.txtBaraj.Text = "Ор";
                Assert.Equal("Ориз", f.gridBaza.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                f.txtBaraj.Text = "7";
                Assert.Equal("Сол", f.gridBaza.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
            });
        }

        /// <summary>
        /// A new row under a code that is taken is refused and the form stays in new mode: pressing the
        /// button again tries the insert again and leaves the existing row as it was.
        /// </summary>
        [Theory]
        [InlineData("MGSifrarnikArtikli", "frmArtikli", "dArtikli", "artKluc", "artIme", "'1', 'Сол', 'Sol', 0, 'кг', 'False'")]
        [InlineData("MGSifrarnikVidGrupiArtikli", "frmGrupiArtikli", "dGrupiArtikli", "grpKluc", "grpOpis", "1, 'Сол', 1, 999, '-1', 'False', 'False'")]
        [InlineData("MGSifrarnikDelovniParneri", "frmDelPartneri", "dDelovniPartneri", "dpKluc", "dpIme", "1, 'Сол', 'Sol', 0, '', '', '', '', '', 0, '', '', 'False', 0, 'False', ' ', 'False'")]
        [InlineData("MGSifrarnikMesta", "frmMesta", "dMesta", "mesKluc", "mesDrzava", "'1', '1000', 'Сол', 'False'")]
        [InlineData("MGSifrarnikVidDelovniParneri", "frmVidoviDelPartneri", "dVidDelovniPartneri", "vdpKluc", "vdpOpis", "1, 'Сол', '-1', 'False'")]
        public void NewRowUnderATakenCodeIsRefused(string menu, string form, string table, string key, string name, string row)
        {
            Execute("INSERT INTO " + table + " VALUES (" + row + ")");
            Ui(() =>
            {
                C<ToolStripMenuItem>(Glavna, menu).PerformClick();
                var f = Glavna.MdiChildren.Single(x => x.GetType().Name == form);
                C<Button>(f, "btnNov").PerformClick();
                C<TextBox>(f, "txtKluc").Text = "1";
                C<TextBox>(f, "txtIme").Text = "Ново име";
                C<Button>(f, "btnPromeni").PerformClick();
                Assert.Contains("веќе постои", Assert.Single(Boxes));
                Assert.Equal("Внеси", C<Button>(f, "btnPromeni").Text);
                C<Button>(f, "btnPromeni").PerformClick();
                Assert.Equal("Сол", Scalar("SELECT " + name + " FROM " + table + " WHERE " + key + " = '1'"));
            });
        }

        [Fact]
        public void ItemsPrintTheirList()
        {
            Execute("INSERT INTO dArtikli VALUES ('7', 'Сол', 'Sol', 0, 'кг', 'False'); INSERT INTO dArtikli VALUES ('8', 'Ориз', 'Oriz', 0, 'кг', 'False'); INSERT INTO dArtikli VALUES ('9', 'Стар', 'Star', 0, 'кг', 'True')");
            Ui(() =>
            {
                // The list shows the active items; Печати hands the report those rows.
                Glavna.MGSifrarnikArtikli.PerformClick();
                var f = My.MyProject.Forms.frmArtikli;
                f.btnPecati.PerformClick();
                Assert.True(My.MyProject.Forms.frmPecati.Visible);
                var report = (CrystalDecisions.CrystalReports.Engine.ReportDocument)My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource;
                Assert.EndsWith("crArtikli.rpt", report.FileName);
                var rows = ((System.Data.DataSet)report.DataSource).Tables["dArtikli"].Rows.Cast<System.Data.DataRow>().Select(r => r["artIme"]);
                Assert.Equal(new object[] { "Сол", "Ориз" }, rows);
                Assert.Equal(rows, f.gridBaza.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            });
        }

        [Fact]
        public void ItemGroup()
        {
            CreateChangeDelete(Glavna.MGSifrarnikVidGrupiArtikli, () => My.MyProject.Forms.frmGrupiArtikli, "dGrupiArtikli", "grpKluc", "grpOpis",
                f => { ((frmGrupiArtikli)f).txtGrpOd.Text = "1"; ((frmGrupiArtikli)f).txtGrpDo.Text = "999"; });
        }

        [Fact]
        public void Partner()
        {
            CreateChangeDelete(Glavna.MGSifrarnikDelovniParneri, () => My.MyProject.Forms.frmDelPartneri, "dDelovniPartneri", "dpKluc", "dpIme",
                f => ((frmDelPartneri)f).txtAdresa.Text = "Улица 1");
        }

        [Fact]
        public void PartnerKeepsItsPlace()
        {
            // A place's key is its name, and the partner holds it.
            Execute("INSERT INTO dMesta VALUES ('Скопје', '1000', 'Македонија', 'False'); INSERT INTO dMesta VALUES ('Битола', '7000', 'Македонија', 'False')");
            Ui(() => Glavna.MGSifrarnikDelovniParneri.PerformClick());
            Execute("INSERT INTO dDelovniPartneri VALUES (1, 'Купувач', 'Kupuvac', 0, 'Битола', 'Улица 1', 'Марко', '', '', 0, '', '', 'False', 0, 'False', ' ', 'False')");
            Ui(() =>
            {
                // The user finds the partner and picks it: its place shows; a change of the contact keeps it.
                var f = My.MyProject.Forms.frmDelPartneri;
                f.txtBaraj.Text = "Ку";
                f.gridBaza.CurrentCell = f.gridBaza.Rows.Cast<DataGridViewRow>().Single().Cells[0];
                Assert.Equal("Битола", f.cmbMesto.SelectedValue);
                f.txtKontaktLice.Text = "Петар";
                f.btnPromeni.PerformClick();
                Assert.Empty(Boxes);
                Assert.Equal("Битола", Scalar("SELECT dpMesto FROM dDelovniPartneri WHERE dpKluc = 1"));
                Assert.Equal("Петар", Scalar("SELECT dpKontaktLice FROM dDelovniPartneri WHERE dpKluc = 1"));
            });
        }

        [Fact]
        public void Place()
        {
            CreateChangeDelete(Glavna.MGSifrarnikMesta, () => My.MyProject.Forms.frmMesta, "dMesta", "mesKluc", "mesDrzava",
                f => ((frmMesta)f).txtPtt.Text = "1000");
        }
    }
}
