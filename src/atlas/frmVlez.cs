/*
 * Shows a login dialog that checks a user ID and password against the database and then hands
 * control to the main window frmGlavna. On load it disables three frmGlavna menu groups and
 * refills the ID from saved settings, and Enter moves through the fields. btnVlez_Click rejects
 * empty input; otherwise Vlez calls the Login stored procedure, copies the user's record into
 * modProgram, saves the remember-ID choice, re-enables menus and opens frmIzborGodina or
 * frmPromeniLozinka before closing itself. Izlez ends the whole application, and hovering Label1
 * briefly reveals the password.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Atlas
{
	/// <summary>
	/// A fixed-size login form with no control box, so the two buttons are the only ways out.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmVlez : Form
	{
		/// <summary>
		/// Disposes the designer's component container before the base form, and the finally
		/// ensures the base cleanup runs even if that throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Builds and lays out the eight controls; assigning each property here also runs its
		/// setter, which is where the event handlers get attached.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
    this.Label1 = new System.Windows.Forms.Label();
    this.cbPamtiKorisnik = new System.Windows.Forms.CheckBox();
    this.btnIzlez = new System.Windows.Forms.Button();
    this.btnVlez = new System.Windows.Forms.Button();
    this.txtKorisnikLozinka = new System.Windows.Forms.TextBox();
    this.txtKorisnikID = new System.Windows.Forms.TextBox();
    this.lblLozinka = new System.Windows.Forms.Label();
    this.lblId = new System.Windows.Forms.Label();
    this.SuspendLayout();
    this.Label1.AutoSize = true;
    this.Label1.Location = new System.Drawing.Point(266, 43);
    this.Label1.Name = "Label1";
    this.Label1.Size = new System.Drawing.Size(15, 13);
    this.Label1.TabIndex = 20;
    this.Label1.Text = "O";
    this.cbPamtiKorisnik.AutoSize = true;
    this.cbPamtiKorisnik.Location = new System.Drawing.Point(98, 65);
    this.cbPamtiKorisnik.Name = "cbPamtiKorisnik";
    this.cbPamtiKorisnik.Size = new System.Drawing.Size(121, 17);
    this.cbPamtiKorisnik.TabIndex = 17;
    this.cbPamtiKorisnik.Text = "З&апамти корисник";
    this.cbPamtiKorisnik.UseVisualStyleBackColor = true;
    this.btnIzlez.Image = global::Atlas.My.Resources.Resources.Izlezi_sredno;
    this.btnIzlez.Location = new System.Drawing.Point(154, 89);
    this.btnIzlez.Name = "btnIzlez";
    this.btnIzlez.Size = new System.Drawing.Size(147, 49);
    this.btnIzlez.TabIndex = 19;
    this.btnIzlez.TabStop = false;
    this.btnIzlez.Text = "И&злез";
    this.btnIzlez.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.btnIzlez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    this.btnIzlez.UseVisualStyleBackColor = true;
    this.btnVlez.Image = global::Atlas.My.Resources.Resources.ok_sredno;
    this.btnVlez.Location = new System.Drawing.Point(6, 89);
    this.btnVlez.Name = "btnVlez";
    this.btnVlez.Size = new System.Drawing.Size(147, 49);
    this.btnVlez.TabIndex = 18;
    this.btnVlez.Text = "&Влез";
    this.btnVlez.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.btnVlez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    this.btnVlez.UseVisualStyleBackColor = true;
    this.txtKorisnikLozinka.Location = new System.Drawing.Point(98, 39);
    this.txtKorisnikLozinka.Name = "txtKorisnikLozinka";
    this.txtKorisnikLozinka.Size = new System.Drawing.Size(164, 20);
    this.txtKorisnikLozinka.TabIndex = 15;
    this.txtKorisnikLozinka.UseSystemPasswordChar = true;
    this.txtKorisnikID.Location = new System.Drawing.Point(98, 12);
    this.txtKorisnikID.Name = "txtKorisnikID";
    this.txtKorisnikID.Size = new System.Drawing.Size(164, 20);
    this.txtKorisnikID.TabIndex = 13;
    this.lblLozinka.Location = new System.Drawing.Point(6, 39);
    this.lblLozinka.Name = "lblLozinka";
    this.lblLozinka.Size = new System.Drawing.Size(86, 20);
    this.lblLozinka.TabIndex = 16;
    this.lblLozinka.Text = "лозинка";
    this.lblLozinka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.lblId.Location = new System.Drawing.Point(7, 12);
    this.lblId.Name = "lblId";
    this.lblId.Size = new System.Drawing.Size(86, 20);
    this.lblId.TabIndex = 14;
    this.lblId.Text = "Корисник ID";
    this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(306, 139);
    this.ControlBox = false;
    this.Controls.Add(this.Label1);
    this.Controls.Add(this.cbPamtiKorisnik);
    this.Controls.Add(this.btnIzlez);
    this.Controls.Add(this.btnVlez);
    this.Controls.Add(this.txtKorisnikLozinka);
    this.Controls.Add(this.txtKorisnikID);
    this.Controls.Add(this.lblLozinka);
    this.Controls.Add(this.lblId);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.KeyPreview = true;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "frmVlez";
    this.ShowIcon = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "Влез во програмот";
    this.ResumeLayout(false);
    this.PerformLayout();
}
		/// <summary>
		/// The setter moves the hover and leave handlers from the old label to the new one, so the
		/// password reveal follows whichever instance is assigned and the old one stops firing.
		/// </summary>
		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = Label1_MouseHover;
				EventHandler eventHandler2 = Label1_MouseLeave;
				Label label = _Label1;
				if (label != null)
				{
					label.MouseHover -= eventHandler;
					label.MouseLeave -= eventHandler2;
				}
				_Label1 = value;
				label = _Label1;
				if (label != null)
				{
					label.MouseHover += eventHandler;
					label.MouseLeave += eventHandler2;
				}
			}
		}

		internal virtual System.Windows.Forms.CheckBox cbPamtiKorisnik {
			get { return _cbPamtiKorisnik; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_cbPamtiKorisnik = value;
			}
		}

		/// <summary>
		/// Rewires btnIzlez_Click to each newly assigned button; btnVlez below follows the same
		/// detach-then-attach pattern.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnIzlez {
			get { return _btnIzlez; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btnIzlez_Click;
				Button button = _btnIzlez;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btnIzlez = value;
				button = _btnIzlez;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnVlez {
			get { return _btnVlez; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btnVlez_Click;
				Button button = _btnVlez;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btnVlez = value;
				button = _btnVlez;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.TextBox txtKorisnikLozinka {
			get { return _txtKorisnikLozinka; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtKorisnikLozinka = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox txtKorisnikID {
			get { return _txtKorisnikID; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtKorisnikID = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblLozinka {
			get { return _lblLozinka; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblLozinka = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblId {
			get { return _lblId; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblId = value;
			}
		}
		/// <summary>
		/// Stays null unless something adds components, which is why Dispose checks it.
		/// </summary>
		private IContainer components;
		[AccessedThroughProperty("Label1")]
		private System.Windows.Forms.Label _Label1;
		[AccessedThroughProperty("cbPamtiKorisnik")]
		private System.Windows.Forms.CheckBox _cbPamtiKorisnik;
		[AccessedThroughProperty("btnIzlez")]
		private System.Windows.Forms.Button _btnIzlez;
		[AccessedThroughProperty("btnVlez")]
		private System.Windows.Forms.Button _btnVlez;
		[AccessedThroughProperty("txtKorisnikLozinka")]
		private System.Windows.Forms.TextBox _txtKorisnikLozinka;
		[AccessedThroughProperty("txtKorisnikID")]
		private System.Windows.Forms.TextBox _txtKorisnikID;
		[AccessedThroughProperty("lblLozinka")]
		private System.Windows.Forms.Label _lblLozinka;
		[AccessedThroughProperty("lblId")]
		private System.Windows.Forms.Label _lblId;
		/// <summary>
		/// Holds the saved PamtiID flag read in frmVlez_Load.
		/// </summary>
		private bool PamtiKor = false;

		/// <summary>
		/// Handlers are attached before InitializeComponent; KeyPreview set there lets the form see
		/// keys before the focused control.
		/// </summary>
		public frmVlez()
		{
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVlez_KeyDown);
      this.Load += new System.EventHandler(this.frmVlez_Load);
      this.InitializeComponent();
		}

		private void frmVlez_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			// Enter moves to the next control in tab order, forward, skipping non-tab-stops and
			// wrapping; btnIzlez has TabStop off so Enter never lands on it.
			if (eventArgs.KeyCode == (System.Windows.Forms.Keys.Return)) {
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
		}

		/// <summary>
		/// Runs once when the form loads, before the user can type.
		/// </summary>
		private void frmVlez_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			var frm = Atlas.My.MyProject.Forms.frmGlavna;

			// These menu groups stay disabled until a successful login in Vlez re-enables parts of
			// the menu.
			frm.MGNaracki.Enabled = false;
			frm.MGSifrarnici.Enabled = false;
			frm.MGPodesuvanja.Enabled = false;
			// When the ID was remembered, the box is ticked and the stored ID is filled in so only
			// the password needs typing.
			PamtiKor = Atlas.My.MySettingsProperty.Settings.PamtiID;
			if (PamtiKor) {
				cbPamtiKorisnik.Checked = PamtiKor;
				txtKorisnikID.Text = Atlas.My.MySettingsProperty.Settings.ZapamtenoID;
				txtKorisnikLozinka.Focus();
			} else {
				txtKorisnikID.Focus();
			}
			txtKorisnikLozinka.Focus();
		}

		/// <summary>
		/// Showing the real characters only while the pointer is over Label1; MouseLeave turns
		/// masking back on.
		/// </summary>
		private void Label1_MouseHover(System.Object eventSender, System.EventArgs eventArgs)
		{
			txtKorisnikLozinka.UseSystemPasswordChar = false;
		}

		private void Label1_MouseLeave(System.Object eventSender, System.EventArgs eventArgs)
		{
			txtKorisnikLozinka.UseSystemPasswordChar = true;
		}

		private void btnVlez_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Both fields must be non-empty, and CompareString treats null as empty; the
			// non-short-circuit & evaluates both tests either way.
			if (Operators.CompareString(txtKorisnikID.Text, "", false) != 0 & Operators.CompareString(txtKorisnikLozinka.Text, "", false) != 0) {
				Vlez();
			} else {
				// On missing input both fields are cleared and the user starts again at the ID.
				txtKorisnikID.Text = "";
				txtKorisnikLozinka.Text = "";
				txtKorisnikID.Focus();
			}
		}

		private void btnIzlez_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Izlez();
		}

		/// <summary>
		/// Hides frmGlavna's Ikonce first, then ProjectData.EndApp ends the application rather than
		/// just this form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void Izlez()
		{
			Atlas.My.MyProject.Forms.frmGlavna.Ikonce.Visible = false;
			ProjectData.EndApp();
		}

		/// <summary>
		/// Authenticates, loads the user profile into shared modProgram fields, persists the
		/// remember choice and opens the next form.
		/// </summary>
		private void Vlez()
		{
			var Konekcija = new SqlConnection();
			var Naredba = new SqlCommand();
			Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna + "";
			Konekcija.Close();
			Naredba.Connection = Konekcija;
			// The Login procedure receives the typed ID and password as parameters; any returned
			// row counts as a successful login.
			var command = new SqlCommand("Login", Konekcija);
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.AddWithValue("@username", this.txtKorisnikID.Text);
			command.Parameters.AddWithValue("@password", this.txtKorisnikLozinka.Text);

			Konekcija.Open();
			if (command.ExecuteReader().HasRows) {
				var myConnection1 = new SqlConnection();
				var Naredba1 = new SqlCommand();
				myConnection1.ConnectionString = modKonekcija.KonekcijaGlavna + "";
				SqlDataReader RST;
				// Fetches the profile by user name; columns are read by position 0 to 6, so the
				// select order must match the assignments below.
				string sql1 = "SELECT korKluc, korUser, korIme, korPrezime, korEmail, korLog, korTipKorisnik FROM dKorisnici WHERE korUser = @korUser";
				Naredba1.CommandText = sql1;
				Naredba1.Connection = myConnection1;
				myConnection1.Open();
				SqlCommand commando = new SqlCommand(sql1, myConnection1);
				commando.Parameters.AddWithValue("@korUser", this.txtKorisnikID.Text);
				RST = commando.ExecuteReader();
				if (RST.HasRows == true) {
					// If several rows match, the last one read wins; if none match, the modProgram
					// fields keep their earlier values.
					while (RST.Read()) {
						modProgram.KorisnikID = Conversions.ToInteger(RST.GetValue(0));
						modProgram.KorisnikUser = Conversions.ToString(RST.GetValue(1));
						modProgram.KorisnikIme = Conversions.ToString(RST.GetValue(2));
						modProgram.KorisnikPrezime = Conversions.ToString(RST.GetValue(3));
						modProgram.KorisnikEmail = Conversions.ToString(RST.GetValue(4));
						modProgram.KorisnikLog = Conversions.ToString(RST.GetValue(5));
						modProgram.KorisnikTip = Conversions.ToInteger(RST.GetValue(6));
					}
				}
				myConnection1.Close();

				// Captured before the form closes so the branch below can still test it.
				string currentLozinka = this.txtKorisnikLozinka.Text;

				// Saving runs in both branches, so unticking the box clears a previously stored
				// ID.
				if (cbPamtiKorisnik.Checked == true) {
					Atlas.My.MySettingsProperty.Settings.ZapamtenoID = this.txtKorisnikID.Text;
					Atlas.My.MySettingsProperty.Settings.PamtiID = true;
					Atlas.My.MySettingsProperty.Settings.Save();
				} else {
					Atlas.My.MySettingsProperty.Settings.ZapamtenoID = "";
					Atlas.My.MySettingsProperty.Settings.PamtiID = false;
					Atlas.My.MySettingsProperty.Settings.Save();
				}
				// Only MeniGore and MeniDole are enabled here; MGPodesuvanja is enabled later and
				// only on the frmIzborGodina path.
				Atlas.My.MyProject.Forms.frmGlavna.MeniGore.Enabled = true;
				Atlas.My.MyProject.Forms.frmGlavna.MeniDole.Enabled = true;
				// A password other than the literal "1234" opens frmIzborGodina and shows the
				// user's full name; exactly "1234" opens frmPromeniLozinka instead.
				if (Operators.CompareString(currentLozinka, "1234", false) != 0) {
					frmIzborGodina frm = Atlas.My.MyProject.Forms.frmIzborGodina;
					frm.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
					frm.WindowState = FormWindowState.Normal;
					frm.StartPosition = FormStartPosition.CenterScreen;
					frm.Show();
					var frmGlavna1 = Atlas.My.MyProject.Forms.frmGlavna;
					frmGlavna1.MGPodesuvanja.Enabled = true;
					frmGlavna1.MDKorisnik.Text = modProgram.KorisnikIme + " " + modProgram.KorisnikPrezime;
					Close();
				} else {
					frmPromeniLozinka frm = Atlas.My.MyProject.Forms.frmPromeniLozinka;
					frm.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
					frm.WindowState = FormWindowState.Normal;
					frm.StartPosition = FormStartPosition.CenterScreen;
					frm.Show();
					Close();
				}
			} else {
				// A failed login keeps the typed text and returns focus to the ID box.
				Interaction.MsgBox("Погрешни корисничко ID или лозинка", MsgBoxStyle.Information, "Zenvinor");
				txtKorisnikID.Focus();
			}
		}
	}
}
