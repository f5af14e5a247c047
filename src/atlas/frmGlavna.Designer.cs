namespace Atlas
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmGlavna : global::System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Ikonce = new System.Windows.Forms.NotifyIcon(this.components);
            this.MeniGore = new System.Windows.Forms.MenuStrip();
            this.MGNaracki = new System.Windows.Forms.ToolStripMenuItem();
            this.MGVnesRoba = new System.Windows.Forms.ToolStripMenuItem();
            this.MGIzlezRoba = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MGPregledVnes = new System.Windows.Forms.ToolStripMenuItem();
            this.MGPregledIzlez = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MGLagerLista = new System.Windows.Forms.ToolStripMenuItem();
            this.MGSifrarnici = new System.Windows.Forms.ToolStripMenuItem();
            this.MGSifrarnikDelovniParneri = new System.Windows.Forms.ToolStripMenuItem();
            this.MGSifrarnikVidDelovniParneri = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MGSifrarnikArtikli = new System.Windows.Forms.ToolStripMenuItem();
            this.MGSifrarnikVidGrupiArtikli = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MGSifrarnikMesta = new System.Windows.Forms.ToolStripMenuItem();
            this.MGSifrarnikDDV = new System.Windows.Forms.ToolStripMenuItem();
            this.MGPodesuvanja = new System.Windows.Forms.ToolStripMenuItem();
            this.MGProgGeneralii = new System.Windows.Forms.ToolStripMenuItem();
            this.MGKorPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.MGPromeniFirma = new System.Windows.Forms.ToolStripMenuItem();
            this.MGPromeniKorisnik = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.MGPrenos = new System.Windows.Forms.ToolStripMenuItem();
            this.MGBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MGZakluciProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.MGIzlez = new System.Windows.Forms.ToolStripMenuItem();
            this.Vreme = new System.Windows.Forms.Timer(this.components);
            this.MeniDole = new System.Windows.Forms.StatusStrip();
            this.MDVerzija = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.MDKorisnik = new System.Windows.Forms.ToolStripDropDownButton();
            this.KorisnickiPanelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PromenaNaKorisnikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.ZakluciProgramToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.MDVreme = new System.Windows.Forms.ToolStripStatusLabel();
            this.MeniGore.SuspendLayout();
            this.MeniDole.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ikonce
            // 
            this.Ikonce.Text = "NotifyIcon1";
            this.Ikonce.Visible = true;
            // 
            // MeniGore
            // 
            this.MeniGore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MGNaracki,
            this.MGSifrarnici,
            this.MGPodesuvanja,
            this.MGIzlez});
            this.MeniGore.Location = new System.Drawing.Point(0, 0);
            this.MeniGore.Name = "MeniGore";
            this.MeniGore.Size = new System.Drawing.Size(1056, 24);
            this.MeniGore.TabIndex = 4;
            this.MeniGore.Text = "MenuStrip1";
            // 
            // MGNaracki
            // 
            this.MGNaracki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MGVnesRoba,
            this.MGIzlezRoba,
            this.ToolStripSeparator2,
            this.MGPregledVnes,
            this.MGPregledIzlez,
            this.ToolStripSeparator4,
            this.MGLagerLista});
            this.MGNaracki.Name = "MGNaracki";
            this.MGNaracki.Size = new System.Drawing.Size(51, 20);
            this.MGNaracki.Text = "&Атлас";
            // 
            // MGVnesRoba
            // 
            this.MGVnesRoba.Name = "MGVnesRoba";
            this.MGVnesRoba.Size = new System.Drawing.Size(183, 22);
            this.MGVnesRoba.Text = "Влез на роба";
            // 
            // MGIzlezRoba
            // 
            this.MGIzlezRoba.Name = "MGIzlezRoba";
            this.MGIzlezRoba.Size = new System.Drawing.Size(183, 22);
            this.MGIzlezRoba.Text = "Излез на роба";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(180, 6);
            // 
            // MGPregledVnes
            // 
            this.MGPregledVnes.Name = "MGPregledVnes";
            this.MGPregledVnes.Size = new System.Drawing.Size(183, 22);
            this.MGPregledVnes.Text = "Преглед на влезови";
            // 
            // MGPregledIzlez
            // 
            this.MGPregledIzlez.Name = "MGPregledIzlez";
            this.MGPregledIzlez.Size = new System.Drawing.Size(183, 22);
            this.MGPregledIzlez.Text = "Преглед на излези";
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            this.ToolStripSeparator4.Size = new System.Drawing.Size(180, 6);
            // 
            // MGLagerLista
            // 
            this.MGLagerLista.Name = "MGLagerLista";
            this.MGLagerLista.Size = new System.Drawing.Size(183, 22);
            this.MGLagerLista.Text = "Лагер листа";
            // 
            // MGSifrarnici
            // 
            this.MGSifrarnici.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MGSifrarnikDelovniParneri,
            this.MGSifrarnikVidDelovniParneri,
            this.ToolStripSeparator1,
            this.MGSifrarnikArtikli,
            this.MGSifrarnikVidGrupiArtikli,
            this.ToolStripSeparator3,
            this.MGSifrarnikMesta,
            this.MGSifrarnikDDV});
            this.MGSifrarnici.Name = "MGSifrarnici";
            this.MGSifrarnici.Size = new System.Drawing.Size(94, 20);
            this.MGSifrarnici.Text = "&Шифрарници";
            // 
            // MGSifrarnikDelovniParneri
            // 
            this.MGSifrarnikDelovniParneri.Name = "MGSifrarnikDelovniParneri";
            this.MGSifrarnikDelovniParneri.Size = new System.Drawing.Size(218, 22);
            this.MGSifrarnikDelovniParneri.Text = "Деловни партнери";
            // 
            // MGSifrarnikVidDelovniParneri
            // 
            this.MGSifrarnikVidDelovniParneri.Name = "MGSifrarnikVidDelovniParneri";
            this.MGSifrarnikVidDelovniParneri.Size = new System.Drawing.Size(218, 22);
            this.MGSifrarnikVidDelovniParneri.Text = "Видови деловни партнери";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(215, 6);
            // 
            // MGSifrarnikArtikli
            // 
            this.MGSifrarnikArtikli.Name = "MGSifrarnikArtikli";
            this.MGSifrarnikArtikli.Size = new System.Drawing.Size(218, 22);
            this.MGSifrarnikArtikli.Text = "Артикли";
            // 
            // MGSifrarnikVidGrupiArtikli
            // 
            this.MGSifrarnikVidGrupiArtikli.Name = "MGSifrarnikVidGrupiArtikli";
            this.MGSifrarnikVidGrupiArtikli.Size = new System.Drawing.Size(218, 22);
            this.MGSifrarnikVidGrupiArtikli.Text = "Групи артикли";
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(215, 6);
            // 
            // MGSifrarnikMesta
            // 
            this.MGSifrarnikMesta.Name = "MGSifrarnikMesta";
            this.MGSifrarnikMesta.Size = new System.Drawing.Size(218, 22);
            this.MGSifrarnikMesta.Text = "Места";
            // 
            // MGSifrarnikDDV
            // 
            this.MGSifrarnikDDV.Name = "MGSifrarnikDDV";
            this.MGSifrarnikDDV.Size = new System.Drawing.Size(218, 22);
            this.MGSifrarnikDDV.Text = "ДДВ Тарифи";
            // 
            // MGPodesuvanja
            // 
            this.MGPodesuvanja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MGProgGeneralii,
            this.MGKorPanel,
            this.ToolStripSeparator10,
            this.MGPromeniFirma,
            this.MGPromeniKorisnik,
            this.ToolStripSeparator17,
            this.MGPrenos,
            this.MGBackup,
            this.ToolStripSeparator9,
            this.MGZakluciProgram,
            this.ToolStripSeparator22});
            this.MGPodesuvanja.Name = "MGPodesuvanja";
            this.MGPodesuvanja.Size = new System.Drawing.Size(87, 20);
            this.MGPodesuvanja.Text = "П&одесувања";
            // 
            // MGProgGeneralii
            // 
            this.MGProgGeneralii.Name = "MGProgGeneralii";
            this.MGProgGeneralii.Size = new System.Drawing.Size(208, 22);
            this.MGProgGeneralii.Text = "Програмски генералии";
            // 
            // MGKorPanel
            // 
            this.MGKorPanel.Name = "MGKorPanel";
            this.MGKorPanel.Size = new System.Drawing.Size(208, 22);
            this.MGKorPanel.Text = "Кориснички панел";
            // 
            // ToolStripSeparator10
            // 
            this.ToolStripSeparator10.Name = "ToolStripSeparator10";
            this.ToolStripSeparator10.Size = new System.Drawing.Size(205, 6);
            // 
            // MGPromeniFirma
            // 
            this.MGPromeniFirma.Name = "MGPromeniFirma";
            this.MGPromeniFirma.Size = new System.Drawing.Size(208, 22);
            this.MGPromeniFirma.Text = "Промени фирма година";
            // 
            // MGPromeniKorisnik
            // 
            this.MGPromeniKorisnik.Name = "MGPromeniKorisnik";
            this.MGPromeniKorisnik.Size = new System.Drawing.Size(208, 22);
            this.MGPromeniKorisnik.Text = "Промени корисник";
            // 
            // ToolStripSeparator17
            // 
            this.ToolStripSeparator17.Name = "ToolStripSeparator17";
            this.ToolStripSeparator17.Size = new System.Drawing.Size(205, 6);
            // 
            // MGPrenos
            // 
            this.MGPrenos.Name = "MGPrenos";
            this.MGPrenos.Size = new System.Drawing.Size(208, 22);
            this.MGPrenos.Text = "Пренос на податоци";
            // 
            // MGBackup
            // 
            this.MGBackup.Name = "MGBackup";
            this.MGBackup.Size = new System.Drawing.Size(208, 22);
            this.MGBackup.Text = "Заштита на база";
            // 
            // ToolStripSeparator9
            // 
            this.ToolStripSeparator9.Name = "ToolStripSeparator9";
            this.ToolStripSeparator9.Size = new System.Drawing.Size(205, 6);
            // 
            // MGZakluciProgram
            // 
            this.MGZakluciProgram.Name = "MGZakluciProgram";
            this.MGZakluciProgram.Size = new System.Drawing.Size(208, 22);
            this.MGZakluciProgram.Text = "Заклучи програм";
            // 
            // ToolStripSeparator22
            // 
            this.ToolStripSeparator22.Name = "ToolStripSeparator22";
            this.ToolStripSeparator22.Size = new System.Drawing.Size(205, 6);
            // 
            // MGIzlez
            // 
            this.MGIzlez.Name = "MGIzlez";
            this.MGIzlez.Size = new System.Drawing.Size(51, 20);
            this.MGIzlez.Text = "И&злез";
            // 
            // MeniDole
            // 
            this.MeniDole.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MDVerzija,
            this.ToolStripStatusLabel1,
            this.MDKorisnik,
            this.ToolStripDropDownButton3,
            this.MDVreme});
            this.MeniDole.Location = new System.Drawing.Point(0, 569);
            this.MeniDole.Name = "MeniDole";
            this.MeniDole.Size = new System.Drawing.Size(1056, 24);
            this.MeniDole.TabIndex = 5;
            this.MeniDole.Text = "StatusStrip1";
            // 
            // MDVerzija
            // 
            this.MDVerzija.Name = "MDVerzija";
            this.MDVerzija.Size = new System.Drawing.Size(59, 19);
            this.MDVerzija.Text = "MDVerzija";
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.AutoSize = false;
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(636, 19);
            this.ToolStripStatusLabel1.Spring = true;
            // 
            // MDKorisnik
            // 
            this.MDKorisnik.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MDKorisnik.AutoSize = false;
            this.MDKorisnik.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.KorisnickiPanelToolStripMenuItem1,
            this.PromenaNaKorisnikToolStripMenuItem,
            this.ToolStripSeparator16,
            this.ZakluciProgramToolStripMenuItem1});
            this.MDKorisnik.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MDKorisnik.Name = "MDKorisnik";
            this.MDKorisnik.Size = new System.Drawing.Size(138, 22);
            this.MDKorisnik.Text = "Корисник";
            // 
            // KorisnickiPanelToolStripMenuItem1
            // 
            this.KorisnickiPanelToolStripMenuItem1.Name = "KorisnickiPanelToolStripMenuItem1";
            this.KorisnickiPanelToolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.KorisnickiPanelToolStripMenuItem1.Text = "Кориснички панел";
            // 
            // PromenaNaKorisnikToolStripMenuItem
            // 
            this.PromenaNaKorisnikToolStripMenuItem.Name = "PromenaNaKorisnikToolStripMenuItem";
            this.PromenaNaKorisnikToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.PromenaNaKorisnikToolStripMenuItem.Text = "Промена на корисник";
            // 
            // ToolStripSeparator16
            // 
            this.ToolStripSeparator16.Name = "ToolStripSeparator16";
            this.ToolStripSeparator16.Size = new System.Drawing.Size(194, 6);
            // 
            // ZakluciProgramToolStripMenuItem1
            // 
            this.ZakluciProgramToolStripMenuItem1.Name = "ZakluciProgramToolStripMenuItem1";
            this.ZakluciProgramToolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.ZakluciProgramToolStripMenuItem1.Text = "Заклучи програм";
            // 
            // ToolStripDropDownButton3
            // 
            this.ToolStripDropDownButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripDropDownButton3.Name = "ToolStripDropDownButton3";
            this.ToolStripDropDownButton3.Size = new System.Drawing.Size(88, 22);
            this.ToolStripDropDownButton3.Text = "Подесувања";
            // 
            // MDVreme
            // 
            this.MDVreme.Name = "MDVreme";
            this.MDVreme.Size = new System.Drawing.Size(120, 19);
            this.MDVreme.Text = "ToolStripStatusLabel2";
            this.MDVreme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmGlavna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1056, 593);
            this.Controls.Add(this.MeniGore);
            this.Controls.Add(this.MeniDole);
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmGlavna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CYRELIX - Програм за Северна Трговија";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MeniGore.ResumeLayout(false);
            this.MeniGore.PerformLayout();
            this.MeniDole.ResumeLayout(false);
            this.MeniDole.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.NotifyIcon _Ikonce;

        internal virtual System.Windows.Forms.NotifyIcon Ikonce
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Ikonce;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Ikonce = value;
            }
        }
        private System.Windows.Forms.MenuStrip _MeniGore;

        internal virtual System.Windows.Forms.MenuStrip MeniGore
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MeniGore;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MeniGore = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGNaracki;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGNaracki
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGNaracki;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGNaracki = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGVnesRoba;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGVnesRoba
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGVnesRoba;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGVnesRoba_Click;
                if (this._MGVnesRoba != null)
                {
                    this._MGVnesRoba.Click -= eventHandler;
                }
                this._MGVnesRoba = value;
                if (this._MGVnesRoba != null)
                {
                    this._MGVnesRoba.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGPregledVnes;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGPregledVnes
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGPregledVnes;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGPregledVnes_Click;
                if (this._MGPregledVnes != null)
                {
                    this._MGPregledVnes.Click -= eventHandler;
                }
                this._MGPregledVnes = value;
                if (this._MGPregledVnes != null)
                {
                    this._MGPregledVnes.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator2 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGSifrarnici;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGSifrarnici
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGSifrarnici;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGSifrarnici = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGSifrarnikDelovniParneri;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGSifrarnikDelovniParneri
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGSifrarnikDelovniParneri;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGSifrarnikDelovniParneri_Click;
                if (this._MGSifrarnikDelovniParneri != null)
                {
                    this._MGSifrarnikDelovniParneri.Click -= eventHandler;
                }
                this._MGSifrarnikDelovniParneri = value;
                if (this._MGSifrarnikDelovniParneri != null)
                {
                    this._MGSifrarnikDelovniParneri.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGSifrarnikVidDelovniParneri;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGSifrarnikVidDelovniParneri
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGSifrarnikVidDelovniParneri;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGSifrarnikVidDelovniParneri_Click;
                if (this._MGSifrarnikVidDelovniParneri != null)
                {
                    this._MGSifrarnikVidDelovniParneri.Click -= eventHandler;
                }
                this._MGSifrarnikVidDelovniParneri = value;
                if (this._MGSifrarnikVidDelovniParneri != null)
                {
                    this._MGSifrarnikVidDelovniParneri.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGSifrarnikArtikli;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGSifrarnikArtikli
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGSifrarnikArtikli;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGSifrarnikArtikli_Click;
                if (this._MGSifrarnikArtikli != null)
                {
                    this._MGSifrarnikArtikli.Click -= eventHandler;
                }
                this._MGSifrarnikArtikli = value;
                if (this._MGSifrarnikArtikli != null)
                {
                    this._MGSifrarnikArtikli.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGSifrarnikVidGrupiArtikli;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGSifrarnikVidGrupiArtikli
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGSifrarnikVidGrupiArtikli;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGSifrarnikVidGrupiArtikli_Click;
                if (this._MGSifrarnikVidGrupiArtikli != null)
                {
                    this._MGSifrarnikVidGrupiArtikli.Click -= eventHandler;
                }
                this._MGSifrarnikVidGrupiArtikli = value;
                if (this._MGSifrarnikVidGrupiArtikli != null)
                {
                    this._MGSifrarnikVidGrupiArtikli.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGPodesuvanja;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGPodesuvanja
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGPodesuvanja;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGPodesuvanja = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGProgGeneralii;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGProgGeneralii
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGProgGeneralii;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGProgGeneralii = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGKorPanel;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGKorPanel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGKorPanel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGKorPanel = value;
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator10;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator10
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator10;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator10 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGPromeniFirma;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGPromeniFirma
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGPromeniFirma;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGPromeniFirma = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGPromeniKorisnik;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGPromeniKorisnik
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGPromeniKorisnik;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGPromeniKorisnik = value;
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator17;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator17
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator17;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator17 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGPrenos;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGPrenos
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGPrenos;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGPrenos = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGBackup;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGBackup
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGBackup;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGBackup = value;
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator9;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator9
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator9;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator9 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGZakluciProgram;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGZakluciProgram
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGZakluciProgram;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MGZakluciProgram = value;
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator22;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator22
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator22;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator22 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGIzlez;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGIzlez
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGIzlez;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGIzlez_Click;
                if (this._MGIzlez != null)
                {
                    this._MGIzlez.Click -= eventHandler;
                }
                this._MGIzlez = value;
                if (this._MGIzlez != null)
                {
                    this._MGIzlez.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.Timer _Vreme;

        internal virtual System.Windows.Forms.Timer Vreme
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Vreme;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.Vreme_Tick;
                if (this._Vreme != null)
                {
                    this._Vreme.Tick -= eventHandler;
                }
                this._Vreme = value;
                if (this._Vreme != null)
                {
                    this._Vreme.Tick += eventHandler;
                }
            }
        }
        private System.Windows.Forms.StatusStrip _MeniDole;

        internal virtual System.Windows.Forms.StatusStrip MeniDole
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MeniDole;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MeniDole = value;
            }
        }
        private System.Windows.Forms.ToolStripStatusLabel _MDVerzija;

        internal virtual System.Windows.Forms.ToolStripStatusLabel MDVerzija
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MDVerzija;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MDVerzija = value;
            }
        }
        private System.Windows.Forms.ToolStripStatusLabel _ToolStripStatusLabel1;

        internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripStatusLabel1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripStatusLabel1 = value;
            }
        }
        private System.Windows.Forms.ToolStripDropDownButton _MDKorisnik;

        internal virtual System.Windows.Forms.ToolStripDropDownButton MDKorisnik
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MDKorisnik;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MDKorisnik = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _KorisnickiPanelToolStripMenuItem1;

        internal virtual System.Windows.Forms.ToolStripMenuItem KorisnickiPanelToolStripMenuItem1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._KorisnickiPanelToolStripMenuItem1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._KorisnickiPanelToolStripMenuItem1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _PromenaNaKorisnikToolStripMenuItem;

        internal virtual System.Windows.Forms.ToolStripMenuItem PromenaNaKorisnikToolStripMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._PromenaNaKorisnikToolStripMenuItem;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._PromenaNaKorisnikToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator16;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator16
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator16;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator16 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ZakluciProgramToolStripMenuItem1;

        internal virtual System.Windows.Forms.ToolStripMenuItem ZakluciProgramToolStripMenuItem1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ZakluciProgramToolStripMenuItem1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ZakluciProgramToolStripMenuItem1 = value;
            }
        }
        private System.Windows.Forms.ToolStripDropDownButton _ToolStripDropDownButton3;

        internal virtual System.Windows.Forms.ToolStripDropDownButton ToolStripDropDownButton3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripDropDownButton3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripDropDownButton3 = value;
            }
        }
        private System.Windows.Forms.ToolStripStatusLabel _MDVreme;

        internal virtual System.Windows.Forms.ToolStripStatusLabel MDVreme
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MDVreme;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MDVreme = value;
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator3;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator3 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGSifrarnikMesta;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGSifrarnikMesta
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGSifrarnikMesta;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGSifrarnikMesta_Click;
                if (this._MGSifrarnikMesta != null)
                {
                    this._MGSifrarnikMesta.Click -= eventHandler;
                }
                this._MGSifrarnikMesta = value;
                if (this._MGSifrarnikMesta != null)
                {
                    this._MGSifrarnikMesta.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGSifrarnikDDV;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGSifrarnikDDV
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGSifrarnikDDV;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGSifrarnikDDV_Click;
                if (this._MGSifrarnikDDV != null)
                {
                    this._MGSifrarnikDDV.Click -= eventHandler;
                }
                this._MGSifrarnikDDV = value;
                if (this._MGSifrarnikDDV != null)
                {
                    this._MGSifrarnikDDV.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGIzlezRoba;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGIzlezRoba
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGIzlezRoba;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGIzlezRoba_Click;
                if (this._MGIzlezRoba != null)
                {
                    this._MGIzlezRoba.Click -= eventHandler;
                }
                this._MGIzlezRoba = value;
                if (this._MGIzlezRoba != null)
                {
                    this._MGIzlezRoba.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGPregledIzlez;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGPregledIzlez
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGPregledIzlez;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGPregledIzlez_Click;
                if (this._MGPregledIzlez != null)
                {
                    this._MGPregledIzlez.Click -= eventHandler;
                }
                this._MGPregledIzlez = value;
                if (this._MGPregledIzlez != null)
                {
                    this._MGPregledIzlez.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator4;

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ToolStripSeparator4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripSeparator4 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MGLagerLista;

        internal virtual System.Windows.Forms.ToolStripMenuItem MGLagerLista
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._MGLagerLista;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = this.MGLagerLista_Click;
                if (this._MGLagerLista != null)
                {
                    this._MGLagerLista.Click -= eventHandler;
                }
                this._MGLagerLista = value;
                if (this._MGLagerLista != null)
                {
                    this._MGLagerLista.Click += eventHandler;
                }
            }
        }
    }
}
