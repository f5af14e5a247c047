using System.Windows.Forms;

namespace Atlas
{
	/// <summary>
	/// Report window: the print paths load a report, hand it its data and show it here.
	/// </summary>
	public class frmPecati : Form
	{
		internal CrystalDecisions.Windows.Forms.CrystalReportViewer CrystalReportViewer1;

		public frmPecati()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.CrystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			this.CrystalReportViewer1.Dock = DockStyle.Fill;
			this.CrystalReportViewer1.Name = "CrystalReportViewer1";
			this.ClientSize = new System.Drawing.Size(800, 550);
			this.Controls.Add(this.CrystalReportViewer1);
			this.Name = "frmPecati";
			this.Text = "Прегледи";
			this.ResumeLayout(false);
		}
	}
}
