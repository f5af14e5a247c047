using System;

namespace Atlas
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDelPartneri : System.Windows.Forms.Form
    {

        public frmDelPartneri() : base()
        {
            Load += frmDelPartneri_Load;
            KeyDown += frmDelPartneri_KeyDown;
            SizeChanged += frmDelPartneri_SizeChanged;
            NovVnes = 0;
            Otkazi = 0;
            PromenaZa = 0;
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDelPartneri));
            SplitContainer1 = new System.Windows.Forms.SplitContainer();
            SplitContainer2 = new System.Windows.Forms.SplitContainer();
            gridBaza = new System.Windows.Forms.DataGridView();
            bnGrid = new System.Windows.Forms.BindingNavigator(components);
            BindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            BindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            BindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            BindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            bnGridPositionItem = new System.Windows.Forms.ToolStripTextBox();
            BindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            BindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            BindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            BindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            txtBaraj = new System.Windows.Forms.TextBox();
            cmbBaraj = new System.Windows.Forms.ComboBox();
            cbPasiven = new System.Windows.Forms.CheckBox();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Label12 = new System.Windows.Forms.Label();
            Label11 = new System.Windows.Forms.Label();
            txtkontaktBroj = new System.Windows.Forms.TextBox();
            Label10 = new System.Windows.Forms.Label();
            txtrabat = new System.Windows.Forms.TextBox();
            cbPovlastena = new System.Windows.Forms.CheckBox();
            cmbMesto = new System.Windows.Forms.ComboBox();
            Label19 = new System.Windows.Forms.Label();
            cmbBanka = new System.Windows.Forms.ComboBox();
            cbOdlozeno = new System.Windows.Forms.CheckBox();
            Label9 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            txtDanocenBroj = new System.Windows.Forms.TextBox();
            txtEmail = new System.Windows.Forms.TextBox();
            txtKontaktLice = new System.Windows.Forms.TextBox();
            txtAdresa = new System.Windows.Forms.TextBox();
            txtZiro = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            cmbGrupa = new System.Windows.Forms.ComboBox();
            txtLatinIme = new System.Windows.Forms.TextBox();
            txtIme = new System.Windows.Forms.TextBox();
            txtKluc = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            btnIzlezi = new System.Windows.Forms.Button();
            btnBrisi = new System.Windows.Forms.Button();
            btnPecati = new System.Windows.Forms.Button();
            btnPromeni = new System.Windows.Forms.Button();
            btnNov = new System.Windows.Forms.Button();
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
            SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            SplitContainer1.IsSplitterFixed = true;
            SplitContainer1.Location = new System.Drawing.Point(0, 0);
            SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            SplitContainer1.Panel1.Controls.Add(SplitContainer2);
            // 
            // SplitContainer1.Panel2
            // 
            SplitContainer1.Panel2.Controls.Add(btnIzlezi);
            SplitContainer1.Panel2.Controls.Add(btnBrisi);
            SplitContainer1.Panel2.Controls.Add(btnPecati);
            SplitContainer1.Panel2.Controls.Add(btnPromeni);
            SplitContainer1.Panel2.Controls.Add(btnNov);
            SplitContainer1.Size = new System.Drawing.Size(784, 461);
            SplitContainer1.SplitterDistance = 695;
            SplitContainer1.TabIndex = 0;
            // 
            // SplitContainer2
            // 
            SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            SplitContainer2.IsSplitterFixed = true;
            SplitContainer2.Location = new System.Drawing.Point(0, 0);
            SplitContainer2.Name = "SplitContainer2";
            // 
            // SplitContainer2.Panel1
            // 
            SplitContainer2.Panel1.Controls.Add(gridBaza);
            SplitContainer2.Panel1.Controls.Add(bnGrid);
            SplitContainer2.Panel1.Controls.Add(txtBaraj);
            SplitContainer2.Panel1.Controls.Add(cmbBaraj);
            // 
            // SplitContainer2.Panel2
            // 
            SplitContainer2.Panel2.Controls.Add(cbPasiven);
            SplitContainer2.Panel2.Controls.Add(GroupBox1);
            SplitContainer2.Size = new System.Drawing.Size(695, 461);
            SplitContainer2.SplitterDistance = 285;
            SplitContainer2.TabIndex = 0;
            // 
            // gridBaza
            // 
            gridBaza.AllowUserToAddRows = false;
            gridBaza.AllowUserToDeleteRows = false;
            gridBaza.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            gridBaza.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridBaza.Location = new System.Drawing.Point(3, 48);
            gridBaza.Name = "gridBaza";
            gridBaza.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridBaza.Size = new System.Drawing.Size(276, 385);
            gridBaza.TabIndex = 9;
            // 
            // bnGrid
            // 
            bnGrid.AddNewItem = null;
            bnGrid.CountItem = BindingNavigatorCountItem;
            bnGrid.DeleteItem = null;
            bnGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            bnGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { BindingNavigatorMoveFirstItem, BindingNavigatorMovePreviousItem, BindingNavigatorSeparator, bnGridPositionItem, BindingNavigatorCountItem, BindingNavigatorSeparator1, BindingNavigatorMoveNextItem, BindingNavigatorMoveLastItem, BindingNavigatorSeparator2 });
            bnGrid.Location = new System.Drawing.Point(0, 436);
            bnGrid.MoveFirstItem = BindingNavigatorMoveFirstItem;
            bnGrid.MoveLastItem = BindingNavigatorMoveLastItem;
            bnGrid.MoveNextItem = BindingNavigatorMoveNextItem;
            bnGrid.MovePreviousItem = BindingNavigatorMovePreviousItem;
            bnGrid.Name = "bnGrid";
            bnGrid.PositionItem = bnGridPositionItem;
            bnGrid.Size = new System.Drawing.Size(285, 25);
            bnGrid.TabIndex = 7;
            bnGrid.Text = "BindingNavigator1";
            // 
            // BindingNavigatorCountItem
            // 
            BindingNavigatorCountItem.Name = "BindingNavigatorCountItem";
            BindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            BindingNavigatorCountItem.Text = "of {0}";
            BindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // BindingNavigatorMoveFirstItem
            // 
            BindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            BindingNavigatorMoveFirstItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMoveFirstItem.Image");
            BindingNavigatorMoveFirstItem.Name = "BindingNavigatorMoveFirstItem";
            BindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            BindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // BindingNavigatorMovePreviousItem
            // 
            BindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            BindingNavigatorMovePreviousItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMovePreviousItem.Image");
            BindingNavigatorMovePreviousItem.Name = "BindingNavigatorMovePreviousItem";
            BindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            BindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // BindingNavigatorSeparator
            // 
            BindingNavigatorSeparator.Name = "BindingNavigatorSeparator";
            BindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bnGridPositionItem
            // 
            bnGridPositionItem.AccessibleName = "Position";
            bnGridPositionItem.AutoSize = false;
            bnGridPositionItem.Name = "bnGridPositionItem";
            bnGridPositionItem.Size = new System.Drawing.Size(50, 23);
            bnGridPositionItem.Text = "0";
            bnGridPositionItem.ToolTipText = "Current position";
            // 
            // BindingNavigatorSeparator1
            // 
            BindingNavigatorSeparator1.Name = "BindingNavigatorSeparator1";
            BindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // BindingNavigatorMoveNextItem
            // 
            BindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            BindingNavigatorMoveNextItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMoveNextItem.Image");
            BindingNavigatorMoveNextItem.Name = "BindingNavigatorMoveNextItem";
            BindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            BindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // BindingNavigatorMoveLastItem
            // 
            BindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            BindingNavigatorMoveLastItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMoveLastItem.Image");
            BindingNavigatorMoveLastItem.Name = "BindingNavigatorMoveLastItem";
            BindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            BindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            BindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // BindingNavigatorSeparator2
            // 
            BindingNavigatorSeparator2.Name = "BindingNavigatorSeparator2";
            BindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // txtBaraj
            // 
            txtBaraj.Location = new System.Drawing.Point(38, 25);
            txtBaraj.Name = "txtBaraj";
            txtBaraj.Size = new System.Drawing.Size(241, 20);
            txtBaraj.TabIndex = 6;
            txtBaraj.Text = "барај";
            // 
            // cmbBaraj
            // 
            cmbBaraj.FormattingEnabled = true;
            cmbBaraj.Items.AddRange(new object[] { "Сите", "Активни", "Пасивни" });
            cmbBaraj.Location = new System.Drawing.Point(38, 3);
            cmbBaraj.Name = "cmbBaraj";
            cmbBaraj.Size = new System.Drawing.Size(241, 21);
            cmbBaraj.TabIndex = 5;
            // 
            // cbPasiven
            // 
            cbPasiven.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            cbPasiven.AutoSize = true;
            cbPasiven.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbPasiven.Location = new System.Drawing.Point(3, 436);
            cbPasiven.Name = "cbPasiven";
            cbPasiven.Size = new System.Drawing.Size(77, 17);
            cbPasiven.TabIndex = 7;
            cbPasiven.Text = "Пасивен";
            cbPasiven.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            GroupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            GroupBox1.Controls.Add(Label12);
            GroupBox1.Controls.Add(Label11);
            GroupBox1.Controls.Add(txtkontaktBroj);
            GroupBox1.Controls.Add(Label10);
            GroupBox1.Controls.Add(txtrabat);
            GroupBox1.Controls.Add(cbPovlastena);
            GroupBox1.Controls.Add(cmbMesto);
            GroupBox1.Controls.Add(Label19);
            GroupBox1.Controls.Add(cmbBanka);
            GroupBox1.Controls.Add(cbOdlozeno);
            GroupBox1.Controls.Add(Label9);
            GroupBox1.Controls.Add(Label8);
            GroupBox1.Controls.Add(Label7);
            GroupBox1.Controls.Add(Label6);
            GroupBox1.Controls.Add(Label5);
            GroupBox1.Controls.Add(txtDanocenBroj);
            GroupBox1.Controls.Add(txtEmail);
            GroupBox1.Controls.Add(txtKontaktLice);
            GroupBox1.Controls.Add(txtAdresa);
            GroupBox1.Controls.Add(txtZiro);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Controls.Add(cmbGrupa);
            GroupBox1.Controls.Add(txtLatinIme);
            GroupBox1.Controls.Add(txtIme);
            GroupBox1.Controls.Add(txtKluc);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Location = new System.Drawing.Point(3, 3);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(400, 426);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            // 
            // Label12
            // 
            Label12.Location = new System.Drawing.Point(158, 359);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(16, 19);
            Label12.TabIndex = 47;
            Label12.Text = "%";
            Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label11
            // 
            Label11.Location = new System.Drawing.Point(8, 223);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(100, 19);
            Label11.TabIndex = 46;
            Label11.Text = "Контакт број";
            Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtkontaktBroj
            // 
            txtkontaktBroj.Location = new System.Drawing.Point(114, 223);
            txtkontaktBroj.MaxLength = 100;
            txtkontaktBroj.Name = "txtkontaktBroj";
            txtkontaktBroj.Size = new System.Drawing.Size(72, 20);
            txtkontaktBroj.TabIndex = 45;
            // 
            // Label10
            // 
            Label10.Location = new System.Drawing.Point(38, 360);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(70, 19);
            Label10.TabIndex = 44;
            Label10.Text = "Рабат.";
            Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtrabat
            // 
            txtrabat.Location = new System.Drawing.Point(114, 359);
            txtrabat.MaxLength = 15;
            txtrabat.Name = "txtrabat";
            txtrabat.Size = new System.Drawing.Size(38, 20);
            txtrabat.TabIndex = 43;
            txtrabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbPovlastena
            // 
            cbPovlastena.AutoSize = true;
            cbPovlastena.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            cbPovlastena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbPovlastena.Location = new System.Drawing.Point(277, 360);
            cbPovlastena.Name = "cbPovlastena";
            cbPovlastena.Size = new System.Drawing.Size(117, 30);
            cbPovlastena.TabIndex = 42;
            cbPovlastena.Text = "Големопродажна \r\nцена";
            cbPovlastena.UseVisualStyleBackColor = true;
            // 
            // cmbMesto
            // 
            cmbMesto.BackColor = System.Drawing.Color.Linen;
            cmbMesto.FormattingEnabled = true;
            cmbMesto.Location = new System.Drawing.Point(114, 170);
            cmbMesto.Name = "cmbMesto";
            cmbMesto.Size = new System.Drawing.Size(280, 21);
            cmbMesto.TabIndex = 41;
            // 
            // Label19
            // 
            Label19.Location = new System.Drawing.Point(8, 288);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(100, 19);
            Label19.TabIndex = 40;
            Label19.Text = "Банка /ж-ска";
            Label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBanka
            // 
            cmbBanka.BackColor = System.Drawing.Color.Linen;
            cmbBanka.FormattingEnabled = true;
            cmbBanka.Location = new System.Drawing.Point(114, 288);
            cmbBanka.Name = "cmbBanka";
            cmbBanka.Size = new System.Drawing.Size(170, 21);
            cmbBanka.TabIndex = 4;
            // 
            // cbOdlozeno
            // 
            cbOdlozeno.AutoSize = true;
            cbOdlozeno.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            cbOdlozeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbOdlozeno.Location = new System.Drawing.Point(267, 396);
            cbOdlozeno.Name = "cbOdlozeno";
            cbOdlozeno.Size = new System.Drawing.Size(127, 17);
            cbOdlozeno.TabIndex = 17;
            cbOdlozeno.Text = "Одложено плаќање";
            cbOdlozeno.UseVisualStyleBackColor = true;
            // 
            // Label9
            // 
            Label9.Location = new System.Drawing.Point(38, 316);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(70, 19);
            Label9.TabIndex = 26;
            Label9.Text = "Даночен бр.";
            Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label8
            // 
            Label8.Location = new System.Drawing.Point(8, 243);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(100, 32);
            Label8.TabIndex = 25;
            Label8.Text = "Е-пошта";
            Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label7
            // 
            Label7.Location = new System.Drawing.Point(8, 197);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(100, 19);
            Label7.TabIndex = 24;
            Label7.Text = "Контакт лице";
            Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label6
            // 
            Label6.Location = new System.Drawing.Point(9, 144);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(100, 19);
            Label6.TabIndex = 23;
            Label6.Text = "Адреса";
            Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            Label5.Location = new System.Drawing.Point(8, 169);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(100, 19);
            Label5.TabIndex = 22;
            Label5.Text = "Место";
            Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDanocenBroj
            // 
            txtDanocenBroj.Location = new System.Drawing.Point(114, 315);
            txtDanocenBroj.MaxLength = 50;
            txtDanocenBroj.Name = "txtDanocenBroj";
            txtDanocenBroj.Size = new System.Drawing.Size(170, 20);
            txtDanocenBroj.TabIndex = 9;
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(114, 250);
            txtEmail.MaxLength = 100;
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(170, 20);
            txtEmail.TabIndex = 8;
            // 
            // txtKontaktLice
            // 
            txtKontaktLice.Location = new System.Drawing.Point(114, 197);
            txtKontaktLice.MaxLength = 100;
            txtKontaktLice.Name = "txtKontaktLice";
            txtKontaktLice.Size = new System.Drawing.Size(170, 20);
            txtKontaktLice.TabIndex = 7;
            // 
            // txtAdresa
            // 
            txtAdresa.Location = new System.Drawing.Point(114, 144);
            txtAdresa.MaxLength = 100;
            txtAdresa.Name = "txtAdresa";
            txtAdresa.Size = new System.Drawing.Size(280, 20);
            txtAdresa.TabIndex = 6;
            // 
            // txtZiro
            // 
            txtZiro.Location = new System.Drawing.Point(294, 288);
            txtZiro.MaxLength = 50;
            txtZiro.Name = "txtZiro";
            txtZiro.Size = new System.Drawing.Size(100, 20);
            txtZiro.TabIndex = 5;
            // 
            // Label4
            // 
            Label4.Location = new System.Drawing.Point(8, 100);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(100, 19);
            Label4.TabIndex = 10;
            Label4.Text = "Вид дел. партнер";
            Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            Label3.Location = new System.Drawing.Point(8, 74);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(100, 19);
            Label3.TabIndex = 9;
            Label3.Text = "Име";
            Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label1
            // 
            Label1.Location = new System.Drawing.Point(8, 49);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(100, 19);
            Label1.TabIndex = 8;
            Label1.Text = "Име";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbGrupa
            // 
            cmbGrupa.BackColor = System.Drawing.Color.Linen;
            cmbGrupa.FormattingEnabled = true;
            cmbGrupa.Location = new System.Drawing.Point(114, 100);
            cmbGrupa.Name = "cmbGrupa";
            cmbGrupa.Size = new System.Drawing.Size(280, 21);
            cmbGrupa.TabIndex = 3;
            // 
            // txtLatinIme
            // 
            txtLatinIme.BackColor = System.Drawing.Color.Linen;
            txtLatinIme.Location = new System.Drawing.Point(114, 74);
            txtLatinIme.MaxLength = 100;
            txtLatinIme.Name = "txtLatinIme";
            txtLatinIme.Size = new System.Drawing.Size(280, 20);
            txtLatinIme.TabIndex = 2;
            // 
            // txtIme
            // 
            txtIme.BackColor = System.Drawing.Color.Linen;
            txtIme.Location = new System.Drawing.Point(114, 48);
            txtIme.MaxLength = 100;
            txtIme.Name = "txtIme";
            txtIme.Size = new System.Drawing.Size(280, 20);
            txtIme.TabIndex = 1;
            // 
            // txtKluc
            // 
            txtKluc.BackColor = System.Drawing.Color.Linen;
            txtKluc.Location = new System.Drawing.Point(114, 22);
            txtKluc.MaxLength = 20;
            txtKluc.Name = "txtKluc";
            txtKluc.Size = new System.Drawing.Size(72, 20);
            txtKluc.TabIndex = 0;
            // 
            // Label2
            // 
            Label2.Location = new System.Drawing.Point(9, 20);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(100, 20);
            Label2.TabIndex = 4;
            Label2.Text = "Шифра";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnIzlezi
            // 
            btnIzlezi.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            btnIzlezi.Image = global::Atlas.My.Resources.Resources.Izlezi_sredno;
            btnIzlezi.Location = new System.Drawing.Point(6, 378);
            btnIzlezi.Name = "btnIzlezi";
            btnIzlezi.Size = new System.Drawing.Size(75, 75);
            btnIzlezi.TabIndex = 18;
            btnIzlezi.Text = "Излез";
            btnIzlezi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnIzlezi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnIzlezi.UseVisualStyleBackColor = true;
            // 
            // btnBrisi
            // 
            btnBrisi.Image = global::Atlas.My.Resources.Resources.brisiprazno_sredno;
            btnBrisi.Location = new System.Drawing.Point(6, 159);
            btnBrisi.Name = "btnBrisi";
            btnBrisi.Size = new System.Drawing.Size(75, 75);
            btnBrisi.TabIndex = 17;
            btnBrisi.Text = "Бриши";
            btnBrisi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnBrisi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnBrisi.UseVisualStyleBackColor = true;
            // 
            // btnPecati
            // 
            btnPecati.Image = global::Atlas.My.Resources.Resources.pecati_sredno;
            btnPecati.Location = new System.Drawing.Point(6, 236);
            btnPecati.Name = "btnPecati";
            btnPecati.Size = new System.Drawing.Size(75, 75);
            btnPecati.TabIndex = 16;
            btnPecati.Text = "Печати";
            btnPecati.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnPecati.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnPecati.UseVisualStyleBackColor = true;
            // 
            // btnPromeni
            // 
            btnPromeni.Image = global::Atlas.My.Resources.Resources.promeni_sredno;
            btnPromeni.Location = new System.Drawing.Point(6, 81);
            btnPromeni.Name = "btnPromeni";
            btnPromeni.Size = new System.Drawing.Size(75, 75);
            btnPromeni.TabIndex = 15;
            btnPromeni.Text = "Промени";
            btnPromeni.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnPromeni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnPromeni.UseVisualStyleBackColor = true;
            // 
            // btnNov
            // 
            btnNov.Image = global::Atlas.My.Resources.Resources.nov_sredno;
            btnNov.Location = new System.Drawing.Point(6, 4);
            btnNov.Name = "btnNov";
            btnNov.Size = new System.Drawing.Size(75, 75);
            btnNov.TabIndex = 14;
            btnNov.Text = "Ново";
            btnNov.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnNov.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnNov.UseVisualStyleBackColor = true;
            // 
            // frmDelPartneri
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 461);
            Controls.Add(SplitContainer1);
            MinimumSize = new System.Drawing.Size(800, 500);
            Name = "frmDelPartneri";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Деловни партнери";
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

        private System.Windows.Forms.SplitContainer _SplitContainer1;

        internal virtual System.Windows.Forms.SplitContainer SplitContainer1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _SplitContainer1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        private System.Windows.Forms.SplitContainer _SplitContainer2;

        internal virtual System.Windows.Forms.SplitContainer SplitContainer2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _SplitContainer2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer2 = value;
            }
        }

        private System.Windows.Forms.BindingNavigator _bnGrid;

        internal virtual System.Windows.Forms.BindingNavigator bnGrid
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _bnGrid;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _bnGrid = value;
            }
        }

        private System.Windows.Forms.ToolStripLabel _BindingNavigatorCountItem;

        internal virtual System.Windows.Forms.ToolStripLabel BindingNavigatorCountItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorCountItem;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorCountItem = value;
            }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveFirstItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveFirstItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorMoveFirstItem;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorMoveFirstItem = value;
            }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMovePreviousItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMovePreviousItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorMovePreviousItem;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorMovePreviousItem = value;
            }
        }

        private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator;

        internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorSeparator;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorSeparator = value;
            }
        }

        private System.Windows.Forms.ToolStripTextBox _bnGridPositionItem;

        internal virtual System.Windows.Forms.ToolStripTextBox bnGridPositionItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _bnGridPositionItem;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _bnGridPositionItem = value;
            }
        }

        private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator1;

        internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorSeparator1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorSeparator1 = value;
            }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveNextItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveNextItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorMoveNextItem;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorMoveNextItem = value;
            }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveLastItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveLastItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorMoveLastItem;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorMoveLastItem = value;
            }
        }

        private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator2;

        internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BindingNavigatorSeparator2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BindingNavigatorSeparator2 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtBaraj;

        internal virtual System.Windows.Forms.TextBox txtBaraj
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtBaraj;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_TextChanged = new EventHandler(txtBaraj_TextChanged);
                if (_txtBaraj is not null)
                {
                    _txtBaraj.TextChanged -= value_TextChanged;
                }

                _txtBaraj = value;
                if (_txtBaraj is not null)
                {
                    _txtBaraj.TextChanged += value_TextChanged;
                }
            }
        }

        private System.Windows.Forms.ComboBox _cmbBaraj;

        internal virtual System.Windows.Forms.ComboBox cmbBaraj
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmbBaraj;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_SelectedIndexChanged = new EventHandler(cmbBaraj_SelectedIndexChanged);
                if (_cmbBaraj is not null)
                {
                    _cmbBaraj.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cmbBaraj = value;
                if (_cmbBaraj is not null)
                {
                    _cmbBaraj.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }

        private System.Windows.Forms.CheckBox _cbPasiven;

        internal virtual System.Windows.Forms.CheckBox cbPasiven
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cbPasiven;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _cbPasiven = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox1;

        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtKluc;

        internal virtual System.Windows.Forms.TextBox txtKluc
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtKluc;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtKluc = value;
            }
        }

        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private System.Windows.Forms.Button _btnIzlezi;

        internal virtual System.Windows.Forms.Button btnIzlezi
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnIzlezi;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(btnIzlezi_Click);
                if (_btnIzlezi is not null)
                {
                    _btnIzlezi.Click -= value_Click;
                }

                _btnIzlezi = value;
                if (_btnIzlezi is not null)
                {
                    _btnIzlezi.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnBrisi;

        internal virtual System.Windows.Forms.Button btnBrisi
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnBrisi;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(btnBrisi_Click);
                if (_btnBrisi is not null)
                {
                    _btnBrisi.Click -= value_Click;
                }

                _btnBrisi = value;
                if (_btnBrisi is not null)
                {
                    _btnBrisi.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnPecati;

        internal virtual System.Windows.Forms.Button btnPecati
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnPecati;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(btnPecati_Click);
                if (_btnPecati is not null)
                {
                    _btnPecati.Click -= value_Click;
                }

                _btnPecati = value;
                if (_btnPecati is not null)
                {
                    _btnPecati.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnPromeni;

        internal virtual System.Windows.Forms.Button btnPromeni
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnPromeni;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(btnPromeni_Click);
                if (_btnPromeni is not null)
                {
                    _btnPromeni.Click -= value_Click;
                }

                _btnPromeni = value;
                if (_btnPromeni is not null)
                {
                    _btnPromeni.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnNov;

        internal virtual System.Windows.Forms.Button btnNov
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnNov;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(btnNov_Click);
                if (_btnNov is not null)
                {
                    _btnNov.Click -= value_Click;
                }

                _btnNov = value;
                if (_btnNov is not null)
                {
                    _btnNov.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.CheckBox _cbOdlozeno;

        internal virtual System.Windows.Forms.CheckBox cbOdlozeno
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cbOdlozeno;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _cbOdlozeno = value;
            }
        }

        private System.Windows.Forms.Label _Label9;

        internal virtual System.Windows.Forms.Label Label9
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label9;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        private System.Windows.Forms.Label _Label8;

        internal virtual System.Windows.Forms.Label Label8
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label8;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        private System.Windows.Forms.Label _Label7;

        internal virtual System.Windows.Forms.Label Label7
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label7;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        private System.Windows.Forms.Label _Label6;

        internal virtual System.Windows.Forms.Label Label6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label6;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        private System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.Label Label5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtDanocenBroj;

        internal virtual System.Windows.Forms.TextBox txtDanocenBroj
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtDanocenBroj;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtDanocenBroj = value;
            }
        }

        private System.Windows.Forms.TextBox _txtEmail;

        internal virtual System.Windows.Forms.TextBox txtEmail
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtEmail;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtEmail = value;
            }
        }

        private System.Windows.Forms.TextBox _txtKontaktLice;

        internal virtual System.Windows.Forms.TextBox txtKontaktLice
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtKontaktLice;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtKontaktLice = value;
            }
        }

        private System.Windows.Forms.TextBox _txtAdresa;

        internal virtual System.Windows.Forms.TextBox txtAdresa
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtAdresa;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_LostFocus = new EventHandler(txtNabavnaCena_LostFocus);
                if (_txtAdresa is not null)
                {
                    _txtAdresa.LostFocus -= value_LostFocus;
                }

                _txtAdresa = value;
                if (_txtAdresa is not null)
                {
                    _txtAdresa.LostFocus += value_LostFocus;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtZiro;

        internal virtual System.Windows.Forms.TextBox txtZiro
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtZiro;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtZiro = value;
            }
        }

        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.ComboBox _cmbGrupa;

        internal virtual System.Windows.Forms.ComboBox cmbGrupa
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmbGrupa;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var value_KeyDown = new System.Windows.Forms.KeyEventHandler(cmbGrupa_KeyDown);
                if (_cmbGrupa is not null)
                {
                    _cmbGrupa.KeyDown -= value_KeyDown;
                }

                _cmbGrupa = value;
                if (_cmbGrupa is not null)
                {
                    _cmbGrupa.KeyDown += value_KeyDown;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtLatinIme;

        internal virtual System.Windows.Forms.TextBox txtLatinIme
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtLatinIme;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtLatinIme = value;
            }
        }

        private System.Windows.Forms.TextBox _txtIme;

        internal virtual System.Windows.Forms.TextBox txtIme
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtIme;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtIme = value;
            }
        }

        private System.Windows.Forms.Label _Label19;

        internal virtual System.Windows.Forms.Label Label19
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label19;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label19 = value;
            }
        }

        private System.Windows.Forms.ComboBox _cmbBanka;

        internal virtual System.Windows.Forms.ComboBox cmbBanka
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmbBanka;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var value_KeyDown = new System.Windows.Forms.KeyEventHandler(cmbBanka_KeyDown);
                if (_cmbBanka is not null)
                {
                    _cmbBanka.KeyDown -= value_KeyDown;
                }

                _cmbBanka = value;
                if (_cmbBanka is not null)
                {
                    _cmbBanka.KeyDown += value_KeyDown;
                }
            }
        }

        private System.Windows.Forms.ComboBox _cmbMesto;

        internal virtual System.Windows.Forms.ComboBox cmbMesto
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmbMesto;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var value_KeyDown = new System.Windows.Forms.KeyEventHandler(cmbMesto_KeyDown);
                if (_cmbMesto is not null)
                {
                    _cmbMesto.KeyDown -= value_KeyDown;
                }

                _cmbMesto = value;
                if (_cmbMesto is not null)
                {
                    _cmbMesto.KeyDown += value_KeyDown;
                }
            }
        }

        private System.Windows.Forms.Label _Label10;

        internal virtual System.Windows.Forms.Label Label10
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label10;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtrabat;

        internal virtual System.Windows.Forms.TextBox txtrabat
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtrabat;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtrabat = value;
            }
        }

        private System.Windows.Forms.CheckBox _cbPovlastena;

        internal virtual System.Windows.Forms.CheckBox cbPovlastena
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cbPovlastena;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _cbPovlastena = value;
            }
        }

        private System.Windows.Forms.Label _Label11;

        internal virtual System.Windows.Forms.Label Label11
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label11;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label11 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtkontaktBroj;

        internal virtual System.Windows.Forms.TextBox txtkontaktBroj
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtkontaktBroj;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtkontaktBroj = value;
            }
        }

        private System.Windows.Forms.Label _Label12;

        internal virtual System.Windows.Forms.Label Label12
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label12;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        private System.Windows.Forms.DataGridView _gridBaza;

        internal virtual System.Windows.Forms.DataGridView gridBaza
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _gridBaza;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_SelectionChanged = new EventHandler(gridBaza_SelectionChanged);
                if (_gridBaza is not null)
                {
                    _gridBaza.SelectionChanged -= value_SelectionChanged;
                }

                _gridBaza = value;
                if (_gridBaza is not null)
                {
                    _gridBaza.SelectionChanged += value_SelectionChanged;
                }
            }
        }
    }
}
