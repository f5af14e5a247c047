using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xunit;

namespace Atlas.Stock.Tests
{
    /// <summary>Goods in and goods out: a document with two lines, then its review.</summary>
    public class DokumentiTests : StockTest
    {
        private static readonly string Godina = DateTime.Now.ToString("yy");
        private static readonly string Danes = DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00";

        public DokumentiTests()
        {
            Ui(() => { SignIn(); ChooseYear(); });
            Execute("INSERT INTO dMesta VALUES (1, '1000', 'Скопје', 'False');" +
                    "INSERT INTO dDelovniPartneri (dpKluc, dpIme, dpVid, dpMesto, dpAdresa, dpBanka, dpPasiven) VALUES (1, 'Купувач', 0, 1, 'Улица 1', 0, 'False');" +
                    "INSERT INTO dArtikli VALUES ('1', 'Брашно', 'Brasno', 0, 'кг', 'False');" +
                    "INSERT INTO dArtikli VALUES ('2', 'Шеќер', 'Sekjer', 0, 'кг', 'False');");
        }

        /// <summary>Opens the document form from the menu, starts a document and enters two lines.</summary>
        private static Form TwoLines(ToolStripMenuItem menu, Func<Form> form)
        {
            menu.PerformClick();
            var f = form();
            Assert.Equal("00001/" + Godina, C<TextBox>(f, "txtBrojNaracka").Text);
            // No partner chosen: the document is refused.
            C<Button>(f, "btnNovo").PerformClick();
            Assert.Contains("Одберете деловен партнер", Assert.Single(Boxes));
            Assert.False(C<GroupBox>(f, "gbVnes").Enabled);

            C<ComboBox>(f, "cmbDelPartner").SelectedValue = 1;
            C<ComboBox>(f, "cmbMagacin").SelectedValue = 1;
            C<Button>(f, "btnNovo").PerformClick();
            foreach (var line in new[] { new[] { "1", "2.5" }, new[] { "2", "4" } })
            {
                C<ComboBox>(f, "cmbArtikli").SelectedValue = line[0];
                C<TextBox>(f, "txtKolicina").Text = line[1];
                C<Button>(f, "btnVnesi").PerformClick();
            }
            Assert.Equal(2, C<DataGridView>(f, "gridBaza").Rows.Count);
            Assert.Equal(6.5.ToString("#,##0.00"), C<TextBox>(f, "txtVkKol").Text);
            return f;
        }

        /// <summary>Shows the review for this year and checks the one document and its lines.</summary>
        private static void Review(ToolStripMenuItem menu, Func<Form> form, string partner)
        {
            menu.PerformClick();
            var p = form();
            C<Button>(p, "btnPrikazi").PerformClick();
            var grid = C<DataGridView>(p, "gridBaza");
            var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
            var row = Assert.Single(rows);
            Assert.Equal("00001/" + Godina, row.Cells[0].Value.ToString());
            Assert.Equal(partner, row.Cells[2].Value.ToString());
            Assert.Equal("6.5", row.Cells[4].Value.ToString());
            Assert.Equal(6.5.ToString("#,#0.00"), C<TextBox>(p, "txtvkKol").Text);
            // The user picks the document: its lines show below.
            grid.ClearSelection();
            row.Selected = true;
            Assert.Equal(2, C<DataGridView>(p, "gridBaza1").Rows.Count);
        }

        [Fact]
        public void GoodsInReviewCountsOnlyGoodsIn()
        {
            // A goods-out document with the same number must not count in the goods-in review.
            Execute("INSERT INTO dMater VALUES ('00001/" + Godina + "', 2, 1, 1, 1, '" + Danes + "', '1', 'кг', 100)");
            Ui(() =>
            {
                var f = TwoLines(Glavna.MGVnesRoba, () => My.MyProject.Forms.frmPriem);
                Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM dMater WHERE matVidDok = 1 AND matData = '" + Danes + "'"));
                // Printing shows the document's report with its two lines.
                C<Button>(f, "btnPecati").PerformClick();
                var report = (CrystalDecisions.CrystalReports.Engine.ReportDocument)My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource;
                Assert.EndsWith("crVlezRoba.rpt", report.FileName);
                Assert.Equal(2, ((System.Data.DataSet)report.DataSource).Tables["dMater"].Rows.Count);
                Review(Glavna.MGPregledVnes, () => My.MyProject.Forms.frmPregledVlezovi, "Купувач");
            });
        }

