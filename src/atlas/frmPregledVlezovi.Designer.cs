using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace Atlas
{
	[DesignerGenerated()]
	public partial class frmPregledVlezovi : Form
	{

	//Form overrides dispose to clean up the component list.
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	[DebuggerStepThrough()]private void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.btnPecatiPregled = new System.Windows.Forms.Button();
			this.btnBrisi = new System.Windows.Forms.Button();
			this.btnPromeni = new System.Windows.Forms.Button();
			this.btnPrikazi = new System.Windows.Forms.Button();
			this.btnExcel = new System.Windows.Forms.Button();
			this.btnPecati = new System.Windows.Forms.Button();
			this.btnIzlezi = new System.Windows.Forms.Button();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtDataOd = new System.Windows.Forms.DateTimePicker();
			this.txtDataDo = new System.Windows.Forms.DateTimePicker();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.cmbDelPartner = new System.Windows.Forms.ComboBox();
			this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
			this.SplitContainer3 = new System.Windows.Forms.SplitContainer();
			this.gridBaza = new System.Windows.Forms.DataGridView();
			this.txtvkKol = new System.Windows.Forms.TextBox();
			this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ПлатенаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.НеплатенаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridBaza1 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer1).BeginInit();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer2).BeginInit();
			this.SplitContainer2.Panel1.SuspendLayout();
			this.SplitContainer2.Panel2.SuspendLayout();
			this.SplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer3).BeginInit();
			this.SplitContainer3.Panel1.SuspendLayout();
			this.SplitContainer3.Panel2.SuspendLayout();
			this.SplitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridBaza).BeginInit();
			this.ContextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridBaza1).BeginInit();
			this.SuspendLayout();
			//
			//SplitContainer1
			//
			this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.SplitContainer1.IsSplitterFixed = true;
			this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			//SplitContainer1.Panel1
			//
			this.SplitContainer1.Panel1.Controls.Add(this.btnPecatiPregled);
			this.SplitContainer1.Panel1.Controls.Add(this.btnBrisi);
			this.SplitContainer1.Panel1.Controls.Add(this.btnPromeni);
			this.SplitContainer1.Panel1.Controls.Add(this.btnPrikazi);
			this.SplitContainer1.Panel1.Controls.Add(this.btnExcel);
			this.SplitContainer1.Panel1.Controls.Add(this.btnPecati);
			this.SplitContainer1.Panel1.Controls.Add(this.btnIzlezi);
			this.SplitContainer1.Panel1.Controls.Add(this.GroupBox2);
			this.SplitContainer1.Panel1.Controls.Add(this.GroupBox1);
			//
			//SplitContainer1.Panel2
			//
			this.SplitContainer1.Panel2.Controls.Add(this.SplitContainer2);
			this.SplitContainer1.Size = new System.Drawing.Size(998, 505);
			this.SplitContainer1.SplitterDistance = 85;
			this.SplitContainer1.TabIndex = 0;
			//
			//btnPecatiPregled
			//
			this.btnPecatiPregled.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnPecatiPregled.Image = Atlas.My.Resources.Resources.pecati_sredno;
			this.btnPecatiPregled.Location = new System.Drawing.Point(694, 6);
			this.btnPecatiPregled.Name = "btnPecatiPregled";
			this.btnPecatiPregled.Size = new System.Drawing.Size(75, 76);
			this.btnPecatiPregled.TabIndex = 25;
			this.btnPecatiPregled.Text = "Печати\r\nПреглед";
			this.btnPecatiPregled.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPecatiPregled.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPecatiPregled.UseVisualStyleBackColor = true;
			//
			//btnBrisi
			//
			this.btnBrisi.Image = Atlas.My.Resources.Resources.brisiprazno_sredno;
			this.btnBrisi.Location = new System.Drawing.Point(529, 6);
			this.btnBrisi.Name = "btnBrisi";
			this.btnBrisi.Size = new System.Drawing.Size(75, 76);
			this.btnBrisi.TabIndex = 24;
			this.btnBrisi.Text = "Бриши\r\nдокумент";
			this.btnBrisi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnBrisi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnBrisi.UseVisualStyleBackColor = true;
			//
			//btnPromeni
			//
			this.btnPromeni.Image = Atlas.My.Resources.Resources.promeni_sredno1;
			this.btnPromeni.Location = new System.Drawing.Point(453, 6);
			this.btnPromeni.Name = "btnPromeni";
			this.btnPromeni.Size = new System.Drawing.Size(75, 76);
			this.btnPromeni.TabIndex = 23;
			this.btnPromeni.Text = "Промени";
			this.btnPromeni.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPromeni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPromeni.UseVisualStyleBackColor = true;
			//
			//btnPrikazi
			//
			this.btnPrikazi.Image = Atlas.My.Resources.Resources.prikazi_sredno;
			this.btnPrikazi.Location = new System.Drawing.Point(377, 6);
			this.btnPrikazi.Name = "btnPrikazi";
			this.btnPrikazi.Size = new System.Drawing.Size(75, 76);
			this.btnPrikazi.TabIndex = 22;
			this.btnPrikazi.Text = "Прикажи";
			this.btnPrikazi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPrikazi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPrikazi.UseVisualStyleBackColor = true;
			//
			//btnExcel
			//
			this.btnExcel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnExcel.Enabled = false;
			this.btnExcel.Image = Atlas.My.Resources.Resources.excel_sredno;
			this.btnExcel.Location = new System.Drawing.Point(845, 6);
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new System.Drawing.Size(75, 76);
			this.btnExcel.TabIndex = 21;
			this.btnExcel.Text = "Excel";
			this.btnExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnExcel.UseVisualStyleBackColor = true;
			//
			//btnPecati
			//
			this.btnPecati.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnPecati.Image = Atlas.My.Resources.Resources.pecati_sredno;
			this.btnPecati.Location = new System.Drawing.Point(770, 6);
			this.btnPecati.Name = "btnPecati";
			this.btnPecati.Size = new System.Drawing.Size(75, 76);
			this.btnPecati.TabIndex = 20;
			this.btnPecati.Text = "Печати\r\nДокумент";
			this.btnPecati.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPecati.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPecati.UseVisualStyleBackColor = true;
			//
			//btnIzlezi
			//
			this.btnIzlezi.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnIzlezi.Image = Atlas.My.Resources.Resources.Izlezi_sredno;
			this.btnIzlezi.Location = new System.Drawing.Point(920, 6);
			this.btnIzlezi.Name = "btnIzlezi";
			this.btnIzlezi.Size = new System.Drawing.Size(75, 76);
			this.btnIzlezi.TabIndex = 19;
			this.btnIzlezi.Text = "Излез";
			this.btnIzlezi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnIzlezi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnIzlezi.UseVisualStyleBackColor = true;
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.Label5);
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.txtDataOd);
			this.GroupBox2.Controls.Add(this.txtDataDo);
			this.GroupBox2.Location = new System.Drawing.Point(243, 3);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(130, 76);
			this.GroupBox2.TabIndex = 1;
			this.GroupBox2.TabStop = false;
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(8, 45);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(22, 13);
			this.Label5.TabIndex = 8;
			this.Label5.Text = "До";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(8, 18);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(21, 13);
			this.Label3.TabIndex = 7;
			this.Label3.Text = "Од";
			//
			//txtDataOd
			//
			this.txtDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataOd.Location = new System.Drawing.Point(33, 15);
			this.txtDataOd.Name = "txtDataOd";
			this.txtDataOd.Size = new System.Drawing.Size(91, 20);
			this.txtDataOd.TabIndex = 5;
			//
			//txtDataDo
			//
			this.txtDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataDo.Location = new System.Drawing.Point(33, 41);
			this.txtDataDo.Name = "txtDataDo";
			this.txtDataDo.Size = new System.Drawing.Size(91, 20);
			this.txtDataDo.TabIndex = 6;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Controls.Add(this.cmbDelPartner);
			this.GroupBox1.Location = new System.Drawing.Point(3, 3);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(235, 76);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(8, 22);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(77, 13);
			this.Label4.TabIndex = 93;
			this.Label4.Text = "Дел Партнер:";
			//
			//cmbDelPartner
			//
			this.cmbDelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.cmbDelPartner.FormattingEnabled = true;
			this.cmbDelPartner.Location = new System.Drawing.Point(6, 38);
			this.cmbDelPartner.Name = "cmbDelPartner";
			this.cmbDelPartner.Size = new System.Drawing.Size(224, 21);
			this.cmbDelPartner.TabIndex = 2;
			//
			//SplitContainer2
			//
			this.SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.SplitContainer2.IsSplitterFixed = true;
			this.SplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer2.Name = "SplitContainer2";
			this.SplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			//SplitContainer2.Panel1
			//
			this.SplitContainer2.Panel1.Controls.Add(this.SplitContainer3);
			//
			//SplitContainer2.Panel2
			//
			this.SplitContainer2.Panel2.Controls.Add(this.gridBaza1);
			this.SplitContainer2.Size = new System.Drawing.Size(998, 416);
			this.SplitContainer2.SplitterDistance = 234;
			this.SplitContainer2.TabIndex = 0;
			//
			//SplitContainer3
			//
			this.SplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.SplitContainer3.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer3.Name = "SplitContainer3";
			this.SplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			//SplitContainer3.Panel1
			//
			this.SplitContainer3.Panel1.Controls.Add(this.gridBaza);
			//
			//SplitContainer3.Panel2
			//
			this.SplitContainer3.Panel2.Controls.Add(this.txtvkKol);
			this.SplitContainer3.Size = new System.Drawing.Size(998, 234);
			this.SplitContainer3.SplitterDistance = 200;
			this.SplitContainer3.TabIndex = 0;
			//
			//gridBaza
			//
			this.gridBaza.AllowUserToAddRows = false;
			this.gridBaza.AllowUserToDeleteRows = false;
			this.gridBaza.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridBaza.ContextMenuStrip = this.ContextMenuStrip1;
			this.gridBaza.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridBaza.Location = new System.Drawing.Point(0, 0);
			this.gridBaza.Name = "gridBaza";
			this.gridBaza.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridBaza.Size = new System.Drawing.Size(998, 200);
			this.gridBaza.TabIndex = 5;
			//
			//txtvkKol
			//
			this.txtvkKol.Location = new System.Drawing.Point(426, 6);
			this.txtvkKol.Name = "txtvkKol";
			this.txtvkKol.ReadOnly = true;
			this.txtvkKol.Size = new System.Drawing.Size(53, 20);
			this.txtvkKol.TabIndex = 5;
			this.txtvkKol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//ContextMenuStrip1
			//
			this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ПлатенаToolStripMenuItem, this.НеплатенаToolStripMenuItem});
			this.ContextMenuStrip1.Name = "ContextMenuStrip1";
			this.ContextMenuStrip1.Size = new System.Drawing.Size(156, 48);
			//
			//ПлатенаToolStripMenuItem
			//
			this.ПлатенаToolStripMenuItem.Name = "ПлатенаToolStripMenuItem";
			this.ПлатенаToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.ПлатенаToolStripMenuItem.Text = "Испорачана";
			//
			//НеплатенаToolStripMenuItem
			//
			this.НеплатенаToolStripMenuItem.Name = "НеплатенаToolStripMenuItem";
			this.НеплатенаToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.НеплатенаToolStripMenuItem.Text = "Неиспорачана";
			//
			//gridBaza1
			//
			this.gridBaza1.AllowUserToAddRows = false;
			this.gridBaza1.AllowUserToDeleteRows = false;
			this.gridBaza1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridBaza1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridBaza1.Location = new System.Drawing.Point(0, 0);
			this.gridBaza1.Name = "gridBaza1";
			this.gridBaza1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridBaza1.Size = new System.Drawing.Size(998, 178);
			this.gridBaza1.TabIndex = 5;
			//
			//frmPregledVlezovi
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(998, 505);
			this.Controls.Add(this.SplitContainer1);
			this.MinimumSize = new System.Drawing.Size(936, 544);
			this.Name = "frmPregledVlezovi";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Преглед на влезови";
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
			this.SplitContainer1.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.SplitContainer2.Panel1.ResumeLayout(false);
			this.SplitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitContainer2).EndInit();
			this.SplitContainer2.ResumeLayout(false);
			this.SplitContainer3.Panel1.ResumeLayout(false);
			this.SplitContainer3.Panel2.ResumeLayout(false);
			this.SplitContainer3.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer3).EndInit();
			this.SplitContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridBaza).EndInit();
			this.ContextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridBaza1).EndInit();
			this.ResumeLayout(false);

	}
		internal virtual SplitContainer SplitContainer1 {
			get {
				return _SplitContainer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_SplitContainer1 = value;
			}
		}
		private SplitContainer _SplitContainer1;
		internal virtual GroupBox GroupBox2 {
			get {
				return _GroupBox2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_GroupBox2 = value;
			}
		}
		private GroupBox _GroupBox2;
		internal virtual GroupBox GroupBox1 {
			get {
				return _GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_GroupBox1 = value;
			}
		}
		private GroupBox _GroupBox1;

		internal virtual SplitContainer SplitContainer2 {
			get {
				return _SplitContainer2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_SplitContainer2 = value;
			}
		}
		private SplitContainer _SplitContainer2;
		internal virtual DataGridView gridBaza {
			get {
				return _gridBaza;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DataGridViewCellEventHandler CellContentClickEventHandler = new DataGridViewCellEventHandler(gridBaza_CellContentClick);
				EventHandler SelectionChangedEventHandler = new EventHandler(gridBaza_SelectionChanged);
				DataGridView var_gridBaza = _gridBaza;
				if (var_gridBaza != null) {
					var_gridBaza.CellContentClick -= CellContentClickEventHandler;
					var_gridBaza.SelectionChanged -= SelectionChangedEventHandler;
				}
				_gridBaza = value;
				var_gridBaza = _gridBaza;
				if (var_gridBaza != null) {
					var_gridBaza.CellContentClick += CellContentClickEventHandler;
					var_gridBaza.SelectionChanged += SelectionChangedEventHandler;
				}
			}
		}
		private DataGridView _gridBaza;
		internal virtual DataGridView gridBaza1 {
			get {
				return _gridBaza1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_gridBaza1 = value;
			}
		}
		private DataGridView _gridBaza1;
		internal virtual Button btnIzlezi {
			get {
				return _btnIzlezi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler ClickEventHandler = new EventHandler(btnIzlezi_Click);
				Button var_btnIzlezi = _btnIzlezi;
				if (var_btnIzlezi != null) {
					var_btnIzlezi.Click -= ClickEventHandler;
				}
				_btnIzlezi = value;
				var_btnIzlezi = _btnIzlezi;
				if (var_btnIzlezi != null) {
					var_btnIzlezi.Click += ClickEventHandler;
				}
			}
		}
		private Button _btnIzlezi;
		internal virtual Button btnExcel {
			get {
				return _btnExcel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_btnExcel = value;
			}
		}
		private Button _btnExcel;
		internal virtual Button btnPecati {
			get {
				return _btnPecati;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler ClickEventHandler = new EventHandler(btnPecati_Click);
				Button var_btnPecati = _btnPecati;
				if (var_btnPecati != null) {
					var_btnPecati.Click -= ClickEventHandler;
				}
				_btnPecati = value;
				var_btnPecati = _btnPecati;
				if (var_btnPecati != null) {
					var_btnPecati.Click += ClickEventHandler;
				}
			}
		}
		private Button _btnPecati;
		internal virtual Button btnPrikazi {
			get {
				return _btnPrikazi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler ClickEventHandler = new EventHandler(btnPrikazi_Click);
				Button var_btnPrikazi = _btnPrikazi;
				if (var_btnPrikazi != null) {
					var_btnPrikazi.Click -= ClickEventHandler;
				}
				_btnPrikazi = value;
				var_btnPrikazi = _btnPrikazi;
				if (var_btnPrikazi != null) {
					var_btnPrikazi.Click += ClickEventHandler;
				}
			}
		}
		private Button _btnPrikazi;
		internal virtual Button btnPromeni {
			get {
				return _btnPromeni;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler ClickEventHandler = new EventHandler(btnPromeni_Click);
				Button var_btnPromeni = _btnPromeni;
				if (var_btnPromeni != null) {
					var_btnPromeni.Click -= ClickEventHandler;
				}
				_btnPromeni = value;
				var_btnPromeni = _btnPromeni;
				if (var_btnPromeni != null) {
					var_btnPromeni.Click += ClickEventHandler;
				}
			}
		}
		private Button _btnPromeni;
		internal virtual Button btnBrisi {
			get {
				return _btnBrisi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler ClickEventHandler = new EventHandler(btnBrisi_Click);
				Button var_btnBrisi = _btnBrisi;
				if (var_btnBrisi != null) {
					var_btnBrisi.Click -= ClickEventHandler;
				}
				_btnBrisi = value;
				var_btnBrisi = _btnBrisi;
				if (var_btnBrisi != null) {
					var_btnBrisi.Click += ClickEventHandler;
				}
			}
		}
		private Button _btnBrisi;
		internal virtual ComboBox cmbDelPartner {
			get {
				return _cmbDelPartner;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler KeyDownEventHandler = new KeyEventHandler(cmbDelPartner_KeyDown);
				ComboBox var_cmbDelPartner = _cmbDelPartner;
				if (var_cmbDelPartner != null) {
					var_cmbDelPartner.KeyDown -= KeyDownEventHandler;
				}
				_cmbDelPartner = value;
				var_cmbDelPartner = _cmbDelPartner;
				if (var_cmbDelPartner != null) {
					var_cmbDelPartner.KeyDown += KeyDownEventHandler;
				}
			}
		}
		private ComboBox _cmbDelPartner;
		internal virtual DateTimePicker txtDataOd {
			get {
				return _txtDataOd;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtDataOd = value;
			}
		}
		private DateTimePicker _txtDataOd;
		internal virtual DateTimePicker txtDataDo {
			get {
				return _txtDataDo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtDataDo = value;
			}
		}
		private DateTimePicker _txtDataDo;
		internal virtual SplitContainer SplitContainer3 {
			get {
				return _SplitContainer3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_SplitContainer3 = value;
			}
		}
		private SplitContainer _SplitContainer3;
		internal virtual Label Label4 {
			get {
				return _Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label4 = value;
			}
		}
		private Label _Label4;
		internal virtual Label Label5 {
			get {
				return _Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label5 = value;
			}
		}
		private Label _Label5;
		internal virtual Label Label3 {
			get {
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label3 = value;
			}
		}
		private Label _Label3;
		internal virtual TextBox txtvkKol {
			get {
				return _txtvkKol;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtvkKol = value;
			}
		}
		private TextBox _txtvkKol;
		internal virtual Button btnPecatiPregled {
			get {
				return _btnPecatiPregled;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler ClickEventHandler = new EventHandler(btnPecatiPregled_Click);
				Button var_btnPecatiPregled = _btnPecatiPregled;
				if (var_btnPecatiPregled != null) {
					var_btnPecatiPregled.Click -= ClickEventHandler;
				}
				_btnPecatiPregled = value;
				var_btnPecatiPregled = _btnPecatiPregled;
				if (var_btnPecatiPregled != null) {
					var_btnPecatiPregled.Click += ClickEventHandler;
				}
			}
		}
		private Button _btnPecatiPregled;
		internal virtual ContextMenuStrip ContextMenuStrip1 {
			get {
				return _ContextMenuStrip1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ContextMenuStrip1 = value;
			}
		}
		private ContextMenuStrip _ContextMenuStrip1;
		internal virtual ToolStripMenuItem ПлатенаToolStripMenuItem {
			get {
				return _ПлатенаToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ПлатенаToolStripMenuItem = value;
			}
		}
		private ToolStripMenuItem _ПлатенаToolStripMenuItem;
		internal virtual ToolStripMenuItem НеплатенаToolStripMenuItem {
			get {
				return _НеплатенаToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_НеплатенаToolStripMenuItem = value;
			}
		}
		private ToolStripMenuItem _НеплатенаToolStripMenuItem;
		private string PrintSQL;
		private string Report;
		private string Tabela;
		private DateTime DataOd;
		private DateTime DataDo;
		private string zaNaracka;
		private string NarackaBroj;
		private int DelPartner;
		private string KojDelPartner;
		private DateTime DataPriem;
		private double VkKol;
		private double siteKOl;
	}

}
