/*
 * Lists goods-issue documents (matVidDok = 2) from dMater for a date range and an optional
 * business partner, shows the lines of the selected document, and lets the user delete, edit or
 * print them. Load fills the partner combo and the default dates. Prikazi runs PopolniTabela,
 * which empties dPrintSQL, reads the matching documents, sums each one's quantity through Soberi,
 * adds a grid row and copies the row into dPrintSQL. Changing the selection in gridBaza runs
 * PopolniTabela1, which fills gridBaza1 with that document's lines. Values pass between these
 * methods through form fields such as NarackaBroj and VkKol, so the order of calls matters. The
 * overview print reads back whatever the last listing wrote to dPrintSQL.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Atlas
{
	/// <summary>
	/// Layout: a fixed top panel holds the filters and buttons, and below it the document list with
	/// its total box sits above the line grid.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmPregledIzlezi : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns ContextMenuStrip1 and is disposed together with it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.SplitContainer SplitContainer1;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.SplitContainer SplitContainer2;
		/// <summary>
		/// Document list, filled row by row in PopolniTabela rather than bound. Its current row
		/// decides what gridBaza1 shows and what delete, edit and print act on.
		/// </summary>
		internal System.Windows.Forms.DataGridView gridBaza;
		/// <summary>
		/// Lines of the document selected in gridBaza, rebound through a new BindingSource on each
		/// selection change.
		/// </summary>
		internal System.Windows.Forms.DataGridView gridBaza1;
		internal System.Windows.Forms.Button btnIzlezi;
		internal System.Windows.Forms.Button btnExcel;
		internal System.Windows.Forms.Button btnPecati;
		internal System.Windows.Forms.Button btnPrikazi;
		internal System.Windows.Forms.Button btnPromeni;
		internal System.Windows.Forms.Button btnBrisi;
		internal System.Windows.Forms.ComboBox cmbDelPartner;
		internal System.Windows.Forms.DateTimePicker txtDataOd;
		internal System.Windows.Forms.DateTimePicker txtDataDo;
		internal System.Windows.Forms.SplitContainer SplitContainer3;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label Label3;
		/// <summary>
		/// Read-only display of siteKOl, the sum of the quantity column over the listed documents.
		/// </summary>
		internal System.Windows.Forms.TextBox txtvkKol;
		internal System.Windows.Forms.Button btnPecatiPregled;
		internal System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
		internal System.Windows.Forms.ToolStripMenuItem ПлатенаToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem НеплатенаToolStripMenuItem;

		/// <summary>
		/// PrintSQL, Report and Tabela are set by the print methods just before they use them.
		/// </summary>
		string PrintSQL;
		string Report;
		string Tabela;
		/// <summary>
		/// Snapshot of the date pickers taken at the start of each listing.
		/// </summary>
		DateTime DataOd;
		DateTime DataDo;
		/// <summary>
		/// Key of the document being acted on. PopolniTabela1, BrisiNaracka and pecatiDokument each
		/// overwrite it from column 0 of the current gridBaza row.
		/// </summary>
		string zaNaracka;
		/// <summary>
		/// NarackaBroj through DataPriem hold the values of the reader row being processed in
		/// PopolniTabela. Soberi reads NarackaBroj from here.
		/// </summary>
		string NarackaBroj;
		int DelPartner;
		string KojDelPartner;
		DateTime DataPriem;
		/// <summary>
		/// Quantity total of one document, written by SoberiVkupnoKol and read right after the call
		/// in PopolniTabela.
		/// </summary>
		double VkKol;
		/// <summary>
		/// Running grand total across the listed documents, shown in txtvkKol.
		/// </summary>
		double siteKOl;

		public frmPregledIzlezi()
		{
			// The handlers are attached before InitializeComponent. Load only fires later, when
			// the form is shown, so it sees fully built controls.
			Load += frmPregledNaracki_Load;
			KeyDown += frmPregledNaracki_KeyDown;
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container first. The call to base.Dispose sits in finally, so it
		/// runs even if that disposal throws.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// Creates every control and suspends layout while their properties are set. It wires the
		/// button, combo and grid handlers, then resumes layout in the reverse order.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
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
			this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ПлатенаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.НеплатенаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.txtvkKol = new System.Windows.Forms.TextBox();
			this.gridBaza1 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).BeginInit();
			this.SplitContainer2.Panel1.SuspendLayout();
			this.SplitContainer2.Panel2.SuspendLayout();
			this.SplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer3)).BeginInit();
			this.SplitContainer3.Panel1.SuspendLayout();
			this.SplitContainer3.Panel2.SuspendLayout();
			this.SplitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridBaza)).BeginInit();
			this.ContextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridBaza1)).BeginInit();
			this.SuspendLayout();
			//
			// SplitContainer1
			//
			this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.SplitContainer1.IsSplitterFixed = true;
			this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.SplitContainer1.Panel1.Controls.Add(this.btnPecatiPregled);
			this.SplitContainer1.Panel1.Controls.Add(this.btnBrisi);
			this.SplitContainer1.Panel1.Controls.Add(this.btnPromeni);
			this.SplitContainer1.Panel1.Controls.Add(this.btnPrikazi);
			this.SplitContainer1.Panel1.Controls.Add(this.btnExcel);
			this.SplitContainer1.Panel1.Controls.Add(this.btnPecati);
			this.SplitContainer1.Panel1.Controls.Add(this.btnIzlezi);
			this.SplitContainer1.Panel1.Controls.Add(this.GroupBox2);
			this.SplitContainer1.Panel1.Controls.Add(this.GroupBox1);
			this.SplitContainer1.Panel2.Controls.Add(this.SplitContainer2);
			this.SplitContainer1.Size = new System.Drawing.Size(998, 505);
			this.SplitContainer1.SplitterDistance = 85;
			this.SplitContainer1.TabIndex = 0;
			//
			// btnPecatiPregled
			//
			this.btnPecatiPregled.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnPecatiPregled.Image = global::Atlas.My.Resources.Resources.pecati_sredno;
			this.btnPecatiPregled.Location = new System.Drawing.Point(694, 6);
			this.btnPecatiPregled.Name = "btnPecatiPregled";
			this.btnPecatiPregled.Size = new System.Drawing.Size(75, 76);
			this.btnPecatiPregled.TabIndex = 25;
			this.btnPecatiPregled.Text = "Печати\r\nПреглед";
			this.btnPecatiPregled.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPecatiPregled.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPecatiPregled.UseVisualStyleBackColor = true;
			this.btnPecatiPregled.Click += btnPecatiPregled_Click;
			//
			// btnBrisi
			//
			this.btnBrisi.Image = global::Atlas.My.Resources.Resources.brisiprazno_sredno;
			this.btnBrisi.Location = new System.Drawing.Point(529, 6);
			this.btnBrisi.Name = "btnBrisi";
			this.btnBrisi.Size = new System.Drawing.Size(75, 76);
			this.btnBrisi.TabIndex = 24;
			this.btnBrisi.Text = "Бриши\r\nдокумент";
			this.btnBrisi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnBrisi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnBrisi.UseVisualStyleBackColor = true;
			this.btnBrisi.Click += btnBrisi_Click;
			//
			// btnPromeni
			//
			this.btnPromeni.Image = global::Atlas.My.Resources.Resources.promeni_sredno1;
			this.btnPromeni.Location = new System.Drawing.Point(453, 6);
			this.btnPromeni.Name = "btnPromeni";
			this.btnPromeni.Size = new System.Drawing.Size(75, 76);
			this.btnPromeni.TabIndex = 23;
			this.btnPromeni.Text = "Промени";
			this.btnPromeni.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPromeni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPromeni.UseVisualStyleBackColor = true;
			this.btnPromeni.Click += btnPromeni_Click;
			//
			// btnPrikazi
			//
			this.btnPrikazi.Image = global::Atlas.My.Resources.Resources.prikazi_sredno;
			this.btnPrikazi.Location = new System.Drawing.Point(377, 6);
			this.btnPrikazi.Name = "btnPrikazi";
			this.btnPrikazi.Size = new System.Drawing.Size(75, 76);
			this.btnPrikazi.TabIndex = 22;
			this.btnPrikazi.Text = "Прикажи";
			this.btnPrikazi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPrikazi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPrikazi.UseVisualStyleBackColor = true;
			this.btnPrikazi.Click += btnPrikazi_Click;
			//
			// btnExcel
			//
			this.btnExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnExcel.Enabled = false;
			this.btnExcel.Image = global::Atlas.My.Resources.Resources.excel_sredno;
			this.btnExcel.Location = new System.Drawing.Point(845, 6);
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new System.Drawing.Size(75, 76);
			this.btnExcel.TabIndex = 21;
			this.btnExcel.Text = "Excel";
			this.btnExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnExcel.UseVisualStyleBackColor = true;
			//
			// btnPecati
			//
			this.btnPecati.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnPecati.Image = global::Atlas.My.Resources.Resources.pecati_sredno;
			this.btnPecati.Location = new System.Drawing.Point(770, 6);
			this.btnPecati.Name = "btnPecati";
			this.btnPecati.Size = new System.Drawing.Size(75, 76);
			this.btnPecati.TabIndex = 20;
			this.btnPecati.Text = "Печати\r\nДокумент";
			this.btnPecati.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPecati.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPecati.UseVisualStyleBackColor = true;
			this.btnPecati.Click += btnPecati_Click;
			//
			// btnIzlezi
			//
			this.btnIzlezi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnIzlezi.Image = global::Atlas.My.Resources.Resources.Izlezi_sredno;
			this.btnIzlezi.Location = new System.Drawing.Point(920, 6);
			this.btnIzlezi.Name = "btnIzlezi";
			this.btnIzlezi.Size = new System.Drawing.Size(75, 76);
			this.btnIzlezi.TabIndex = 19;
			this.btnIzlezi.Text = "Излез";
			this.btnIzlezi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnIzlezi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnIzlezi.UseVisualStyleBackColor = true;
			this.btnIzlezi.Click += btnIzlezi_Click;
			//
			// GroupBox2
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
			// Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(8, 45);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(22, 13);
			this.Label5.TabIndex = 8;
			this.Label5.Text = "До";
			//
			// Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(8, 18);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(21, 13);
			this.Label3.TabIndex = 7;
			this.Label3.Text = "Од";
			//
			// txtDataOd
			//
			this.txtDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataOd.Location = new System.Drawing.Point(33, 15);
			this.txtDataOd.Name = "txtDataOd";
			this.txtDataOd.Size = new System.Drawing.Size(91, 20);
			this.txtDataOd.TabIndex = 5;
			//
			// txtDataDo
			//
			this.txtDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataDo.Location = new System.Drawing.Point(33, 41);
			this.txtDataDo.Name = "txtDataDo";
			this.txtDataDo.Size = new System.Drawing.Size(91, 20);
			this.txtDataDo.TabIndex = 6;
			//
			// GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Controls.Add(this.cmbDelPartner);
			this.GroupBox1.Location = new System.Drawing.Point(3, 3);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(235, 76);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			//
			// Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(8, 22);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(77, 13);
			this.Label4.TabIndex = 93;
			this.Label4.Text = "Дел Партнер:";
			//
			// cmbDelPartner
			//
			this.cmbDelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbDelPartner.FormattingEnabled = true;
			this.cmbDelPartner.Location = new System.Drawing.Point(6, 38);
			this.cmbDelPartner.Name = "cmbDelPartner";
			this.cmbDelPartner.Size = new System.Drawing.Size(224, 21);
			this.cmbDelPartner.TabIndex = 2;
			this.cmbDelPartner.KeyDown += cmbDelPartner_KeyDown;
			//
			// SplitContainer2
			//
			this.SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.SplitContainer2.IsSplitterFixed = true;
			this.SplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer2.Name = "SplitContainer2";
			this.SplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.SplitContainer2.Panel1.Controls.Add(this.SplitContainer3);
			this.SplitContainer2.Panel2.Controls.Add(this.gridBaza1);
			this.SplitContainer2.Size = new System.Drawing.Size(998, 416);
			this.SplitContainer2.SplitterDistance = 234;
			this.SplitContainer2.TabIndex = 0;
			//
			// SplitContainer3
			//
			this.SplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.SplitContainer3.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer3.Name = "SplitContainer3";
			this.SplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.SplitContainer3.Panel1.Controls.Add(this.gridBaza);
			this.SplitContainer3.Panel2.Controls.Add(this.txtvkKol);
			this.SplitContainer3.Size = new System.Drawing.Size(998, 234);
			this.SplitContainer3.SplitterDistance = 200;
			this.SplitContainer3.TabIndex = 0;
			//
			// gridBaza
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
			this.gridBaza.CellContentClick += gridBaza_CellContentClick;
			this.gridBaza.SelectionChanged += gridBaza_SelectionChanged;
			//
			// ContextMenuStrip1
			//
			this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ПлатенаToolStripMenuItem,
				this.НеплатенаToolStripMenuItem});
			this.ContextMenuStrip1.Name = "ContextMenuStrip1";
			this.ContextMenuStrip1.Size = new System.Drawing.Size(134, 48);
			//
			// ПлатенаToolStripMenuItem
			//
			this.ПлатенаToolStripMenuItem.Name = "ПлатенаToolStripMenuItem";
			this.ПлатенаToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.ПлатенаToolStripMenuItem.Text = "Платена";
			//
			// НеплатенаToolStripMenuItem
			//
			this.НеплатенаToolStripMenuItem.Name = "НеплатенаToolStripMenuItem";
			this.НеплатенаToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.НеплатенаToolStripMenuItem.Text = "Неплатена";
			//
			// txtvkKol
			//
			this.txtvkKol.Location = new System.Drawing.Point(942, 5);
			this.txtvkKol.Name = "txtvkKol";
			this.txtvkKol.ReadOnly = true;
			this.txtvkKol.Size = new System.Drawing.Size(53, 20);
			this.txtvkKol.TabIndex = 5;
			this.txtvkKol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// gridBaza1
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
			// frmPregledIzlezi
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(998, 505);
			this.Controls.Add(this.SplitContainer1);
			this.MinimumSize = new System.Drawing.Size(936, 544);
			this.Name = "frmPregledIzlezi";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Преглед на излези";
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
			this.SplitContainer1.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.SplitContainer2.Panel1.ResumeLayout(false);
			this.SplitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).EndInit();
			this.SplitContainer2.ResumeLayout(false);
			this.SplitContainer3.Panel1.ResumeLayout(false);
			this.SplitContainer3.Panel2.ResumeLayout(false);
			this.SplitContainer3.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer3)).EndInit();
			this.SplitContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridBaza)).EndInit();
			this.ContextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridBaza1)).EndInit();
			this.ResumeLayout(false);
		}

		private void frmPregledNaracki_Load(object sender, System.EventArgs e)
		{

			// The partner list is bound first so that the combo has a SelectedValue before any
			// listing runs.
			PopolniSifrarnikDelovniPartneri();

			// The start date defaults to 1 January of the current year, built as the text "01-01-"
			// plus the year. Parsing that text depends on the current culture's day and month
			// order.
			txtDataOd.Value = Conversions.ToDate("01-01-" + Conversions.ToString(DateAndTime.Now.Year));
			// The end date defaults to today with the time part dropped.
			txtDataDo.Value = DateAndTime.Now.Date;

			// The total box shows 0.00 until the first listing is made.
			siteKOl = 0d;
			txtvkKol.Text = Strings.Format(siteKOl, "#,#0.00");
		}

		private void frmPregledNaracki_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Enter moves focus to the next control, the same way Tab does.
				SendKeys.Send("{TAB}");
			}
		}
		/// <summary>
		/// Loads the shared partner DataSet, then binds the combo to it. The combo shows dpIme, and
		/// its SelectedValue is dpKluc, which PopolniTabela uses as the partner filter key.
		/// </summary>
		private void PopolniSifrarnikDelovniPartneri()
		{
			modSifrarniciMater.SifrarnikDelovniPartneri();

			cmbDelPartner.DataSource = modSifrarniciMater.dsDelovniPartneri.Tables[0];
			cmbDelPartner.DisplayMember = "dpIme";
			cmbDelPartner.ValueMember = "dpKluc";
		}
		private void cmbDelPartner_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Stores this combo in a shared field so the lookup form opened with F2 knows which
			// control to fill. Prebaraj = 4 is a mode value read elsewhere.
			modProgram.ComboBoxPrenos = cmbDelPartner;
			if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				// Closes any open lookup form, then shows it again as a child of the main MDI
				// window.
				My.MyProject.Forms.frmPrikazSifrarnik.Close();
				My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
				My.MyProject.Forms.frmPrikazSifrarnik.Show();
				// The lookup grid is filled with partners only after the form is shown.
				modSifrarniciMater.PopolniGridDelovniPartneri();
				modProgram.Prebaraj = 4;
			}
		}

		private void btnPrikazi_Click(object sender, System.EventArgs e)
		{
			// Every press rebuilds the list, the total and the print rows from the current filter
			// values.
			PopolniTabela();
		}

		private void btnIzlezi_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void btnBrisi_Click(object sender, System.EventArgs e)
		{
			// The list is rebuilt after the delete, even if the user answered No.
			BrisiNaracka();
			PopolniTabela();
		}
		private void PopolniTabela()
		{
			// dPrintSQL is emptied before rebuilding, so a print taken after this call never mixes
			// rows from an earlier filter. The whole table is cleared, not only this screen's
			// rows.
			BrisiPrint();
			// Position number written into each print row, starting at 1.
			int brojac = 1;
			siteKOl = 0d;
			try
			{
				// The grid is filled by hand, not bound, so rows and columns are cleared before
				// the columns are rebuilt. Any failure while clearing is ignored.
				gridBaza.Rows.Clear();
				gridBaza.Columns.Clear();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			// The picker values are copied into fields. Only their date parts reach the query.
			DataOd = txtDataOd.Value;
			DataDo = txtDataDo.Value;
			SqlConnection myConn = new SqlConnection();
			SqlCommand myCommand = new SqlCommand();
			myConn.ConnectionString = modKonekcija.KonekcijaGlavna;
			string SqlSelectVkupno = "";
			// A selected value of 0 means no partner filter. The @DelPartner parameter is still
			// added below, and that query simply never references it.
			if (Conversions.ToInteger(cmbDelPartner.SelectedValue) == 0)
			{
				// Lists one row per goods-issue document (matVidDok = 2) whose date falls in the
				// picked range, inclusive at both ends. Both bounds are passed as dates with no
				// time of day, so a document stamped later on the end date is matched only if
				// matData holds a bare date.
				SqlSelectVkupno = "SELECT DISTINCT matKluc, matDelovenPartner, dpKluc, dpIme, matData FROM dMater, dDelovniPartneri WHERE matDelovenPartner = dpKluc AND matData >= @DataOd AND matData <= @DataDo AND matVidDok = 2 GROUP by matKluc, matDelovenPartner, dpKluc, dpIme, matData";
			}
			else
			{
				// Same query with an added partner condition. For example, a selected key of 7
				// lists only documents whose matDelovenPartner is 7.
				SqlSelectVkupno = "SELECT DISTINCT matKluc, matDelovenPartner, dpKluc, dpIme, matData FROM dMater, dDelovniPartneri WHERE matDelovenPartner = dpKluc AND matData >= @DataOd AND matData <= @DataDo AND matVidDok = 2" + " AND matDelovenPartner = @DelPartner" + " GROUP by matKluc, matDelovenPartner, dpKluc, dpIme, matData";  
			}
			myCommand.CommandText = SqlSelectVkupno;
			myCommand.Connection = myConn;
			// The connection is opened here. The command built on the next line replaces the first
			// one and runs on this same connection.
			myConn.Open();
			myCommand = new SqlCommand(SqlSelectVkupno, myConn);
			myCommand.Parameters.AddWithValue("@DataOd", DataOd.Date);
			myCommand.Parameters.AddWithValue("@DataDo", DataDo.Date);
			myCommand.Parameters.AddWithValue("@DelPartner", Conversions.ToInteger(cmbDelPartner.SelectedValue));
			// The reader stays open on myConn for the whole loop. It is released when myConn is
			// closed after the loop.
			SqlDataReader myReader = myCommand.ExecuteReader();
			// The column keys are the strings "0" to "4". Column 1 shows the partner key with a
			// blank header.
			gridBaza.Columns.Add(Conversions.ToString(0), "Број на прием");
			gridBaza.Columns.Add(Conversions.ToString(1), " ");
			gridBaza.Columns.Add(Conversions.ToString(2), "Деловен партнер");
			gridBaza.Columns.Add(Conversions.ToString(3), "Дата на прием");
			gridBaza.Columns.Add(Conversions.ToString(4), "Кол.");

			// With no matching documents the grid keeps only its headers, no print rows are
			// written and the total stays 0.00.
			if (myReader.HasRows)
			{
				while (myReader.Read())
				{
				   // Each reader row is one distinct combination of document key, partner and
				   // date, in the SELECT column order. Index 2, the duplicate dpKluc, is skipped.
				   NarackaBroj = Conversions.ToString(myReader.GetValue(0));
				   DelPartner = Conversions.ToInteger(myReader.GetValue(1));
				   KojDelPartner = Conversions.ToString(myReader.GetValue(3));
				   DataPriem = Conversions.ToDate(myReader.GetValue(4));

					// Soberi sets VkKol for the current NarackaBroj through a separate query on a
					// second connection. This works because the reader still open on myConn does
					// not share that connection.
					Soberi();
					// siteKOl is reset to zero at the top of PopolniTabela, so the grand total
					// covers only the documents in the current run. For documents of 10 and 2.5,
					// the footer shows 12.50.
					siteKOl += VkKol;

					// The column keys "0" to "4" are the ones the width settings below look up.
					gridBaza.Rows.Add(new object[] {
						NarackaBroj,
						Conversions.ToString(DelPartner),
						KojDelPartner,
						Conversions.ToString(DataPriem),
						Conversions.ToString(VkKol)
					});
					// Each print row gets its own connection, opened and closed inside the loop.
					// The reader still holds myConn.
					SqlConnection myConnInsert = new SqlConnection();
					SqlCommand myCommandInsert = new SqlCommand();

					myConnInsert.ConnectionString = modKonekcija.KonekcijaGlavna;
					// Each listed document is copied into dPrintSQL under print key 1, with brojac
					// giving its position from 1 upward. PecatiPregled reads these rows back, so
					// the overview shows whatever the last PopolniTabela wrote.
					string SqlPrint = "INSERT INTO dPrintSQL(prtsPrintKluc, prtsBrojac, prtsTxt1, prtsBroj1, prtsTxt2, prtsData1,  prtsIznos1) values ( 1, @Brojac, @NarackaBroj, @DelPartner, @KojDelPartner, @DataPriem, @VkKol)";
					myCommandInsert.CommandText = SqlPrint;
					myCommandInsert.Connection = myConnInsert;
					myConnInsert.Open();
					myCommandInsert = new SqlCommand(SqlPrint, myConnInsert);
					myCommandInsert.Parameters.AddWithValue("@Brojac", brojac);
					myCommandInsert.Parameters.AddWithValue("@NarackaBroj", NarackaBroj);
					myCommandInsert.Parameters.AddWithValue("@DelPartner", DelPartner);
					myCommandInsert.Parameters.AddWithValue("@KojDelPartner", KojDelPartner);
					myCommandInsert.Parameters.AddWithValue("@DataPriem", DataPriem.Date);
					myCommandInsert.Parameters.AddWithValue("@VkKol", VkKol);
					myCommandInsert.ExecuteNonQuery();
					myConnInsert.Close();

					   // brojac advances only after the insert succeeds, so the print positions
					   // run 1, 2, 3 and so on without gaps.
					   brojac++;
                 }
			}

			
			myConn.Close();

			// The widths are set after the loop because the columns exist only from the
			// Columns.Add calls above. They are looked up by their string keys.
			gridBaza.RowHeadersWidth = 25;
			gridBaza.Columns["0"].Width = 80;
			gridBaza.Columns["1"].Width = 30;
			gridBaza.Columns["2"].Width = 200;
			gridBaza.Columns["3"].Width = 100;
            gridBaza.Columns["4"].Width = 80;

			// Example: a total of 1234.5 is shown as 1,234.50, with separators taken from the
			// current culture.
			txtvkKol.Text = Strings.Format(siteKOl, "#,#0.00");

		}

		/// <summary>
		/// Only delegates to SoberiVkupnoKol and carries its result back through VkKol.
		/// </summary>
		private void  Soberi()
		{
               SoberiVkupnoKol();
		}
		/// <summary>
		/// Stores its result in the field VkKol, not as a return value. NarackaBroj must already
		/// hold the document key.
		/// </summary>
		private void  SoberiVkupnoKol()
		{

			// Opens its own connection for each call, separate from the listing reader in
			// PopolniTabela.
			SqlConnection myConn = new SqlConnection();
			SqlCommand myCommand = new SqlCommand();
			myConn.ConnectionString = modKonekcija.KonekcijaGlavna;
			SqlDataReader myReader;
			// SUM over one document's issue lines. A document with no matching lines gives one row
			// holding NULL. The conversion then fails and the catch swallows it, so VkKol keeps
			// the value from the previous document.
			string SqlSelectVkupno = "SELECT SUM(matKol) from dMater WHERE matKluc = @NarackaBroj AND matVidDok = 2";

			myCommand.CommandText = SqlSelectVkupno;
			myCommand.Connection = myConn;
			myConn.Open();
			myCommand = new SqlCommand(SqlSelectVkupno, myConn);
			myCommand.Parameters.AddWithValue("@NarackaBroj", NarackaBroj);
			myReader = myCommand.ExecuteReader();
			try
			{
				if (myReader.HasRows)
				{
					while (myReader.Read())
					{
						// SUM without GROUP BY returns a single row, so this loop body runs once
						// per call.
						VkKol = Conversions.ToDouble(myReader.GetValue(0));
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			myConn.Close();
		}

		/// <summary>
		/// Clicking a cell and changing the selection both refresh the line grid for the current
		/// row.
		/// </summary>
		private void gridBaza_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			PopolniTabela1();
		}

		private void gridBaza_SelectionChanged(object sender, System.EventArgs e)
		{
			PopolniTabela1();
		}
		/// <summary>
		/// Shows the lines of the document in the current gridBaza row, joined to dArtikli for the
		/// article name.
		/// </summary>
		private void PopolniTabela1()
		{
			// SelectionChanged also fires while a row is being added, before its cells are filled.
			if (gridBaza.CurrentRow == null || gridBaza.CurrentRow.Cells[0].Value == null)
			{
				return;
			}
			// Column 0 holds the document key. Every selection change runs a fresh query against
			// dMater, including the changes raised while gridBaza is being cleared and refilled.
			zaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();

			// The connection is never opened explicitly. SqlDataAdapter.Fill opens it and closes
			// it again.
			SqlConnection myConn = new SqlConnection();

			myConn.ConnectionString = modKonekcija.KonekcijaGlavna;
			DataSet ds = default(DataSet);

			string SqlSelect = "SELECT matStavka, matArtikal, artKluc, artIme, matEdm, matKol FROM dMater, dArtikli WHERE matArtikal = artKluc AND matVidDok = 2 AND matKluc = @zaNaracka";
			SqlDataAdapter dataAdapter = new SqlDataAdapter(SqlSelect, myConn);
			dataAdapter.SelectCommand.Parameters.AddWithValue("@zaNaracka", zaNaracka);
			ds = new DataSet();
			// The result is loaded into a table named "dMater", and the binding below uses
			// Tables[0].
			dataAdapter.Fill(ds, "dMater");

			BindingSource bindingSource = new BindingSource();
			bindingSource.DataSource = ds.Tables[0];

			// The grid is unbound before rebinding so that columns generated for the previous
			// document are dropped. The index-based formatting below relies on the SELECT column
			// order: matStavka, matArtikal, artKluc, artIme, matEdm, matKol.
			gridBaza1.DataSource = null;
			gridBaza1.DataSource = bindingSource;

			gridBaza1.RowHeadersWidth = 20;
			gridBaza1.Columns[0].Width = 30;
			gridBaza1.Columns[0].HeaderText = "#";
			// Column 1, matArtikal, is hidden. The same key is shown right-aligned through artKluc
			// in column 2.
			gridBaza1.Columns[1].Visible = false;
			gridBaza1.Columns[2].HeaderText = " ";
			gridBaza1.Columns[2].Width = 80;
			gridBaza1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridBaza1.Columns[3].Width = 430;
            gridBaza1.Columns[3].HeaderText = "Артикал";
			gridBaza1.Columns[4].Width = 70;
			gridBaza1.Columns[4].HeaderText = "едм";
			gridBaza1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gridBaza1.Columns[5].Width = 70;
			gridBaza1.Columns[5].HeaderText = "кол";
			gridBaza1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

		/// <summary>
		/// Deletes the selected document's issue lines after the user confirms. It returns without
		/// a prompt when no row is current.
		/// </summary>
		private void  BrisiNaracka()
		{
			if (gridBaza.CurrentRow == null)
			{
				return;
			}
			zaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();

			// Only a Yes answer deletes anything. No closes the box without touching the database.
			if (Interaction.MsgBox("Дали сте сигурни дека сакате да го избришете селектираниот рекорд?", MsgBoxStyle.YesNo, "Бришење на рекорд од базата") == MsgBoxResult.Yes)
			{
				SqlConnection myConn = new SqlConnection();
				SqlCommand myCommand = new SqlCommand();
				// Removes every issue line of the selected document. The confirmation must come
				// first because no undo exists here. btnBrisi_Click refreshes the list afterwards
				// whether or not anything was deleted.
				string SqlUpdate = "DELETE FROM dMater WHERE matKluc = @zaNaracka AND matVidDok = 2";

				myConn.ConnectionString = modKonekcija.KonekcijaGlavna;
				myCommand.CommandText = SqlUpdate;
				myCommand.Parameters.AddWithValue("@zaNaracka", zaNaracka);
				myCommand.Connection = myConn;
				myConn.Open();
				myCommand.ExecuteNonQuery();
				myConn.Close();
			}
		}

		/// <summary>
		/// Opens the edit form for the selected document. Nothing happens when no row is current.
		/// </summary>
		private void btnPromeni_Click(object sender, System.EventArgs e)
		{
			if (gridBaza.CurrentRow == null)
			{
				return;
			}
			// The document key is handed over through the shared modProgram field before the edit
			// form is shown, so the form has to read it after this point.
			modProgram.PromenaZaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();
			// Uses the project's default frmPromeniNaracki instance, shown as a child of the main
			// window.
			frmPromeniNaracki frmPromeniNaracki = My.MyProject.Forms.frmPromeniNaracki;

			frmPromeniNaracki.MdiParent = My.MyProject.Forms.frmGlavna;
			frmPromeniNaracki.WindowState = FormWindowState.Normal;
			frmPromeniNaracki.StartPosition = FormStartPosition.CenterScreen;
			frmPromeniNaracki.Show();
		}

		private void btnPecatiPregled_Click(object sender, System.EventArgs e)
		{
			PecatiPregled();
		}
		
		private void btnPecati_Click(object sender, System.EventArgs e)
		{
			pecatiDokument();
		}

		/// <summary>
		/// Empties the whole dPrintSQL table. PopolniTabela calls it before it writes the new print
		/// rows.
		/// </summary>
		private void BrisiPrint()
		{
			SqlConnection myConn = new SqlConnection();
			SqlCommand myCommand = new SqlCommand();
			string SqlUpdate = "DELETE FROM dPrintSQL";

			myConn.ConnectionString = modKonekcija.KonekcijaGlavna;
			myCommand.CommandText = SqlUpdate;
			myCommand.Connection = myConn;
			myConn.Open();
			myCommand.ExecuteNonQuery();
			myConn.Close();

		}
		/// <summary>
		/// Prints the overview from the rows PopolniTabela stored in dPrintSQL. It reads every row
		/// in the table with no filter on the print key, into an unnamed table.
		/// </summary>
		private void  PecatiPregled()
		{
			//Select deo
			PrintSQL = "SELECT prtsPrintKluc, prtsBrojac, prtsTxt1, prtsBroj1, prtsTxt2, prtsData1,  prtsIznos1 FROM dPrintSQL";
			//Otvaranje
			Report = "crPregledVlezovi.rpt";

			var ds1 = new DataSet();
			var da = new SqlDataAdapter();
			var objCon = new SqlConnection();
			objCon.ConnectionString = modKonekcija.KonekcijaGlavna;
			da.SelectCommand = new SqlCommand(PrintSQL, objCon);
			// The adapter opens and closes objCon itself while filling ds1.
			da.Fill(ds1);


			// The report file name is joined to the program folder from the settings. For example,
			// a setting of X gives the path X\crPregledVlezovi.rpt.
			string reportPath = My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;

			if (!File.Exists(reportPath))
			{
                 // This exception is not caught inside PecatiPregled, unlike in pecatiDokument.
                 throw new Exception("Unable to locate report file:\r\n" + reportPath);
			}

			// Crystal Reports document loaded from the file checked above.
			var crReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			crReport.Load(reportPath);

			// The report's stored connection is pointed at the current server and database before
			// VerifyDatabase. The data itself then comes from the DataSet filled above.
			crReport.DataSourceConnections[0].SetConnection(modKonekcija.Server, modKonekcija.Baza, "sa", "<db-password>");
                
			crReport.VerifyDatabase();
			// The report's data is replaced with the DataSet, so it shows the dPrintSQL rows read
			// above.
			crReport.SetDataSource(ds1);

			// The shared viewer form is reused. Its refresh, close and group-tree buttons are
			// hidden before it is shown as an MDI child.
			My.MyProject.Forms.frmPecati.Text = "Прегледи";
			My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = crReport;
			My.MyProject.Forms.frmPecati.MdiParent = My.MyProject.Forms.frmGlavna;
			My.MyProject.Forms.frmPecati.Show();
		}
		/// <summary>
		/// Prints the full document for the current gridBaza row with crVlezRoba.rpt, reading its
		/// lines with partner, place, article and warehouse data.
		/// </summary>
		private void pecatiDokument()
		{

			try
			{
				// This throws when no row is current. The catch then swallows it, along with a
				// missing report file, so the user sees nothing happen.
				zaNaracka = gridBaza.CurrentRow.Cells[0].Value.ToString();
				Tabela = "dMater";

				// The joins are written as WHERE conditions. A line whose partner, article, place
				// or warehouse has no matching row is left out of the print.
				PrintSQL = "SELECT matKluc, matVidDok, matDelovenPartner, dpKluc, dpAdresa, dpIme, dpMesto, mesKluc, mesDrzava, mesPtt, matData, matStavka, matArtikal, artKluc, artIme, matEdm, matKol, matMagacin, magKluc, magIme FROM dMater, dDelovniPartneri, dArtikli, dMesta, dMagacini WHERE matDelovenPartner = dpKluc AND matArtikal = artKluc AND dpMesto = mesKluc AND matMagacin = magKluc AND matKluc = @zaNaracka  AND matVidDok = 2";
				Report = "crVlezRoba.rpt";

				var ds1 = new DataSet();
				var da = new SqlDataAdapter();
				var objCon = new SqlConnection();
				objCon.ConnectionString = modKonekcija.KonekcijaGlavna;
				da.SelectCommand = new SqlCommand(PrintSQL, objCon);
				da.SelectCommand.Parameters.AddWithValue("@zaNaracka", zaNaracka);
				// The result is stored in a table named after Tabela, "dMater".
				da.Fill(ds1, Tabela);


				string reportPath = My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;

				if (!File.Exists(reportPath))
				{
					throw new Exception("Unable to locate report file:\r\n" + reportPath);
				}

				var crReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
				crReport.Load(reportPath);

				// The report's stored connection is redirected to the current server and database,
				// as in PecatiPregled, before the DataSet is set.
				crReport.DataSourceConnections[0].SetConnection(modKonekcija.Server, modKonekcija.Baza, "sa", "<db-password>");
                
				crReport.VerifyDatabase();
				crReport.SetDataSource(ds1);

				// Same viewer setup as the overview print, reusing the single frmPecati instance.
				My.MyProject.Forms.frmPecati.Text = "Прегледи";
				My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
				My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
				My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
				My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
				My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = crReport;
				My.MyProject.Forms.frmPecati.MdiParent = My.MyProject.Forms.frmGlavna;
				My.MyProject.Forms.frmPecati.Show();
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				ProjectData.ClearProjectError();
			}
		}
	}
}