        [Fact]
        public void ReopenedDocumentKeepsItsWarehouse()
        {
            foreach (var (menu, form, vidDok) in new (ToolStripMenuItem, Func<Form>, int)[]
                { (Glavna.MGVnesRoba, () => My.MyProject.Forms.frmPriem, 1), (Glavna.MGIzlezRoba, () => My.MyProject.Forms.frmIzlezi, 2) })
                Ui(() =>
                {
                    var f = TwoLines(menu, form);
                    // Cancel the document, close the window, open it again and type the number.
                    C<Button>(f, "btnIzlez").PerformClick();
                    C<Button>(f, "btnIzlez").PerformClick();
                    menu.PerformClick();
                    f = form();
                    C<TextBox>(f, "txtBrojNaracka").Text = "00001/" + Godina;
                    f.GetType().GetMethod("txtBrojNaracka_LostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                    Assert.Equal(1, Convert.ToInt32(C<ComboBox>(f, "cmbMagacin").SelectedValue));
                    C<ComboBox>(f, "cmbArtikli").SelectedValue = "1";
                    C<TextBox>(f, "txtKolicina").Text = "3";
                    C<Button>(f, "btnVnesi").PerformClick();
                    Assert.Equal(1, Scalar("SELECT matMagacin FROM dMater WHERE matVidDok = " + vidDok + " AND matStavka = 3"));
                });
        }

        [Fact]
        public void F2LookupPicksThePartner()
        {
            Ui(() =>
            {
                Glavna.MGVnesRoba.PerformClick();
                var f = My.MyProject.Forms.frmPriem;
                typeof(frmPriem).GetMethod("cmbDelPartner_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { f.cmbDelPartner, new KeyEventArgs(Keys.F2) });
                var lookup = My.MyProject.Forms.frmPrikazSifrarnik;
                Assert.True(lookup.Visible);
                lookup.txtPrebaraj.Text = "Х";
                Assert.Equal(0, lookup.gridBaza.Rows.Count);
                lookup.txtPrebaraj.Text = "Ку";
                Assert.Equal("Купувач", lookup.gridBaza.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                lookup.btnOdberi.PerformClick();
                Assert.False(lookup.Visible);
                Assert.Equal(1, Convert.ToInt32(f.cmbDelPartner.SelectedValue));
            });
        }

        [Fact]
        public void F2LookupPicksTheWarehouse()
        {
            Execute("INSERT INTO dMagacini VALUES (2, 'Втор магацин', 'False');" +
                    "INSERT INTO dDelovniPartneri (dpKluc, dpIme, dpVid, dpMesto, dpAdresa, dpBanka, dpPasiven) VALUES (2, 'Друг', 0, 1, 'Улица 2', 0, 'False');");
            foreach (var (menu, form) in new (ToolStripMenuItem, Func<Form>)[]
                { (Glavna.MGVnesRoba, () => My.MyProject.Forms.frmPriem), (Glavna.MGIzlezRoba, () => My.MyProject.Forms.frmIzlezi) })
                Ui(() =>
                {
                    menu.PerformClick();
                    var f = form();
                    C<ComboBox>(f, "cmbDelPartner").SelectedValue = 1;
                    f.GetType().GetMethod("cmbmagacin_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(f, new object[] { C<ComboBox>(f, "cmbMagacin"), new KeyEventArgs(Keys.F2) });
                    var lookup = My.MyProject.Forms.frmPrikazSifrarnik;
                    lookup.txtPrebaraj.Text = "Втор";
                    lookup.gridBaza.CurrentCell = lookup.gridBaza.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[0].Value) == 2).Cells[1];
                    lookup.btnOdberi.PerformClick();
                    Assert.Equal(2, Convert.ToInt32(C<ComboBox>(f, "cmbMagacin").SelectedValue));
                    Assert.Equal(1, Convert.ToInt32(C<ComboBox>(f, "cmbDelPartner").SelectedValue));
                });
        }

        [Fact]
        public void F2LookupSearchByCodeSkipsPassiveWarehouses()
        {
            Execute("INSERT INTO dMagacini VALUES (3, 'Стар магацин', 'True');");
            Ui(() =>
            {
                Glavna.MGVnesRoba.PerformClick();
                var f = My.MyProject.Forms.frmPriem;
                f.GetType().GetMethod("cmbmagacin_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { C<ComboBox>(f, "cmbMagacin"), new KeyEventArgs(Keys.F2) });
                var lookup = My.MyProject.Forms.frmPrikazSifrarnik;
                lookup.txtPrebaraj.Text = "3";
                Assert.Equal(0, lookup.gridBaza.Rows.Count);
                lookup.txtPrebaraj.Text = "1";
                Assert.Equal("Главен магацин", lookup.gridBaza.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
            });
        }

        [Fact]
        public void GoodsOut()
        {
            Ui(() =>
            {
                TwoLines(Glavna.MGIzlezRoba, () => My.MyProject.Forms.frmIzlezi);
                Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM dMater WHERE matVidDok = 2 AND matData = '" + Danes + "'"));
                Review(Glavna.MGPregledIzlez, () => My.MyProject.Forms.frmPregledIzlezi, "Купувач");
            });
        }
    }
}
