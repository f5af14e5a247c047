/*
 * Runs the main MDI window. On load it shows the version and a running clock in the status strip,
 * then checks a downloaded text for the current version. Depending on that check, it either opens
 * the entry form as a child window or starts an updater and ends the application. Each menu
 * handler fetches the shared default instance of a form through My.MyProject.Forms, makes it an
 * MDI child of this window centred on screen, and shows it. Leaving by closing the window or
 * through the exit item switches the keyboard input language back to modProgram.EnglishInput.
 */
using VBA = Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Atlas
{
	public partial class frmGlavna : Form
	{
		public frmGlavna()
		{
			this.Load += new System.EventHandler(this.frmGlavna_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGlavna_FormClosing);
			// The control properties hook their Click and Tick handlers inside their setters, so
			// each menu item and the timer become live as soon as InitializeComponent assigns
			// them.
			this.InitializeComponent();
		}
		private void frmGlavna_Load(System.Object sender, System.EventArgs e)
		{
			this.MDVerzija.Text = "TorsaTix v." + My.MySettingsProperty.Settings.ProgramVerzija;
			// InitializeComponent sets no Interval, so the timer ticks at the Timer default of 100
			// ms.
			this.Vreme.Start();
			// The update check runs before the entry form is shown below; if it ends the
			// application, nothing after this call runs.
			this.NajdiUpdate();
			{
				var withBlock = Atlas.My.MyProject.Forms.frmVlez;
				withBlock.MdiParent = this;
				withBlock.WindowState = FormWindowState.Normal;
				withBlock.StartPosition = FormStartPosition.CenterScreen;
				withBlock.Show();
			}
			// Writes the short date pattern for the current Windows user, so it affects every
			// program that reads that setting, not only this one.
			Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sShortDate", "dd-MM-yyyy");
		}
		
		private void frmGlavna_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			InputLanguage.CurrentInputLanguage = modProgram.EnglishInput;
		}
		
		
		private void Vreme_Tick(System.Object sender, System.EventArgs e)
		{
			// GeneralDate shows both the date and the time in the format of the current culture.
			MDVreme.Text = Strings.FormatDateTime(DateAndTime.Now, DateFormat.GeneralDate);
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void NajdiUpdate()
		{
			System.Net.HttpWebRequest wrGETURL = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(My.MySettingsProperty.Settings.UpdateAdresa);
			
			System.Net.HttpWebResponse wrResp = (System.Net.HttpWebResponse) wrGETURL.GetResponse();
			
			System.IO.StreamReader sReader = new System.IO.StreamReader(wrResp.GetResponseStream());
			
			// The whole response is read as one string. Split() with no arguments then breaks it
			// on any whitespace, so "v 3.4\r\n3.5" yields "v", "3.4", "", "3.5", and a stored
			// version "3.4" is found.
			string sHTML = sReader.ReadToEnd();
			
			string cVerzija = My.MySettingsProperty.Settings.ProgramVerzija;
			// The current version must stand as a whole word in the downloaded text to count as up
			// to date; a newer version that begins with it does not match.
			if (Array.IndexOf(sHTML.Split(), cVerzija) >= 0)
			{
				// Up to date: opens the entry form centred, with its maximize button disabled, and
				// gives it focus.
				var withBlock = Atlas.My.MyProject.Forms.frmVlez;
				withBlock.MdiParent = this;
				withBlock.WindowState = FormWindowState.Normal;
				withBlock.StartPosition = FormStartPosition.CenterScreen;
				withBlock.MaximizeBox = false;
				withBlock.Show();
				withBlock.Focus();
			}
			else
			{
				// Not up to date: the external updater is started and this process ends at once.
				Process.Start(@"C:\Cyrelix\Atlas\Update.exe");
				Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void MGIzlez_Click(System.Object sender, System.EventArgs e)
		{
			// EndApp stops the process directly rather than closing forms one by one, so the input
			// language is reset here as well as in FormClosing.
			InputLanguage.CurrentInputLanguage = modProgram.EnglishInput;
			Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
		}
		
		/// <summary>
		/// My.MyProject.Forms hands back one default instance per form type, so choosing an item
		/// again reuses that form instead of creating a second copy.
		/// </summary>
		private void MGSifrarnikVidDelovniParneri_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmVidoviDelPartneri;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGSifrarnikVidGrupiArtikli_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmGrupiArtikli;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGSifrarnikMesta_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmMesta;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGSifrarnikArtikli_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmArtikli;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGSifrarnikDDV_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmTarifi;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGSifrarnikDelovniParneri_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmDelPartneri;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGVnesRoba_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmPriem;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGIzlezRoba_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmIzlezi;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGPregledVnes_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmPregledVlezovi;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		private void MGPregledIzlez_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmPregledIzlezi;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
		
		/// <summary>
		/// Same pattern as the other menu handlers, for the last item of the first top menu.
		/// </summary>
		private void MGLagerLista_Click(System.Object sender, System.EventArgs e)
		{
			var withBlock = Atlas.My.MyProject.Forms.frmLagerLista;
			withBlock.MdiParent = this;
			withBlock.WindowState = FormWindowState.Normal;
			withBlock.StartPosition = FormStartPosition.CenterScreen;
			withBlock.Show();
		}
	}
}
