using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Atlas
{
	/// <summary>
	/// Stock list (лагер листа): per item, the quantity taken in (matVidDok 1) less the quantity
	/// given out (matVidDok 2).
	/// </summary>
	public class frmLagerLista : Form
	{
		internal DataGridView gridBaza;

		public frmLagerLista()
		{
			InitializeComponent();
			Load += frmLagerLista_Load;
		}

		private void InitializeComponent()
		{
			this.gridBaza = new DataGridView();
			this.SuspendLayout();
			this.gridBaza.Dock = DockStyle.Fill;
			this.gridBaza.ReadOnly = true;
			this.gridBaza.AllowUserToAddRows = false;
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.gridBaza);
			this.Name = "frmLagerLista";
			this.Text = "Лагер листа";
			this.ResumeLayout(false);
		}

		private void frmLagerLista_Load(object sender, EventArgs e)
		{
			SqlConnection Konekcija = new SqlConnection();
			Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
			string Upit = "SELECT artKluc, artIme, artEdm, SUM(CASE WHEN matVidDok = @vlez THEN matKol ELSE -matKol END) AS Kolicina FROM dMater, dArtikli WHERE matArtikal = artKluc GROUP BY artKluc, artIme, artEdm ORDER BY artIme";
			SqlDataAdapter da = new SqlDataAdapter(Upit, Konekcija);
			da.SelectCommand.Parameters.AddWithValue("@vlez", 1);
			DataSet ds = new DataSet();
			da.Fill(ds, "dMater");
			gridBaza.DataSource = ds.Tables[0];
		}
	}
}
