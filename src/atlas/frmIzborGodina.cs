using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Atlas
{
	/// <summary>
	/// Year choice after sign-in. The documents are numbered in the current year (NNNNN/YY), so that
	/// is the year offered; choosing it opens the work menus that frmVlez left disabled.
	/// </summary>
	public class frmIzborGodina : Form
	{
		internal ComboBox cmbGodina;
		internal Button btnIzberi;
		internal Label lblGodina;

		public frmIzborGodina()
		{
			InitializeComponent();
			cmbGodina.Items.Add(DateAndTime.Now.Year);
			cmbGodina.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.lblGodina = new Label();
			this.cmbGodina = new ComboBox();
			this.btnIzberi = new Button();
			this.SuspendLayout();
			this.lblGodina.Location = new System.Drawing.Point(12, 15);
			this.lblGodina.Size = new System.Drawing.Size(60, 20);
			this.lblGodina.Text = "Година";
			this.cmbGodina.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbGodina.Location = new System.Drawing.Point(80, 12);
			this.cmbGodina.Size = new System.Drawing.Size(100, 21);
			this.btnIzberi.Location = new System.Drawing.Point(190, 10);
			this.btnIzberi.Size = new System.Drawing.Size(90, 25);
			this.btnIzberi.Text = "Избери";
			this.btnIzberi.Click += new EventHandler(this.btnIzberi_Click);
			this.ClientSize = new System.Drawing.Size(292, 48);
			this.Controls.Add(this.lblGodina);
			this.Controls.Add(this.cmbGodina);
			this.Controls.Add(this.btnIzberi);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIzborGodina";
			this.Text = "Избор на година";
			this.ResumeLayout(false);
		}

		private void btnIzberi_Click(object sender, EventArgs e)
		{
			var frm = My.MyProject.Forms.frmGlavna;
			frm.MGNaracki.Enabled = true;
			frm.MGSifrarnici.Enabled = true;
			Close();
		}
	}
}
