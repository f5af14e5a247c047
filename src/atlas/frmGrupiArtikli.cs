/*
 * Lists product groups from dGrupiArtikli in a grid that can be filtered by status or by search
 * text, and shows the selected group's full row in the fields beside it. The filter combo and
 * search box rebind the grid through PopolniTabela or BarajPodatok, and each change of the current
 * row pulls that row from the database again through PopolniPolinja. NovVnes and Otkazi hold a
 * two-state mode shared by btnNov, btnPromeni and btnIzlezi. In new-entry mode the grid is locked,
 * the buttons are relabelled, and a next key is suggested, first by MaxSifra and then, once a
 * parent group is picked in cmbPodrupi, by MaxSifraPodSpremi followed by MaxSifraPodNajdi.
 * Printing reuses the query, table name and report name that PopolniTabela last stored.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Atlas {
    /// <summary>
    /// Form for listing, adding, editing, deleting and printing product groups kept in
    /// dGrupiArtikli. Each group has a key, a name, a key range for subgroups, a colour, and
    /// subgroup and passive flags.
    /// </summary>
    public class frmGrupiArtikli: System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These controls are built and placed in InitializeComponent, which also attaches every
        /// control event handler. The form's own Load and KeyDown handlers are attached in the
        /// constructor.
        /// </summary>
        internal SplitContainer SplitContainer1;
        internal SplitContainer SplitContainer2;
        internal BindingNavigator bnGrid;
        internal ToolStripLabel BindingNavigatorCountItem;
        internal ToolStripButton BindingNavigatorMoveFirstItem;
        internal ToolStripButton BindingNavigatorMovePreviousItem;
        internal ToolStripSeparator BindingNavigatorSeparator;
        internal ToolStripTextBox bnGridPositionItem;
        internal ToolStripSeparator BindingNavigatorSeparator1;
        internal ToolStripButton BindingNavigatorMoveNextItem;
        internal ToolStripButton BindingNavigatorMoveLastItem;
        internal ToolStripSeparator BindingNavigatorSeparator2;
        internal TextBox txtBaraj;
        internal ComboBox cmbBaraj;
        internal CheckBox cbPasiven;
        internal GroupBox GroupBox1;
        internal TextBox txtKluc;
        internal Label Label2;
        internal TextBox txtIme;
        internal Label Label1;
        internal Button btnIzlezi;
        internal Button btnBrisi;
        internal Button btnPecati;
        internal Button btnPromeni;
        internal Button btnNov;
        internal Label Label3;
        internal Button btnBoja;
        internal CheckBox cbPodgrupa;
        internal Label Label5;
        internal Label Label4;
        internal TextBox txtGrpDo;
        internal TextBox txtGrpOd;
        internal Label lblPod;
        internal ComboBox cmbPodrupi;
        internal DataGridView gridBaza;

        // Field declarations
        private string TipStatus;
        private string Boja;
        /// <summary>
        /// Is 1 between btnNov_Click and a successful insert or a cancel, and 0 otherwise.
        /// btnPromeni_Click branches on it.
        /// </summary>
        private int NovVnes;
        /// <summary>
        /// Always set together with NovVnes. Only btnIzlezi_Click reads it, to choose between
        /// cancelling and closing.
        /// </summary>
        private int Otkazi;
        /// <summary>
        /// Navigator position saved across the grid reload in btnPromeni_Click.
        /// </summary>
        private int PromenaZa;
        private bool Dopolnitelni;
        /// <summary>
        /// Copies of cbPodgrupa and cbPasiven taken just before an insert or update and sent as
        /// text.
        /// </summary>
        private bool Podgrupa;
        private bool Pasiven;
        /// <summary>
        /// PrintSQL, Report and Tabela are set only in PopolniTabela and read only by Pecati. Load
        /// calls PopolniTabela, so they are filled before the print button can be used.
        /// </summary>
        private string PrintSQL;
        private string Report;
        private string Tabela;
        /// <summary>
        /// Inclusive key range of the parent chosen in cmbPodrupi, loaded by MaxSifraPodSpremi.
        /// They keep their old values when that query fails or finds no row.
        /// </summary>
        private int PodOd;
        private int PodDo;

        /// <summary>
        /// The mode flags start at 0, which means browsing with "Излези" closing the form.
        /// </summary>
        public frmGrupiArtikli() {
            // Control handlers are wired inside InitializeComponent. Only the form-level Load and
            // KeyDown handlers are attached here.
            Load += frmGrupiArtikli_Load;
            KeyDown += frmGrupiArtikli_KeyDown;
            NovVnes = 0;
            Otkazi = 0;
            PromenaZa = 0;
            InitializeComponent();
        }

        /// <summary>
        /// base.Dispose sits in finally, so it still runs if disposing the components container
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// SplitContainer1 keeps the button column in its fixed right panel. SplitContainer2 keeps
        /// the filter combo, search box, grid and navigator in its fixed left panel and the edit
        /// group box in its right panel. The cmbBaraj items are added in the order "Сите",
        /// "Активни", "Пасивни", which gives indexes 0, 1 and 2 as read by Status.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGrupiArtikli));
            SplitContainer1 = new SplitContainer();
            SplitContainer2 = new SplitContainer();
            gridBaza = new DataGridView();
            bnGrid = new BindingNavigator(components);
            BindingNavigatorCountItem = new ToolStripLabel();
            BindingNavigatorMoveFirstItem = new ToolStripButton();
            BindingNavigatorMovePreviousItem = new ToolStripButton();
            BindingNavigatorSeparator = new ToolStripSeparator();
            bnGridPositionItem = new ToolStripTextBox();
            BindingNavigatorSeparator1 = new ToolStripSeparator();
            BindingNavigatorMoveNextItem = new ToolStripButton();
            BindingNavigatorMoveLastItem = new ToolStripButton();
            BindingNavigatorSeparator2 = new ToolStripSeparator();
            txtBaraj = new TextBox();
            cmbBaraj = new ComboBox();
            cbPasiven = new CheckBox();
            GroupBox1 = new GroupBox();
            lblPod = new Label();
            cmbPodrupi = new ComboBox();
            cbPodgrupa = new CheckBox();
            Label5 = new Label();
            Label4 = new Label();
            txtGrpDo = new TextBox();
            txtGrpOd = new TextBox();
            Label3 = new Label();
            btnBoja = new Button();
            txtKluc = new TextBox();
            Label2 = new Label();
            txtIme = new TextBox();
            Label1 = new Label();
            btnIzlezi = new Button();
            btnBrisi = new Button();
            btnPecati = new Button();
            btnPromeni = new Button();
            btnNov = new Button();

            gridBaza.SelectionChanged += gridBaza_SelectionChanged;
            txtBaraj.TextChanged += txtBaraj_TextChanged;
            cmbBaraj.SelectedIndexChanged += cmbBaraj_SelectedIndexChanged;
            cmbPodrupi.KeyDown += cmbPodrupi_KeyDown;
            cmbPodrupi.SelectedIndexChanged += cmbPodrupi_SelectedIndexChanged;
            cbPodgrupa.CheckedChanged += cbPodgrupa_CheckedChanged;
            btnBoja.Click += btnBoja_Click;
            btnIzlezi.Click += btnIzlezi_Click;
            btnBrisi.Click += btnBrisi_Click;
            btnPecati.Click += btnPecati_Click;
            btnPromeni.Click += btnPromeni_Click;
            btnNov.Click += btnNov_Click;

            ((System.ComponentModel.ISupportInitialize)SplitContainer1).BeginInit();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SplitContainer2).BeginInit();
            SplitContainer2.Panel1.SuspendLayout();
            SplitContainer2.Panel2.SuspendLayout();
            SplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridBaza).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bnGrid).BeginInit();
            bnGrid.SuspendLayout();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            //
            // SplitContainer1
            //
            SplitContainer1.Dock = DockStyle.Fill;
            SplitContainer1.FixedPanel = FixedPanel.Panel2;
            SplitContainer1.IsSplitterFixed = true;
            SplitContainer1.Location = new Point(0, 0);
            SplitContainer1.Name = "SplitContainer1";
            SplitContainer1.Panel1.Controls.Add(SplitContainer2);
            SplitContainer1.Panel2.Controls.Add(btnIzlezi);
            SplitContainer1.Panel2.Controls.Add(btnBrisi);
            SplitContainer1.Panel2.Controls.Add(btnPecati);
            SplitContainer1.Panel2.Controls.Add(btnPromeni);
            SplitContainer1.Panel2.Controls.Add(btnNov);
            SplitContainer1.Size = new Size(784, 461);
            SplitContainer1.SplitterDistance = 695;
            SplitContainer1.TabIndex = 0;
            //
            // SplitContainer2
            //
            SplitContainer2.Dock = DockStyle.Fill;
            SplitContainer2.FixedPanel = FixedPanel.Panel1;
            SplitContainer2.IsSplitterFixed = true;
            SplitContainer2.Location = new Point(0, 0);
            SplitContainer2.Name = "SplitContainer2";
            SplitContainer2.Panel1.Controls.Add(gridBaza);
            SplitContainer2.Panel1.Controls.Add(bnGrid);
            SplitContainer2.Panel1.Controls.Add(txtBaraj);
            SplitContainer2.Panel1.Controls.Add(cmbBaraj);
            SplitContainer2.Panel2.Controls.Add(cbPasiven);
            SplitContainer2.Panel2.Controls.Add(GroupBox1);
            SplitContainer2.Size = new Size(695, 461);
            SplitContainer2.SplitterDistance = 285;
            SplitContainer2.TabIndex = 0;
            //
            // gridBaza
            //
            gridBaza.AllowUserToAddRows = false;
            gridBaza.AllowUserToDeleteRows = false;
            gridBaza.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gridBaza.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridBaza.Location = new Point(3, 48);
            gridBaza.Name = "gridBaza";
            gridBaza.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridBaza.Size = new Size(276, 385);
            gridBaza.TabIndex = 8;
            //
            // bnGrid
            //
            bnGrid.AddNewItem = null;
            bnGrid.CountItem = BindingNavigatorCountItem;
            bnGrid.DeleteItem = null;
            bnGrid.Dock = DockStyle.Bottom;
            bnGrid.Items.AddRange(new ToolStripItem[] {
                BindingNavigatorMoveFirstItem,
                BindingNavigatorMovePreviousItem,
                BindingNavigatorSeparator,
                bnGridPositionItem,
                BindingNavigatorCountItem,
                BindingNavigatorSeparator1,
                BindingNavigatorMoveNextItem,
                BindingNavigatorMoveLastItem,
                BindingNavigatorSeparator2});
            bnGrid.Location = new Point(0, 436);
            bnGrid.MoveFirstItem = BindingNavigatorMoveFirstItem;
            bnGrid.MoveLastItem = BindingNavigatorMoveLastItem;
            bnGrid.MoveNextItem = BindingNavigatorMoveNextItem;
            bnGrid.MovePreviousItem = BindingNavigatorMovePreviousItem;
            bnGrid.Name = "bnGrid";
            bnGrid.PositionItem = bnGridPositionItem;
            bnGrid.Size = new Size(285, 25);
            bnGrid.TabIndex = 7;
            bnGrid.Text = "BindingNavigator1";
            //
            // BindingNavigatorCountItem
            //
            BindingNavigatorCountItem.Name = "BindingNavigatorCountItem";
            BindingNavigatorCountItem.Size = new Size(35, 22);
            BindingNavigatorCountItem.Text = "of {0}";
            BindingNavigatorCountItem.ToolTipText = "Total number of items";
            //
            // BindingNavigatorMoveFirstItem
            //
            BindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("BindingNavigatorMoveFirstItem.Image");
            BindingNavigatorMoveFirstItem.Name = "BindingNavigatorMoveFirstItem";
            BindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            BindingNavigatorMoveFirstItem.Text = "Move first";
            //
            // BindingNavigatorMovePreviousItem
            //
            BindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("BindingNavigatorMovePreviousItem.Image");
            BindingNavigatorMovePreviousItem.Name = "BindingNavigatorMovePreviousItem";
            BindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            BindingNavigatorMovePreviousItem.Text = "Move previous";
            //
            // BindingNavigatorSeparator
            //
            BindingNavigatorSeparator.Name = "BindingNavigatorSeparator";
            BindingNavigatorSeparator.Size = new Size(6, 25);
            //
            // bnGridPositionItem
            //
            bnGridPositionItem.AccessibleName = "Position";
            bnGridPositionItem.AutoSize = false;
            bnGridPositionItem.Name = "bnGridPositionItem";
            bnGridPositionItem.Size = new Size(50, 23);
            bnGridPositionItem.Text = "0";
            bnGridPositionItem.ToolTipText = "Current position";
            //
            // BindingNavigatorSeparator1
            //
            BindingNavigatorSeparator1.Name = "BindingNavigatorSeparator1";
            BindingNavigatorSeparator1.Size = new Size(6, 25);
            //
            // BindingNavigatorMoveNextItem
            //
            BindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("BindingNavigatorMoveNextItem.Image");
            BindingNavigatorMoveNextItem.Name = "BindingNavigatorMoveNextItem";
            BindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMoveNextItem.Size = new Size(23, 22);
            BindingNavigatorMoveNextItem.Text = "Move next";
            //
            // BindingNavigatorMoveLastItem
            //
            BindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("BindingNavigatorMoveLastItem.Image");
            BindingNavigatorMoveLastItem.Name = "BindingNavigatorMoveLastItem";
            BindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMoveLastItem.Size = new Size(23, 22);
            BindingNavigatorMoveLastItem.Text = "Move last";
            //
            // BindingNavigatorSeparator2
            //
            BindingNavigatorSeparator2.Name = "BindingNavigatorSeparator2";
            BindingNavigatorSeparator2.Size = new Size(6, 25);
            //
            // txtBaraj
            //
            txtBaraj.Location = new Point(38, 25);
            txtBaraj.Name = "txtBaraj";
            txtBaraj.Size = new Size(241, 20);
            txtBaraj.TabIndex = 6;
            txtBaraj.Text = "барај";
            //
            // cmbBaraj
            //
            cmbBaraj.FormattingEnabled = true;
            cmbBaraj.Items.AddRange(new object[] { "Сите", "Активни", "Пасивни" });
            cmbBaraj.Location = new Point(38, 3);
            cmbBaraj.Name = "cmbBaraj";
            cmbBaraj.Size = new Size(241, 21);
            cmbBaraj.TabIndex = 5;
            //
            // cbPasiven
            //
            cbPasiven.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbPasiven.AutoSize = true;
            cbPasiven.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbPasiven.Location = new Point(3, 436);
            cbPasiven.Name = "cbPasiven";
            cbPasiven.Size = new Size(77, 17);
            cbPasiven.TabIndex = 7;
            cbPasiven.Text = "Пасивен";
            cbPasiven.UseVisualStyleBackColor = true;
            //
            // GroupBox1
            //
            GroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox1.Controls.Add(lblPod);
            GroupBox1.Controls.Add(cmbPodrupi);
            GroupBox1.Controls.Add(cbPodgrupa);
            GroupBox1.Controls.Add(Label5);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Controls.Add(txtGrpDo);
            GroupBox1.Controls.Add(txtGrpOd);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Controls.Add(btnBoja);
            GroupBox1.Controls.Add(txtKluc);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Controls.Add(txtIme);
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Location = new Point(3, 3);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(400, 426);
            GroupBox1.TabIndex = 6;
            GroupBox1.TabStop = false;
            //
            // lblPod
            //
            lblPod.Location = new Point(22, 18);
            lblPod.Name = "lblPod";
            lblPod.Size = new Size(100, 20);
            lblPod.TabIndex = 13;
            lblPod.Text = "Групи:";
            lblPod.TextAlign = ContentAlignment.MiddleRight;
            //
            // cmbPodrupi
            //
            cmbPodrupi.FormattingEnabled = true;
            cmbPodrupi.Location = new Point(128, 19);
            cmbPodrupi.Name = "cmbPodrupi";
            cmbPodrupi.Size = new Size(224, 21);
            cmbPodrupi.TabIndex = 12;
            //
            // cbPodgrupa
            //
            cbPodgrupa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbPodgrupa.AutoSize = true;
            cbPodgrupa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbPodgrupa.Location = new Point(128, 103);
            cbPodgrupa.Name = "cbPodgrupa";
            cbPodgrupa.Size = new Size(129, 17);
            cbPodgrupa.TabIndex = 11;
            cbPodgrupa.Text = "Содржи подгрупа";
            cbPodgrupa.UseVisualStyleBackColor = true;
            //
            // Label5
            //
            Label5.Location = new Point(22, 147);
            Label5.Name = "Label5";
            Label5.Size = new Size(100, 29);
            Label5.TabIndex = 10;
            Label5.Text = "Подгупа до: ";
            Label5.TextAlign = ContentAlignment.MiddleRight;
            //
            // Label4
            //
            Label4.Location = new Point(22, 121);
            Label4.Name = "Label4";
            Label4.Size = new Size(100, 29);
            Label4.TabIndex = 9;
            Label4.Text = "Подгрупа од: ";
            Label4.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtGrpDo
            //
            txtGrpDo.Location = new Point(128, 152);
            txtGrpDo.Name = "txtGrpDo";
            txtGrpDo.Size = new Size(51, 20);
            txtGrpDo.TabIndex = 8;
            txtGrpDo.TextAlign = HorizontalAlignment.Right;
            //
            // txtGrpOd
            //
            txtGrpOd.Location = new Point(128, 126);
            txtGrpOd.Name = "txtGrpOd";
            txtGrpOd.Size = new Size(51, 20);
            txtGrpOd.TabIndex = 7;
            txtGrpOd.TextAlign = HorizontalAlignment.Right;
            //
            // Label3
            //
            Label3.Location = new Point(22, 181);
            Label3.Name = "Label3";
            Label3.Size = new Size(100, 20);
            Label3.TabIndex = 6;
            Label3.Text = "Боја:";
            Label3.TextAlign = ContentAlignment.MiddleRight;
            //
            // btnBoja
            //
            btnBoja.Location = new Point(128, 178);
            btnBoja.Name = "btnBoja";
            btnBoja.Size = new Size(51, 23);
            btnBoja.TabIndex = 5;
            btnBoja.UseVisualStyleBackColor = true;
            //
            // txtKluc
            //
            txtKluc.BackColor = Color.Linen;
            txtKluc.Location = new Point(128, 47);
            txtKluc.Name = "txtKluc";
            txtKluc.Size = new Size(51, 20);
            txtKluc.TabIndex = 0;
            //
            // Label2
            //
            Label2.Location = new Point(23, 45);
            Label2.Name = "Label2";
            Label2.Size = new Size(100, 20);
            Label2.TabIndex = 4;
            Label2.Text = "Шифра:";
            Label2.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtIme
            //
            txtIme.BackColor = Color.Linen;
            txtIme.Location = new Point(128, 77);
            txtIme.Name = "txtIme";
            txtIme.Size = new Size(224, 20);
            txtIme.TabIndex = 1;
            //
            // Label1
            //
            Label1.Location = new Point(23, 72);
            Label1.Name = "Label1";
            Label1.Size = new Size(100, 29);
            Label1.TabIndex = 3;
            Label1.Text = "Име на група: ";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            //
            // btnIzlezi
            //
            btnIzlezi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnIzlezi.Image = Atlas.My.Resources.Resources.Izlezi_sredno;
            btnIzlezi.Location = new Point(6, 378);
            btnIzlezi.Name = "btnIzlezi";
            btnIzlezi.Size = new Size(75, 75);
            btnIzlezi.TabIndex = 18;
            btnIzlezi.Text = "Излез";
            btnIzlezi.TextAlign = ContentAlignment.BottomCenter;
            btnIzlezi.TextImageRelation = TextImageRelation.ImageAboveText;
            btnIzlezi.UseVisualStyleBackColor = true;
            //
            // btnBrisi
            //
            btnBrisi.Image = Atlas.My.Resources.Resources.brisiprazno_sredno;
            btnBrisi.Location = new Point(6, 159);
            btnBrisi.Name = "btnBrisi";
            btnBrisi.Size = new Size(75, 75);
            btnBrisi.TabIndex = 17;
            btnBrisi.Text = "Бриши";
            btnBrisi.TextAlign = ContentAlignment.BottomCenter;
            btnBrisi.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBrisi.UseVisualStyleBackColor = true;
            //
            // btnPecati
            //
            btnPecati.Image = Atlas.My.Resources.Resources.pecati_sredno;
            btnPecati.Location = new Point(6, 236);
            btnPecati.Name = "btnPecati";
            btnPecati.Size = new Size(75, 75);
            btnPecati.TabIndex = 16;
            btnPecati.Text = "Печати";
            btnPecati.TextAlign = ContentAlignment.BottomCenter;
            btnPecati.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPecati.UseVisualStyleBackColor = true;
            //
            // btnPromeni
            //
            btnPromeni.Image = Atlas.My.Resources.Resources.promeni_sredno;
            btnPromeni.Location = new Point(6, 81);
            btnPromeni.Name = "btnPromeni";
            btnPromeni.Size = new Size(75, 75);
            btnPromeni.TabIndex = 15;
            btnPromeni.Text = "Промени";
            btnPromeni.TextAlign = ContentAlignment.BottomCenter;
            btnPromeni.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPromeni.UseVisualStyleBackColor = true;
            //
            // btnNov
            //
            btnNov.Image = Atlas.My.Resources.Resources.nov_sredno;
            btnNov.Location = new Point(6, 4);
            btnNov.Name = "btnNov";
            btnNov.Size = new Size(75, 75);
            btnNov.TabIndex = 14;
            btnNov.Text = "Ново";
            btnNov.TextAlign = ContentAlignment.BottomCenter;
            btnNov.TextImageRelation = TextImageRelation.ImageAboveText;
            btnNov.UseVisualStyleBackColor = true;
            //
            // frmGrupiArtikli
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 461);
            Controls.Add(SplitContainer1);
            MinimumSize = new Size(800, 500);
            Name = "frmGrupiArtikli";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Групи артикли";
            SplitContainer1.Panel1.ResumeLayout(false);
            SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitContainer1).EndInit();
            SplitContainer1.ResumeLayout(false);
            SplitContainer2.Panel1.ResumeLayout(false);
            SplitContainer2.Panel1.PerformLayout();
            SplitContainer2.Panel2.ResumeLayout(false);
            SplitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)SplitContainer2).EndInit();
            SplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridBaza).EndInit();
            ((System.ComponentModel.ISupportInitialize)bnGrid).EndInit();
            bnGrid.ResumeLayout(false);
            bnGrid.PerformLayout();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Setting SelectedIndex to 1 fires cmbBaraj_SelectedIndexChanged, which already reloads
        /// the grid. Clearing the "барај" placeholder fires BarajPodatok, which rebinds the grid
        /// with the search query. The explicit PopolniTabela afterwards brings back the "Активни"
        /// filter, so these three steps must stay in this order.
        /// </summary>
        private void frmGrupiArtikli_Load(object sender, EventArgs e) {
            cmbBaraj.SelectedIndex = 1;
            txtBaraj.Text = "";
            PopolniTabela();
            // When the filtered table has no rows, gridBaza.CurrentRow is null and PopolniPolinja
            // throws. The form then opens with empty fields.
            try {
                PopolniPolinja();
            } catch (Exception) {
            }
            // The parent-group selector stays hidden in browse mode. btnNov_Click shows it, and
            // cancelling with btnIzlezi hides it again.
            cmbPodrupi.Visible = false;
            cmbPodrupi.Enabled = false;
            lblPod.Visible = false;
        }

        private void frmGrupiArtikli_KeyDown(object sender, KeyEventArgs e) {
            // Enter moves focus to the next control, as Tab does.
            if (e.KeyCode == Keys.Return) {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Turns the cmbBaraj index into the WHERE fragment that PopolniTabela appends. With no
        /// selection (index -1) none of the branches runs, so TipStatus keeps its last value, or
        /// null on the first call, which concatenates as nothing.
        /// </summary>
        private void Status() {
            if (cmbBaraj.SelectedIndex == 0) {
                TipStatus = "";
                return;
            }
            if (cmbBaraj.SelectedIndex == 1) {
                // Index 1 ("Активни") passes "FALSE" and index 2 ("Пасивни") passes "TRUE" for the
                // grpPasiven column.
                TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("grpPasiven", "FALSE"));
                return;
            }
            if (cmbBaraj.SelectedIndex == 2) {
                TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("grpPasiven", "TRUE"));
            }
        }

        private void PopolniTabela() {
            // Must run before the query string is built, because the string reads TipStatus.
            Status();
            SqlConnection konekcija = new SqlConnection();
            konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            BindingSource izvor = new BindingSource();
            // TipStatus is appended directly after "grpKluc > 0". It must be empty ("Сите") or a
            // fragment from ProveriStatusSifrarnik that continues the WHERE clause. Rows with key
            // 0 or below are never listed. PrintSQL keeps this exact query so the report matches
            // the filter on screen.
            string sql = "SELECT grpKluc, grpOpis, grpOd, grpDo, grpBoja, grpPodgrupa, grpPasiven FROM dGrupiArtikli WHERE grpKluc > 0" + TipStatus;
            Tabela = "dGrupiArtikli";
            Report = "crGrupiArtikli.rpt";
            PrintSQL = sql;
            // Every call creates a new BindingSource and gives it to the navigator, so its count
            // and position follow the newly loaded table.
            bnGrid.BindingSource = izvor;
            SqlDataAdapter adapter = new SqlDataAdapter(sql, konekcija);
            DataSet podatoci = new DataSet();
            // SqlDataAdapter.Fill opens the closed connection itself and closes it again, so no
            // explicit Open or Close is needed here.
            adapter.Fill(podatoci, "dGrupiArtikli");
            izvor.DataSource = podatoci.Tables[0];
            // Clearing DataSource first makes the grid rebuild its columns from the new table.
            // Columns 0 to 6 then follow the SELECT order, which the width and visibility settings
            // below depend on.
            gridBaza.DataSource = null;
            gridBaza.DataSource = izvor;
            gridBaza.RowHeadersWidth = 20;
            gridBaza.Columns[0].Width = 60;
            gridBaza.Columns[0].HeaderText = "Шифра";
            gridBaza.Columns[1].Width = 185;
            gridBaza.Columns[1].HeaderText = "Група артикли";
            // grpOd through grpPasiven stay in the bound table but are hidden. The edit fields
            // take their values from PopolniPolinja's own query, not from these cells.
            gridBaza.Columns[2].Visible = false;
            gridBaza.Columns[3].Visible = false;
            gridBaza.Columns[4].Visible = false;
            gridBaza.Columns[5].Visible = false;
            gridBaza.Columns[6].Visible = false;
        }

        /// <summary>
        /// Also fires when Load sets SelectedIndex, so the grid is first loaded here.
        /// </summary>
        private void cmbBaraj_SelectedIndexChanged(object sender, EventArgs e) {
            PopolniTabela();
        }

        /// <summary>
        /// Needs a current grid row. It takes the key from column 0 of that row and reads the full
        /// row again by key. If several rows match, the last one read wins. If none match, every
        /// field except txtKluc keeps its previous value.
        /// </summary>
        private void PopolniPolinja() {
            txtKluc.Text = gridBaza.CurrentRow.Cells[0].Value.ToString();
            SqlConnection konekcija = new SqlConnection();
            konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            string sql = "SELECT grpKluc, grpOpis, grpOd, grpDo, grpBoja, grpPodgrupa, grpPasiven FROM dGrupiArtikli WHERE grpKluc=@kluc";
            SqlCommand komanda = new SqlCommand(sql, konekcija);
            komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
            // Open is called explicitly here because a reader, unlike Fill, needs an open
            // connection.
            konekcija.Open();
            SqlDataReader citac = komanda.ExecuteReader();
            if (citac.HasRows) {
                while (citac.Read()) {
                    txtIme.Text = Conversions.ToString(citac.GetValue(1));
                    txtGrpOd.Text = Conversions.ToString(citac.GetValue(2));
                    txtGrpDo.Text = Conversions.ToString(citac.GetValue(3));
                    Boja = Conversions.ToString(citac.GetValue(4));
                    // Boja holds a colour as its ARGB integer in text form. For example, "-1" is
                    // opaque white (0xFFFFFFFF). A value that is not an integer throws here.
                    btnBoja.BackColor = Color.FromArgb(Conversions.ToInteger(Boja));
                    // The flags are written by the insert and update as Conversions.ToString of a
                    // bool, for example "True", which ToBoolean reads back as true.
                    cbPodgrupa.Checked = Conversions.ToBoolean(citac.GetValue(5));
                    cbPasiven.Checked = Conversions.ToBoolean(citac.GetValue(6));
                }
            }
            konekcija.Close();
        }

        /// <summary>
        /// Used to blank the entry before MaxSifra fills in a new key, and around a delete.
        /// </summary>
        private void PrazniPolinja() {
            txtKluc.Text = "";
            txtIme.Text = "";
            // Resets the colour to white. The range fields and cbPodgrupa keep their previous
            // values.
            Boja = "-1";
            btnBoja.BackColor = Color.FromArgb(Conversions.ToInteger(Boja));
            cbPasiven.Checked = false;
        }

        private void gridBaza_SelectionChanged(object sender, EventArgs e) {
            // SelectionChanged also fires while the grid is cleared, with no current row.
            if (gridBaza.CurrentRow != null)
                PopolniPolinja();
        }

        /// <summary>
        /// Runs a search query on every change of the text, including the clearing of the
        /// placeholder during Load.
        /// </summary>
        private void txtBaraj_TextChanged(object sender, EventArgs e) {
            BarajPodatok();
        }

        private void btnNov_Click(object sender, EventArgs e) {
            // The grid is locked so that a selection change cannot load another row over the entry
            // in progress.
            btnNov.Enabled = false;
            gridBaza.Enabled = false;
            NovVnes = 1;
            Otkazi = 1;
            // PrazniPolinja must come before MaxSifra, otherwise it would blank the suggested key
            // again.
            PrazniPolinja();
            MaxSifra();
            txtIme.Focus();
            btnPromeni.Text = "Внеси";
            btnIzlezi.Text = "Откажи";
            // Binding the combo can raise cmbPodrupi_SelectedIndexChanged. That replaces the
            // overall next key from MaxSifra with the next key inside the selected parent's range.
            PopolniSifrarnikPodgrupi();
            cmbPodrupi.Enabled = true;
            cmbPodrupi.Visible = true;
            lblPod.Visible = true;
        }

        private void btnPromeni_Click(object sender, EventArgs e) {
            // NovVnes == 1 means the "Внеси" button confirms a new group. NovVnes == 0 means it
            // saves changes to the selected one. A refused insert keeps NovVnes == 1, to correct the
            // entry or cancel it.
            if (NovVnes == 1) {
                if (!NovPodatok())
                    return;
                // Browse mode is restored only after NovPodatok reports success.
                btnNov.Enabled = true;
                gridBaza.Enabled = true;
                NovVnes = 0;
                Otkazi = 0;
                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
                return;
            }
            if (NovVnes == 0) {
                // Remembers the navigator position, reloads the grid, then writes the position
                // back so the edited row stays selected.
                PromenaZa = Conversions.ToInteger(bnGridPositionItem.Text);
                // PromeniPodatok shows its own error messages and returns nothing, so the reload
                // and relabelling below run whether or not the save succeeded.
                PromeniPodatok();
                gridBaza.Focus();
                PopolniTabela();
                bnGridPositionItem.Text = Conversions.ToString(PromenaZa);
                bnGridPositionItem.Focus();
                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
            }
        }

        private void btnBrisi_Click(object sender, EventArgs e) {
            // BrisiPodatok asks for confirmation and handles its own errors. Focus returns to the
            // grid either way.
            BrisiPodatok();
            gridBaza.Focus();
        }

        private void btnPecati_Click(object sender, EventArgs e) {
            // Pecati is not wrapped here, so a missing report file escapes this handler as an
            // exception.
            Pecati();
        }

        private void btnIzlezi_Click(object sender, EventArgs e) {
            // Otkazi == 1 while a new group is being entered, so "Излези" acts as cancel and
            // restores the normal mode instead of closing the form.
            if (Otkazi == 1) {
                btnNov.Enabled = true;
                gridBaza.Enabled = true;
                NovVnes = 0;
                Otkazi = 0;
                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
                // Hides the parent-group selector that btnNov_Click showed.
                cmbPodrupi.Enabled = false;
                cmbPodrupi.Visible = false;
                lblPod.Visible = false;
                return;
            }
            if (Otkazi == 0) {
                Close();
            }
        }

        /// <summary>
        /// Returns true after the insert succeeds and the grid has been reloaded with the current
        /// filter. It returns false after showing the error box, which tells btnPromeni_Click to
        /// stay in new-entry mode.
        /// </summary>
        private bool NovPodatok() {
            Podgrupa = cbPodgrupa.Checked;
            Pasiven = cbPasiven.Checked;
            SqlConnection konekcija = new SqlConnection();
            konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            try {
                string sql = "INSERT INTO dGrupiArtikli(grpKluc, grpOpis,grpOd, grpDo, grpBoja, grpPodgrupa, grpPasiven) values (@kluc, @opis, @grpOd, @grpDo, @boja, @podgrupa, @pasiven)";
                SqlCommand komanda = new SqlCommand(sql, konekcija);
                // Every value is passed as the text typed in its box, for example "42" for the
                // key, and the server converts it to the column type.
                komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
                komanda.Parameters.AddWithValue("@opis", txtIme.Text);
                komanda.Parameters.AddWithValue("@grpOd", txtGrpOd.Text);
                komanda.Parameters.AddWithValue("@grpDo", txtGrpDo.Text);
                // SQL NULL is sent for the colour when Boja has never been assigned.
                komanda.Parameters.AddWithValue("@boja", (object)Boja ?? DBNull.Value);
                komanda.Parameters.AddWithValue("@podgrupa", Conversions.ToString(Podgrupa));
                komanda.Parameters.AddWithValue("@pasiven", Conversions.ToString(Pasiven));
                konekcija.Open();
                komanda.ExecuteNonQuery();
                konekcija.Close();
                PopolniTabela();
                return true;
            } catch (Exception) {
                // Every failure of the insert, whatever its cause, is shown as a
                // key-already-exists message.
                Interaction.MsgBox("Шифрата веќе постои во базата! Пробајте повторно.", MsgBoxStyle.OkOnly, "Грешка при извршување!");
                return false;
            }
        }

        private void PromeniPodatok() {
            Podgrupa = cbPodgrupa.Checked;
            Pasiven = cbPasiven.Checked;
            // The connection is created even for key "0", but it is only configured and opened
            // inside the check.
            SqlConnection konekcija = new SqlConnection();
            // Key "0" is never updated. Deleting it is blocked the same way.
            if (txtKluc.Text != "0") {
                try {
                    // The inner catch handles a failure of the update itself and shows the "key
                    // cannot change" message.
                    try {
                        // The row is found by the same @kluc value it writes, so this statement
                        // never changes a group's key.
                        string sql = "UPDATE dGrupiArtikli SET grpKluc = @kluc, grpOpis = @opis, grpOd = @grpOd, grpDo = @grpDo, grpBoja = @boja, grpPodgrupa = @podgrupa, grpPasiven = @pasiven WHERE grpKluc = @kluc";
                        konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                        SqlCommand komanda = new SqlCommand(sql, konekcija);
                        komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
                        komanda.Parameters.AddWithValue("@opis", txtIme.Text);
                        komanda.Parameters.AddWithValue("@grpOd", txtGrpOd.Text);
                        komanda.Parameters.AddWithValue("@grpDo", txtGrpDo.Text);
                        komanda.Parameters.AddWithValue("@boja", (object)Boja ?? DBNull.Value);
                        komanda.Parameters.AddWithValue("@podgrupa", Conversions.ToString(Podgrupa));
                        komanda.Parameters.AddWithValue("@pasiven", Conversions.ToString(Pasiven));
                        konekcija.Open();
                        komanda.ExecuteNonQuery();
                        konekcija.Close();
                        // Reloads the fields from the saved row. A failure here is ignored, so it
                        // does not show up as a save error.
                        try {
                            PopolniPolinja();
                        } catch (Exception) {
                        }
                    } catch (Exception) {
                        Interaction.MsgBox("Шифрата не трпи промени! Ако имате грешка во шифрата, избришете го податокот и внесете го како нов.", MsgBoxStyle.Critical, "Zenvinor - Грешка при извршување!");
                    }
                } catch (Exception) {
                    Interaction.MsgBox("Имате гршка при внесувањето! ", MsgBoxStyle.Critical, "Zenvinor - Грешка при извршување!");
                }
            }
        }

        /// <summary>
        /// Deletes the row whose key is in txtKluc, not necessarily the row highlighted in the
        /// grid, although the two normally match.
        /// </summary>
        private void BrisiPodatok() {
            // The confirmation box is shown first. The key check only runs after a "Yes".
            if (Interaction.MsgBox("Дали сте сигурни дека сакате да го избришете селектираниот рекорд?", MsgBoxStyle.YesNo, "Бришење на рекорд од базата") == MsgBoxResult.Yes && txtKluc.Text != "0") {
                SqlConnection konekcija = new SqlConnection();
                try {
                    string sql = "DELETE FROM dGrupiArtikli WHERE grpKluc = @kluc";
                    konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                    SqlCommand komanda = new SqlCommand(sql, konekcija);
                    komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
                    konekcija.Open();
                    komanda.ExecuteNonQuery();
                    konekcija.Close();
                    // After a successful delete the grid is reloaded. If no rows remain,
                    // PopolniPolinja throws and the fields are cleared with a "database empty"
                    // message.
                    PrazniPolinja();
                    PopolniTabela();
                    try {
                        PopolniPolinja();
                    } catch (Exception) {
                        PrazniPolinja();
                        Interaction.MsgBox("Базата е празна!", MsgBoxStyle.OkOnly, "Грешка при извршување!");
                    }
                } catch (Exception) {
                    // Every failure of the delete is reported as the row still being linked to
                    // other data.
                    Interaction.MsgBox("Податокот моментално е врзан со други табели и податоци! ", MsgBoxStyle.OkOnly, "Грешка при извршување!");
                }
            }
        }

        /// <summary>
        /// Unlike PopolniTabela, this does not update PrintSQL, so printing after a search still
        /// uses the last status-filtered query. Only columns 0 and 1 are sized and titled. Any
        /// further columns the search query returns stay visible.
        /// </summary>
        private void BarajPodatok() {
            SqlConnection konekcija = new SqlConnection();
            konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            BindingSource izvor = new BindingSource();
            // A failed search is ignored and the grid keeps its previous rows.
            try {
                // BarajTxt is set before BarajVoSifrarnik builds the query, because the search
                // text is taken from this box.
                modProgram.BarajTxt = txtBaraj;
                // The argument meanings belong to BarajVoSifrarnik. The call returns the finished
                // SQL text as an object, which is converted to a string here.
                string sql = Conversions.ToString(modProgram.BarajVoSifrarnik("grpKluc", "grpOpis", "grpOpis", "dGrupiArtikli", ""));
                SqlDataAdapter adapter = new SqlDataAdapter(sql, konekcija);
                DataSet podatoci = new DataSet();
                bnGrid.BindingSource = izvor;
                // The table name passed here does not matter, because the grid reads
                // podatoci.Tables[0].
                adapter.Fill(podatoci, "dVidDelovniPartneri");
                izvor.DataSource = podatoci.Tables[0];
                gridBaza.DataSource = null;
                gridBaza.DataSource = izvor;
                gridBaza.RowHeadersWidth = 20;
                gridBaza.Columns[0].Width = 60;
                gridBaza.Columns[0].HeaderText = "Шифра";
                gridBaza.Columns[1].Width = 185;
                gridBaza.Columns[1].HeaderText = "Група артикли";
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Takes the maximum over the whole table, whatever the grid filter is. Passive groups and
        /// any parent ranges count too.
        /// </summary>
        private void MaxSifra() {
            try {
                SqlConnection konekcija = new SqlConnection();
                konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                string sql = "SELECT Max (grpKluc) FROM dGrupiArtikli";
                konekcija.Open();
                SqlCommand komanda = new SqlCommand(sql, konekcija);
                SqlDataReader citac = komanda.ExecuteReader();
                if (citac.HasRows) {
                    while (citac.Read()) {
                        // The maximum is read as a double and one is added. For example, a maximum
                        // of 41 gives 42. Any exception here is swallowed, so txtKluc keeps the
                        // empty text PrazniPolinja set.
                        string maks = Conversions.ToString(Conversions.ToDouble(citac.GetValue(0)));
                        // Conversions.ToString of a whole double has no decimal part, so 42.0
                        // becomes "42".
                        txtKluc.Text = Conversions.ToString(Conversions.ToDouble(maks) + 1d);
                    }
                }
                konekcija.Close();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Loads grpOd and grpDo of the parent selected in cmbPodrupi into PodOd and PodDo. Any
        /// failure, including a SelectedValue that does not convert to an integer, leaves both
        /// values unchanged.
        /// </summary>
        private void MaxSifraPodSpremi() {
            try {
                SqlConnection konekcija = new SqlConnection();
                konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                string sql = "SELECT grpOd, grpDo FROM dGrupiArtikli WHERE grpKluc = " + Conversions.ToString(Conversions.ToInteger(cmbPodrupi.SelectedValue));
                konekcija.Open();
                SqlCommand komanda = new SqlCommand(sql, konekcija);
                SqlDataReader citac = komanda.ExecuteReader();
                if (citac.HasRows) {
                    while (citac.Read()) {
                        PodOd = Conversions.ToInteger(citac.GetValue(0));
                        PodDo = Conversions.ToInteger(citac.GetValue(1));
                    }
                }
                konekcija.Close();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Reads only PodOd and PodDo, not the combo, so it depends on MaxSifraPodSpremi having run
        /// first.
        /// </summary>
        private void MaxSifraPodNajdi() {
            try {
                SqlConnection konekcija = new SqlConnection();
                konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                // Gives the next key inside the parent's inclusive range. For example, with PodOd
                // = 100, PodDo = 199 and a current maximum of 105, txtKluc becomes 106. If the
                // query fails, the previous txtKluc value stays.
                string sql = "SELECT Max (grpKluc) FROM dGrupiArtikli WHERE grpKluc >= " + Conversions.ToString(PodOd) + " AND grpKluc <= " + Conversions.ToString(PodDo);
                konekcija.Open();
                SqlCommand komanda = new SqlCommand(sql, konekcija);
                SqlDataReader citac = komanda.ExecuteReader();
                if (citac.HasRows) {
                    while (citac.Read()) {
                        string maks = Conversions.ToString(Conversions.ToDouble(citac.GetValue(0)));
                        txtKluc.Text = Conversions.ToString(Conversions.ToDouble(maks) + 1d);
                    }
                }
                konekcija.Close();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Queries the database again with PrintSQL when printing, so the report shows the current
        /// rows for that filter rather than a copy of the grid.
        /// </summary>
        private void Pecati() {
            DataSet podatoci = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter();
            SqlConnection konekcija = new SqlConnection();
            konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            adapter.SelectCommand = new SqlCommand(PrintSQL, konekcija);
            adapter.Fill(podatoci, Tabela);
            // The report file is looked up next to the program, using the name set in
            // PopolniTabela. A missing file throws instead of opening the viewer.
            string pateka = Atlas.My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;
            if (!System.IO.File.Exists(pateka)) {
                throw new Exception("Unable to locate report file:\r\n" + pateka);
            }
            CrystalDecisions.CrystalReports.Engine.ReportDocument izvestaj = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            izvestaj.Load(pateka);
            // Points the report's first database connection at the server and database held in
            // modKonekcija before checking it against the database.
            izvestaj.DataSourceConnections[0].SetConnection(modKonekcija.Server, modKonekcija.Baza, "sa", "<password>");
            izvestaj.VerifyDatabase();
            // The report gets the same DataSet that was filled from PrintSQL, so it prints the
            // rows the grid filter selected.
            izvestaj.SetDataSource(podatoci);
            // frmPecati is the shared default instance from My.MyProject.Forms, so each print
            // reuses the same viewer window inside the main MDI form.
            Atlas.My.MyProject.Forms.frmPecati.Text = "Прегледи";
            Atlas.My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = izvestaj;
            Atlas.My.MyProject.Forms.frmPecati.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
            Atlas.My.MyProject.Forms.frmPecati.Show();
        }

        private void btnBoja_Click(object sender, EventArgs e) {
            ColorDialog dijalog = new ColorDialog();
            if (dijalog.ShowDialog() == DialogResult.OK) {
                // ToArgb packs the colour as a signed int. For example, opaque pure red
                // (0xFFFF0000) is stored as "-65536".
                Boja = dijalog.Color.ToArgb().ToString();
            }
            // When the dialog is cancelled, the previous Boja is applied again, so the button
            // always shows the stored colour.
            btnBoja.BackColor = Color.FromArgb(Conversions.ToInteger(Boja));
        }

        /// <summary>
        /// Unchecking the box leaves the range fields unchanged.
        /// </summary>
        private void cbPodgrupa_CheckedChanged(object sender, EventArgs e) {
            if (cbPodgrupa.Checked) {
                // Checking the box seeds the range with the group's own key. For example, key 12
                // gives a range from 12 to 12.
                txtGrpOd.Text = txtKluc.Text;
                txtGrpDo.Text = txtKluc.Text;
            }
        }

        /// <summary>
        /// SifrarnikPodGrupiArtikli must fill dsPodArtikli before the combo binds to its first
        /// table. The combo shows grpOpis and keeps grpKluc as SelectedValue, which
        /// MaxSifraPodSpremi reads.
        /// </summary>
        private void PopolniSifrarnikPodgrupi() {
            modSifrarniciMater.SifrarnikPodGrupiArtikli();
            cmbPodrupi.DataSource = modSifrarniciMater.dsPodArtikli.Tables[0];
            cmbPodrupi.DisplayMember = "grpOpis";
            cmbPodrupi.ValueMember = "grpKluc";
        }

        private void cmbPodrupi_KeyDown(object sender, KeyEventArgs e) {
            // The combo is registered on every key press, so a lookup opened with F2 writes its
            // choice back into this combo.
            modProgram.ComboBoxPrenos = cmbPodrupi;
            if (e.KeyCode == Keys.F2) {
                // The shared lookup form is closed before it is shown again, so it reopens under
                // the main MDI window with a fresh grid.
                Atlas.My.MyProject.Forms.frmPrikazSifrarnik.Close();
                Atlas.My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
                Atlas.My.MyProject.Forms.frmPrikazSifrarnik.Show();
                // The lookup grid is filled after the form is shown again.
                modSifrarniciMater.PopolniGridPodGrupiArtikli();
                modProgram.Prebaraj = 9;
            }
        }

        /// <summary>
        /// Runs on every change of the selected parent, so txtKluc is overwritten with a new
        /// in-range suggestion each time.
        /// </summary>
        private void cmbPodrupi_SelectedIndexChanged(object sender, EventArgs e) {
            // MaxSifraPodSpremi must run first, because MaxSifraPodNajdi reads the PodOd/PodDo
            // range it loads.
            MaxSifraPodSpremi();
            MaxSifraPodNajdi();
        }
    }
}
