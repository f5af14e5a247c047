using System;
using System.Windows.Forms;

namespace Atlas
{
	/// <summary>
	/// VAT rates (ДДВ тарифи): the active rates of dDDVTarifi, loaded by modSifrarniciMater.
	/// </summary>
	public class frmTarifi : Form
	{
		internal DataGridView gridBaza;

		public frmTarifi()
		{
			InitializeComponent();
			Load += frmTarifi_Load;
		}

		private void InitializeComponent()
		{
			this.gridBaza = new DataGridView();
			this.SuspendLayout();
			this.gridBaza.Dock = DockStyle.Fill;
			this.gridBaza.ReadOnly = true;
			this.gridBaza.AllowUserToAddRows = false;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.gridBaza);
			this.Name = "frmTarifi";
			this.Text = "ДДВ Тарифи";
			this.ResumeLayout(false);
		}

		private void frmTarifi_Load(object sender, EventArgs e)
		{
			modSifrarniciMater.SifrarnikDDVTarifi();
			gridBaza.DataSource = modSifrarniciMater.dsTarifi.Tables[0];
		}
	}
}
