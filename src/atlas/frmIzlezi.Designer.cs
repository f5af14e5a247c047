using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices; 
using System.Data.SqlClient;

namespace Atlas
{
	[DesignerGenerated()]
	public partial class frmIzlezi : Form
	{
		public frmIzlezi()
		{
			Load += frmNaracki_Load;
			KeyDown += frmNaracki_KeyDown;
			VidDok = 2;
			InitializeComponent();
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		private System.ComponentModel.IContainer components;

         [DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbGeneralii = new System.Windows.Forms.GroupBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.cmbMagacin = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtDataOd = new System.Windows.Forms.DateTimePicker();
            this.btnBarajPartner = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.btnDelPartner = new System.Windows.Forms.Button();
            this.txtBrojNaracka = new System.Windows.Forms.TextBox();
            this.cmbDelPartner = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.btnNovo = new System.Windows.Forms.Button();
            this.btnPecati = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gbVnes = new System.Windows.Forms.GroupBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.txtEdm = new System.Windows.Forms.TextBox();
            this.btnVnesi = new System.Windows.Forms.Button();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtArtikli = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtKolicina = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.cmbArtikli = new System.Windows.Forms.ComboBox();
            this.txtKluc = new System.Windows.Forms.TextBox();
            this.SplitContainer3 = new System.Windows.Forms.SplitContainer();
            this.gridBaza = new System.Windows.Forms.DataGridView();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ПромениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.БришиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Label19 = new System.Windows.Forms.Label();
            this.txtVkKol = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.gbGeneralii.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer2).BeginInit();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.Panel2.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            this.gbVnes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer3).BeginInit();
            this.SplitContainer3.Panel1.SuspendLayout();
            this.SplitContainer3.Panel2.SuspendLayout();
            this.SplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridBaza).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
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
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.gbGeneralii);
            this.SplitContainer1.Panel1.Controls.Add(this.btnNovo);
            this.SplitContainer1.Panel1.Controls.Add(this.btnPecati);
            this.SplitContainer1.Panel1.Controls.Add(this.btnIzlez);
            
            this.SplitContainer1.Panel2.Controls.Add(this.SplitContainer2);
            this.SplitContainer1.Size = new System.Drawing.Size(686, 494);
            this.SplitContainer1.SplitterDistance = 117;
            this.SplitContainer1.TabIndex = 0;
            this.SplitContainer1.TabStop = false;

            // 
            // gbGeneralii
            // 
            this.gbGeneralii.Controls.Add(this.Button1);
            this.gbGeneralii.Controls.Add(this.Button2);
            this.gbGeneralii.Controls.Add(this.cmbMagacin);
            this.gbGeneralii.Controls.Add(this.Label3);
            this.gbGeneralii.Controls.Add(this.txtDataOd);
            this.gbGeneralii.Controls.Add(this.btnBarajPartner);
            this.gbGeneralii.Controls.Add(this.Label2);
            this.gbGeneralii.Controls.Add(this.btnDelPartner);
            this.gbGeneralii.Controls.Add(this.txtBrojNaracka);
            this.gbGeneralii.Controls.Add(this.cmbDelPartner);
            this.gbGeneralii.Controls.Add(this.Label1);
            this.gbGeneralii.Controls.Add(this.Label4);
            this.gbGeneralii.Location = new System.Drawing.Point(8, 3);
            this.gbGeneralii.Name = "gbGeneralii";
            this.gbGeneralii.Size = new System.Drawing.Size(443, 110);
            this.gbGeneralii.TabIndex = 1;
            this.gbGeneralii.TabStop = false;
            // 
            // Button1
            // 
            this.Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.Button1.Location = new System.Drawing.Point(245, 14);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(48, 23);
            this.Button1.TabIndex = 51;
            this.Button1.TabStop = false;
            this.Button1.Text = "...";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            this.Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.Button2.Location = new System.Drawing.Point(293, 14);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(48, 23);
            this.Button2.TabIndex = 50;
            this.Button2.TabStop = false;
            this.Button2.UseVisualStyleBackColor = true;
            // 
            // cmbMagacin
            // 
            this.cmbMagacin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.cmbMagacin.FormattingEnabled = true;
            this.cmbMagacin.Location = new System.Drawing.Point(112, 38);
            this.cmbMagacin.Name = "cmbMagacin";
            this.cmbMagacin.Size = new System.Drawing.Size(229, 21);
            this.cmbMagacin.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.Label3.Location = new System.Drawing.Point(139, 17);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(100, 19);
            this.Label3.TabIndex = 49;
            this.Label3.Text = "од магацин";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDataOd
            // 
            this.txtDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataOd.Location = new System.Drawing.Point(346, 88);
            this.txtDataOd.Name = "txtDataOd";
            this.txtDataOd.Size = new System.Drawing.Size(91, 20);
            this.txtDataOd.TabIndex = 3;
            // 
            // btnBarajPartner
            // 
            this.btnBarajPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.btnBarajPartner.Location = new System.Drawing.Point(245, 65);
            this.btnBarajPartner.Name = "btnBarajPartner";
            this.btnBarajPartner.Size = new System.Drawing.Size(48, 23);
            this.btnBarajPartner.TabIndex = 47;
            this.btnBarajPartner.TabStop = false;
            this.btnBarajPartner.Text = "...";
            this.btnBarajPartner.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(346, 66);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(91, 19);
            this.Label2.TabIndex = 44;
            this.Label2.Text = "дата на излез";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelPartner
            // 
            this.btnDelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.btnDelPartner.Location = new System.Drawing.Point(293, 65);
            this.btnDelPartner.Name = "btnDelPartner";
            this.btnDelPartner.Size = new System.Drawing.Size(48, 23);
            this.btnDelPartner.TabIndex = 46;
            this.btnDelPartner.TabStop = false;
            this.btnDelPartner.UseVisualStyleBackColor = true;
            // 
            // txtBrojNaracka
            // 
            this.txtBrojNaracka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.txtBrojNaracka.Location = new System.Drawing.Point(7, 40);
            this.txtBrojNaracka.Name = "txtBrojNaracka";
            this.txtBrojNaracka.Size = new System.Drawing.Size(97, 22);
            this.txtBrojNaracka.TabIndex = 0;
            this.txtBrojNaracka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbDelPartner
            // 
            this.cmbDelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.cmbDelPartner.FormattingEnabled = true;
            this.cmbDelPartner.Location = new System.Drawing.Point(112, 89);
            this.cmbDelPartner.Name = "cmbDelPartner";
            this.cmbDelPartner.Size = new System.Drawing.Size(229, 21);
            this.cmbDelPartner.TabIndex = 2;
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.Label1.Location = new System.Drawing.Point(4, 18);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 19);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "Број на излез";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label4
            // 
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.Label4.Location = new System.Drawing.Point(97, 66);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(144, 19);
            this.Label4.TabIndex = 14;
            this.Label4.Text = "на објект";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNovo
            // 
            this.btnNovo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnNovo.Image = My.Resources.Resources.nov_sredno;
            this.btnNovo.Location = new System.Drawing.Point(454, 6);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(75, 107);
            this.btnNovo.TabIndex = 2;
            this.btnNovo.Text = "Ново";
            this.btnNovo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNovo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNovo.UseVisualStyleBackColor = true;
            // 
            // btnPecati
            // 
            this.btnPecati.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnPecati.Image = My.Resources.Resources.pecati_sredno;
            this.btnPecati.Location = new System.Drawing.Point(531, 6);
            this.btnPecati.Name = "btnPecati";
            this.btnPecati.Size = new System.Drawing.Size(75, 107);
            this.btnPecati.TabIndex = 49;
            this.btnPecati.TabStop = false;
            this.btnPecati.Text = "Печати";
            this.btnPecati.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPecati.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPecati.UseVisualStyleBackColor = true;
            // 
            // btnIzlez
            // 
            this.btnIzlez.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnIzlez.Image = My.Resources.Resources.Izlezi_sredno;
            this.btnIzlez.Location = new System.Drawing.Point(608, 6);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 107);
            this.btnIzlez.TabIndex = 40;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIzlez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnIzlez.UseVisualStyleBackColor = true;
            // 
            // SplitContainer2
            // 
            this.SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainer2.IsSplitterFixed = true;
            this.SplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer2.Name = "SplitContainer2";
            this.SplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer2.Panel1
            // 
            this.SplitContainer2.Panel1.Controls.Add(this.gbVnes);
            // 
            // SplitContainer2.Panel2
            // 
            this.SplitContainer2.Panel2.Controls.Add(this.SplitContainer3);
            this.SplitContainer2.Size = new System.Drawing.Size(686, 373);
            this.SplitContainer2.SplitterDistance = 76;
            this.SplitContainer2.TabIndex = 0;
            this.SplitContainer2.TabStop = false;
            // 
            // gbVnes
            // 
            this.gbVnes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbVnes.Controls.Add(this.Label14);
            this.gbVnes.Controls.Add(this.txtEdm);
            this.gbVnes.Controls.Add(this.btnVnesi);
            this.gbVnes.Controls.Add(this.Label11);
            this.gbVnes.Controls.Add(this.txtArtikli);
            this.gbVnes.Controls.Add(this.Label7);
            this.gbVnes.Controls.Add(this.txtKolicina);
            this.gbVnes.Controls.Add(this.Label8);
            this.gbVnes.Controls.Add(this.cmbArtikli);
            this.gbVnes.Controls.Add(this.txtKluc);
            this.gbVnes.Location = new System.Drawing.Point(8, 3);
            this.gbVnes.Name = "gbVnes";
            this.gbVnes.Size = new System.Drawing.Size(675, 70);
            this.gbVnes.TabIndex = 0;
            this.gbVnes.TabStop = false;
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(409, 16);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(39, 20);
            this.Label14.TabIndex = 89;
            this.Label14.Text = "едм";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEdm
            // 
            this.txtEdm.Location = new System.Drawing.Point(403, 38);
            this.txtEdm.Name = "txtEdm";
            this.txtEdm.ReadOnly = true;
            this.txtEdm.Size = new System.Drawing.Size(50, 20);
            this.txtEdm.TabIndex = 88;
            this.txtEdm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnVnesi
            // 
            this.btnVnesi.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnVnesi.Image = My.Resources.Resources.dodadi_sredno;
            this.btnVnesi.Location = new System.Drawing.Point(523, 9);
            this.btnVnesi.Name = "btnVnesi";
            this.btnVnesi.Size = new System.Drawing.Size(152, 55);
            this.btnVnesi.TabIndex = 6;
            this.btnVnesi.Text = "Внеси";
            this.btnVnesi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVnesi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVnesi.UseVisualStyleBackColor = true;
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(6, 16);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(38, 20);
            this.Label11.TabIndex = 68;
            this.Label11.Text = "#";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtArtikli
            // 
            this.txtArtikli.Location = new System.Drawing.Point(113, 16);
            this.txtArtikli.Name = "txtArtikli";
            this.txtArtikli.ReadOnly = true;
            this.txtArtikli.Size = new System.Drawing.Size(141, 20);
            this.txtArtikli.TabIndex = 69;
            this.txtArtikli.TabStop = false;
            this.txtArtikli.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(466, 16);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(39, 20);
            this.Label7.TabIndex = 76;
            this.Label7.Text = "кол";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtKolicina
            // 
            this.txtKolicina.Location = new System.Drawing.Point(459, 38);
            this.txtKolicina.Name = "txtKolicina";
            this.txtKolicina.Size = new System.Drawing.Size(58, 20);
            this.txtKolicina.TabIndex = 2;
            this.txtKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(60, 16);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(52, 20);
            this.Label8.TabIndex = 67;
            this.Label8.Text = "артикал:";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbArtikli
            // 
            this.cmbArtikli.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbArtikli.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbArtikli.FormattingEnabled = true;
            this.cmbArtikli.Location = new System.Drawing.Point(48, 39);
            this.cmbArtikli.Name = "cmbArtikli";
            this.cmbArtikli.Size = new System.Drawing.Size(349, 21);
            this.cmbArtikli.TabIndex = 1;
            // 
            // txtKluc
            // 
            this.txtKluc.Location = new System.Drawing.Point(7, 39);
            this.txtKluc.Name = "txtKluc";
            this.txtKluc.Size = new System.Drawing.Size(37, 20);
            this.txtKluc.TabIndex = 0;
            this.txtKluc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SplitContainer3
            // 
            this.SplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitContainer3.IsSplitterFixed = true;
            this.SplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer3.Name = "SplitContainer3";
            this.SplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer3.Panel1
            // 
            this.SplitContainer3.Panel1.Controls.Add(this.gridBaza);
            // 
            // SplitContainer3.Panel2
            // 
            this.SplitContainer3.Panel2.Controls.Add(this.Label19);
            this.SplitContainer3.Panel2.Controls.Add(this.txtVkKol);
            this.SplitContainer3.Size = new System.Drawing.Size(686, 293);
            this.SplitContainer3.SplitterDistance = 247;
            this.SplitContainer3.TabIndex = 0;
            this.SplitContainer3.TabStop = false;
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
            this.gridBaza.Size = new System.Drawing.Size(686, 247);
            this.gridBaza.TabIndex = 5;
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ПромениToolStripMenuItem,
            this.БришиToolStripMenuItem});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(174, 48);
            // 
            // ПромениToolStripMenuItem
            // 
            this.ПромениToolStripMenuItem.Name = "ПромениToolStripMenuItem";
            this.ПромениToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.ПромениToolStripMenuItem.Text = "Промени податок";
            // 
            // БришиToolStripMenuItem
            // 
            this.БришиToolStripMenuItem.Name = "БришиToolStripMenuItem";
            this.БришиToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.БришиToolStripMenuItem.Text = "Бриши податок";
            // 
            // Label19
            // 
            this.Label19.Location = new System.Drawing.Point(527, 11);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(54, 19);
            this.Label19.TabIndex = 100;
            this.Label19.Text = "кол";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtVkKol
            // 
            this.txtVkKol.Location = new System.Drawing.Point(587, 10);
            this.txtVkKol.Name = "txtVkKol";
            this.txtVkKol.ReadOnly = true;
            this.txtVkKol.Size = new System.Drawing.Size(96, 20);
            this.txtVkKol.TabIndex = 94;
            this.txtVkKol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmIzlezi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 494);
            this.Controls.Add(this.SplitContainer1);
            this.KeyPreview = true;
            
            this.Name = "frmIzlezi";
            this.ShowIcon = false;
            this.Text = "Излез на роба во магацин";
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.gbGeneralii.ResumeLayout(false);
            this.gbGeneralii.PerformLayout();
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer2).EndInit();
            this.SplitContainer2.ResumeLayout(false);
            this.gbVnes.ResumeLayout(false);
            this.gbVnes.PerformLayout();
            this.SplitContainer3.Panel1.ResumeLayout(false);
            this.SplitContainer3.Panel2.ResumeLayout(false);
            this.SplitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer3).EndInit();
            this.SplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridBaza).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		internal virtual SplitContainer SplitContainer1 {
			get {
				return _SplitContainer1;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_SplitContainer1 = value;
			}
		}
		internal virtual SplitContainer SplitContainer2 {
			get {
				return _SplitContainer2;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_SplitContainer2 = value;
			}
		}
		internal virtual TextBox txtBrojNaracka {
			get {
				return _txtBrojNaracka;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = txtBrojNaracka_LostFocus;
				if (_txtBrojNaracka != null) {
					_txtBrojNaracka.LostFocus -= obj;
				}
				_txtBrojNaracka = value;
				if (_txtBrojNaracka != null) {
					_txtBrojNaracka.LostFocus += obj;
				}
			}
		}
		internal virtual Label Label1 {
			get {
				return _Label1;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label1 = value;
			}
		}
		internal virtual Button btnIzlez {
			get {
				return _btnIzlez;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = btnIzlez_Click;
				if (_btnIzlez != null) {
					_btnIzlez.Click -= obj;
				}
				_btnIzlez = value;
				if (_btnIzlez != null) {
					_btnIzlez.Click += obj;
				}
			}
		}
		internal virtual Label Label4 {
			get {
				return _Label4;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label4 = value;
			}
		}
		internal virtual ComboBox cmbDelPartner {
			get {
				return _cmbDelPartner;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler obj = cmbDelPartner_KeyDown;
				if (_cmbDelPartner != null) {
					_cmbDelPartner.KeyDown -= obj;
				}
				_cmbDelPartner = value;
				if (_cmbDelPartner != null) {
					_cmbDelPartner.KeyDown += obj;
				}
			}
		}
		internal virtual SplitContainer SplitContainer3 {
			get {
				return _SplitContainer3;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_SplitContainer3 = value;
			}
		}
		internal virtual Button btnBarajPartner {
			get {
				return _btnBarajPartner;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_btnBarajPartner = value;
			}
		}
		internal virtual Button btnDelPartner {
			get {
				return _btnDelPartner;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_btnDelPartner = value;
			}
		}
		internal virtual Label Label2 {
			get {
				return _Label2;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label2 = value;
			}
		}
		internal virtual DateTimePicker txtDataOd {
			get {
				return _txtDataOd;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_txtDataOd = value;
			}
		}
		internal virtual TextBox txtArtikli {
			get {
				return _txtArtikli;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_txtArtikli = value;
			}
		}
		internal virtual ComboBox cmbArtikli {
			get {
				return _cmbArtikli;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler obj = cmbArtikli_KeyDown;
				EventHandler obj2 = cmbArtikli_SelectedValueChanged;
				EventHandler obj3 = cmbArtikli_SelectedIndexChanged;
				if (_cmbArtikli != null) {
					_cmbArtikli.KeyDown -= obj;
					_cmbArtikli.SelectedValueChanged -= obj2;
					_cmbArtikli.SelectedIndexChanged -= obj3;
				}
				_cmbArtikli = value;
				if (_cmbArtikli != null) {
					_cmbArtikli.KeyDown += obj;
					_cmbArtikli.SelectedValueChanged += obj2;
					_cmbArtikli.SelectedIndexChanged += obj3;
				}
			}
		}
		internal virtual Label Label11 {
			get {
				return _Label11;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label11 = value;
			}
		}
		internal virtual Label Label8 {
			get {
				return _Label8;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label8 = value;
			}
		}
		internal virtual TextBox txtKluc {
			get {
				return _txtKluc;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_txtKluc = value;
			}
		}
		internal virtual DataGridView gridBaza {
			get {
				return _gridBaza;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_gridBaza = value;
			}
		}
		internal virtual Button btnVnesi {
			get {
				return _btnVnesi;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = btnVnesi_Click;
				if (_btnVnesi != null) {
					_btnVnesi.Click -= obj;
				}
				_btnVnesi = value;
				if (_btnVnesi != null) {
					_btnVnesi.Click += obj;
				}
			}
		}
		internal virtual TextBox txtKolicina {
			get {
				return _txtKolicina;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = txtKolicina_LostFocus;
				KeyPressEventHandler obj2 = txtKolicina_KeyPress;
				if (_txtKolicina != null) {
					_txtKolicina.LostFocus -= obj;
					_txtKolicina.KeyPress -= obj2;
				}
				_txtKolicina = value;
				if (_txtKolicina != null) {
					_txtKolicina.LostFocus += obj;
					_txtKolicina.KeyPress += obj2;
				}
			}
		}
		internal virtual Button btnNovo {
			get {
				return _btnNovo;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = btnNovo_Click;
				if (_btnNovo != null) {
					_btnNovo.Click -= obj;
				}
				_btnNovo = value;
				if (_btnNovo != null) {
					_btnNovo.Click += obj;
				}
			}
		}
		internal virtual Button btnPecati {
			get {
				return _btnPecati;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = btnPecati_Click;
				if (_btnPecati != null) {
					_btnPecati.Click -= obj;
				}
				_btnPecati = value;
				if (_btnPecati != null) {
					_btnPecati.Click += obj;
				}
			}
		}
		internal virtual Label Label7 {
			get {
				return _Label7;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label7 = value;
			}
		}
		internal virtual GroupBox gbGeneralii {
			get {
				return _gbGeneralii;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_gbGeneralii = value;
			}
		}
		internal virtual GroupBox gbVnes {
			get {
				return _gbVnes;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_gbVnes = value;
			}
		}
		internal virtual ContextMenuStrip ContextMenuStrip1 {
			get {
				return _ContextMenuStrip1;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_ContextMenuStrip1 = value;
			}
		}
		internal virtual ToolStripMenuItem ПромениToolStripMenuItem {
			get {
				return _ПромениToolStripMenuItem;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = ПромениToolStripMenuItem_Click;
				if (_ПромениToolStripMenuItem != null) {
					_ПромениToolStripMenuItem.Click -= obj;
				}
				_ПромениToolStripMenuItem = value;
				if (_ПромениToolStripMenuItem != null) {
					_ПромениToolStripMenuItem.Click += obj;
				}
			}
		}
		internal virtual ToolStripMenuItem БришиToolStripMenuItem {
			get {
				return _БришиToolStripMenuItem;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = БришиToolStripMenuItem_Click;
				if (_БришиToolStripMenuItem != null) {
					_БришиToolStripMenuItem.Click -= obj;
				}
				_БришиToolStripMenuItem = value;
				if (_БришиToolStripMenuItem != null) {
					_БришиToolStripMenuItem.Click += obj;
				}
			}
		}
		internal virtual Label Label14 {
			get {
				return _Label14;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label14 = value;
			}
		}
		internal virtual TextBox txtEdm {
			get {
				return _txtEdm;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_txtEdm = value;
			}
		}
		internal virtual TextBox txtVkKol {
			get {
				return _txtVkKol;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_txtVkKol = value;
			}
		}
		internal virtual Label Label19 {
			get {
				return _Label19;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label19 = value;
			}
		}
		internal virtual Button Button1 {
			get {
				return _Button1;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Button1 = value;
			}
		}
		internal virtual Button Button2 {
			get {
				return _Button2;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Button2 = value;
			}
		}
		internal virtual ComboBox cmbMagacin {
			get {
				return _cmbMagacin;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler obj = cmbmagacin_KeyDown;
				if (_cmbMagacin != null) {
					_cmbMagacin.KeyDown -= obj;
				}
				_cmbMagacin = value;
				if (_cmbMagacin != null) {
					_cmbMagacin.KeyDown += obj;
				}
			}
		}
		internal virtual Label Label3 {
			get {
				return _Label3;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			set {
				_Label3 = value;
			}
		}
		private SplitContainer _SplitContainer1;
		
		private SplitContainer _SplitContainer2;
		
		private TextBox _txtBrojNaracka;
		
		private Label _Label1;
		
		private Button _btnIzlez;
		
		private Label _Label4;
		
		private ComboBox _cmbDelPartner;
		
		private SplitContainer _SplitContainer3;
		
		private Button _btnBarajPartner;
		
		private Button _btnDelPartner;
		
		private Label _Label2;
		
		private DateTimePicker _txtDataOd;
		
		private TextBox _txtArtikli;
		
		private ComboBox _cmbArtikli;
		
		private Label _Label11;
		
		private Label _Label8;
		
		private TextBox _txtKluc;
		
		private DataGridView _gridBaza;
		
		private Button _btnVnesi;
		
		private TextBox _txtKolicina;
		
		private Button _btnNovo;
		
		private Button _btnPecati;
		
		private Label _Label7;
		
		private GroupBox _gbGeneralii;
		
		private GroupBox _gbVnes;
		
		private ContextMenuStrip _ContextMenuStrip1;
		
		private ToolStripMenuItem _ПромениToolStripMenuItem;
		
		private ToolStripMenuItem _БришиToolStripMenuItem;
		
		private Label _Label14;
		
		private TextBox _txtEdm;
		
		private TextBox _txtVkKol;
		
		private Label _Label19;
		
		private Button _Button1;
		
		private Button _Button2;
		
		private ComboBox _cmbMagacin;
		
		private Label _Label3;
		
		private string PrintSQL;
		private string Report;
		private string Tabela;
		
		
		
		
		private int NovaNaracka;
		
		
		
		private int PromeniPodatok;
		
		
		
		
		
		private int VidDok;
		private DateTime DataOd;
		
		private int DenDospeva;
		
		private DateTime dataDo;
		
		private decimal Kolicina;
		
		private decimal Vkupno;

        #region Vcituvanje i Formatiranje

			  private void frmNaracki_Load(System.Object sender, System.EventArgs e)
		{
			  gbGeneralii.Enabled = true;
			 gbVnes.Enabled = false;
			 PopolniSifrarnikMagacini();
			 PopolniSifrarnikDelovniPartneri();
			 PopolniSifrarnikArtikli();
			
			 MaksSifra();
			 DenDospeva = 0;
		}

		private void frmNaracki_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				SendKeys.Send("{TAB}");
			}
		}

		#endregion 

 
		#region Popolni Sifrarnici
		private void PopolniSifrarnikMagacini()
		{
			modSifrarniciMater.SifrarnikMagacini();
			cmbMagacin.DataSource = modSifrarniciMater.dsMagacini.Tables[0];
			cmbMagacin.DisplayMember = "magIme";
			cmbMagacin.ValueMember = "magKluc";
		}

		private void cmbmagacin_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			modProgram.ComboBoxPrenos = cmbMagacin;
			
			if (e.KeyCode == Keys.F2) {
				My.MyProject.Forms.frmPrikazSifrarnik.Close();
				My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
				My.MyProject.Forms.frmPrikazSifrarnik.Show();
				modSifrarniciMater.PopolniGridMagacini();
				modProgram.Prebaraj = 10;
			}
		}

		private void PopolniSifrarnikDelovniPartneri()
		{
			modSifrarniciMater.SifrarnikDelovniPartneri();
			cmbDelPartner.DataSource = modSifrarniciMater.dsDelovniPartneri.Tables[0];
			cmbDelPartner.DisplayMember = "dpIme";
			cmbDelPartner.ValueMember = "dpKluc";
		}

		private void cmbDelPartner_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			modProgram.ComboBoxPrenos = cmbDelPartner;

			if (e.KeyCode == Keys.F2) {
				My.MyProject.Forms.frmPrikazSifrarnik.Close();
				My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
				My.MyProject.Forms.frmPrikazSifrarnik.Show();
				modSifrarniciMater.PopolniGridDelovniPartneri();
				modProgram.Prebaraj = 4;
			}
		}

		private void PopolniSifrarnikArtikli()
		{
			modSifrarniciMater.SifrarnikArtikli();
			cmbArtikli.DataSource = modSifrarniciMater.dsArtikli.Tables[0];
			cmbArtikli.DisplayMember = "artIme";
			cmbArtikli.ValueMember = "artKluc";
		} 

		private void cmbArtikli_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			modProgram.ComboBoxPrenos = cmbArtikli;

			if (e.KeyCode == Keys.F2) {
				My.MyProject.Forms.frmPrikazSifrarnik.Close();
				My.MyProject.Forms.frmPrikazSifrarnik.MdiParent = My.MyProject.Forms.frmGlavna;
				My.MyProject.Forms.frmPrikazSifrarnik.Show();
				modSifrarniciMater.PopolniGridArtikli();
				modProgram.Prebaraj = 3;
			}
		}

		private void PopolniArtikal()
		{
			SqlConnection Konekcija = new SqlConnection();
			SqlCommand Komanda = new SqlCommand();

			Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

			SqlDataReader Podatoci;

            string SQLstring = "SELECT artKluc, artEdm FROM dArtikli WHERE artKluc = @artKluc";
            Komanda.CommandText = SQLstring;
            Komanda.Connection = Konekcija;
            Konekcija.Open();
            SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
            cmd.Parameters.AddWithValue("@artKluc", Conversions.ToString(cmbArtikli.SelectedValue));
            Podatoci = cmd.ExecuteReader();

            if (Podatoci.HasRows)
            {
                while (Podatoci.Read())
                {
                    try
                    {
                        txtArtikli.Text = Conversions.ToString(Podatoci.GetValue(0));
                        txtEdm.Text = Conversions.ToString(Podatoci.GetValue(1));
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
            }

            //Zatvori ja Konekcijata
			Konekcija.Close();
		} 
		#endregion 
 

		#region Maksimalni sifri
		private void MaksSifra()
		{
			string V;
			string N;
			int BrN;
            string RGodina = Strings.Right(Conversions.ToString(DateAndTime.Now.Year), 2);
 
			try {
                SqlConnection Konekcija = new SqlConnection();
                SqlCommand Komanda = new SqlCommand();
 
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                SqlDataReader Podatoci;

                //SLEDNIOT SQL STRING E NAMESTEN DA SE ZEMA I VIDOT NA DOKUMENT KAKO USLOV 
                string SQLstring = "SELECT MAX(matKluc) FROM dMater WHERE matKluc LIKE '%' + @godina AND matVidDok = @vidDok";

				Komanda.CommandText = SQLstring;
				Komanda.Connection = Konekcija;
				Konekcija.Open();
				SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
				cmd.Parameters.AddWithValue("@godina", RGodina);
				cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
				Podatoci = cmd.ExecuteReader();
				if (Podatoci.HasRows) {
					while (Podatoci.Read()) {
						V = Conversions.ToString(Podatoci.GetValue(0));
						N = Strings.Left(V, Strings.Len(V) - 3);
						BrN = Conversions.ToInteger(Strings.Right(N, Strings.Len(N) - 1));
						txtBrojNaracka.Text = Conversions.ToString(BrN + 1);
						txtBrojNaracka.Text = Strings.Right("00000" + Conversions.ToString(Conversions.ToInteger(txtBrojNaracka.Text)), 5) + "/" + RGodina;
					}
				}
				Konekcija.Close();
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				txtBrojNaracka.Text = "00001" + "/" + RGodina;
				ProjectData.ClearProjectError();
			}
		}

		private void MaksBrojce()
		{
			try {
                SqlConnection Konekcija = new SqlConnection();
                SqlCommand Komanda = new SqlCommand();
 
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
                SqlDataReader Podatoci;

                string SQLstring = "SELECT Max(matStavka) FROM dMater WHERE matKluc = @kluc  AND matVidDok = @vidDok";
				Komanda.CommandText = SQLstring;
				Komanda.Connection = Konekcija;
				Konekcija.Open();
				SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
				cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
				cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
				Podatoci = cmd.ExecuteReader();
				int MaksNovaNaracka;
				if (Podatoci.HasRows) {
					while (Podatoci.Read()) {
						 //Proveri dali podatokte za rbr od dokumetot postojat, ako negi vmeni gi vo 0
						 try {
							MaksNovaNaracka = Conversions.ToInteger(Podatoci.GetValue(0).ToString());
						} catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							MaksNovaNaracka = 0;
							ProjectData.ClearProjectError();
						}
						txtKluc.Text = Conversions.ToString(MaksNovaNaracka + 1);
					}
				} else {
					txtKluc.Text = Conversions.ToString(1);
				}
				Konekcija.Close();
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		#endregion 
 
		 
		#region Kreiranje i Zacuvuvanje na Novo Dokumet


		private void btnNovo_Click(System.Object sender, System.EventArgs e)
		{
			if (Conversions.ToInteger(cmbDelPartner.SelectedValue) == 0) {
				Interaction.MsgBox("Одберете деловен партнер", MsgBoxStyle.Information);
			} else if (Conversions.ToInteger(cmbMagacin.SelectedValue) == 0) {
				Interaction.MsgBox("Одберете магацин", MsgBoxStyle.Information);
			} else if (string.Compare(txtBrojNaracka.Text, "", false) == 0) {
				Interaction.MsgBox("Внесете број на нарачка", MsgBoxStyle.Information);
			} else {
            NovaNaracka = 1;
            btnIzlez.Text = "Откажи";
            gbGeneralii.Enabled = false;
            gbVnes.Enabled = true;
            MaksBrojce();
            txtKluc.Focus();
            btnNovo.Enabled = false;
			}
		}

		#endregion 

 
		#region Zapisi i promeni stavka

		private void btnVnesi_Click(System.Object sender, System.EventArgs e)
		{
			if (PromeniPodatok == 0) {
				ZapisiStavka();
				PopolniGrid();
			} else {
				PromeniStavka();
				Soberi();
				PromeniPodatok = 0;
				btnVnesi.Text = "Внеси";
				cmbArtikli.Focus();
			}
		}

		private double PresmetajVkupnoArtikal(double Kolicina, double Iznos)
		{
			Vkupno = (decimal)(Kolicina * Iznos);
			return Convert.ToDouble(Vkupno);
		}
		#endregion 

		#region Izlez bez snimanje

		private void btnIzlez_Click(System.Object sender, System.EventArgs e)
		{
			if (NovaNaracka == 0) {
				Close();
            } else if (NovaNaracka == 1) {
                btnNovo.Enabled = true;
            NovaNaracka = 0;
            btnVnesi.Text = "Внеси";
            btnIzlez.Text = "Излези";
            gbVnes.Enabled = false;
            btnNovo.Enabled = true;
            cmbDelPartner.Enabled = true;
            txtDataOd.Enabled = true;
            cmbDelPartner.SelectedValue = 0;
            txtDataOd.Value = DateAndTime.Now.Date;
            gbGeneralii.Enabled = true;
            gbVnes.Enabled = false;
            PopolniSifrarnikDelovniPartneri();
            PopolniSifrarnikArtikli();
            MaksSifra();
            DenDospeva = 0;
            gridBaza.DataSource = null;
            txtKolicina.Text = Conversions.ToString(0);
			}
		}

		#endregion 

 
		#region Popolni Naracka i divizija i Baza i Lista
		private void PromenaNaStavka()
		{
		}

		private void PopolniGrid()
		{
            SqlConnection Konekcija = new SqlConnection();
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet dsGrid;

            BindingSource bsGrid = new BindingSource();

            string Upit = "SELECT matStavka, matArtikal, artKluc, artIme, matEdm, matKol FROM dMater, dArtikli WHERE matArtikal = artKluc AND matKluc = @kluc AND matVidDok = @vidDok";

            SqlDataAdapter da = new SqlDataAdapter(Upit, Konekcija);
            da.SelectCommand.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            da.SelectCommand.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
            dsGrid = new DataSet();
            da.Fill(dsGrid, "dArtikli");
            bsGrid.DataSource = dsGrid.Tables[0];
            gridBaza.DataSource = null;
            gridBaza.DataSource = bsGrid;
            gridBaza.RowHeadersWidth = 20;
            gridBaza.Columns[0].Width = 30;
            gridBaza.Columns[0].HeaderText = "#";
            gridBaza.Columns[1].Visible = false;
            gridBaza.Columns[2].HeaderText = " ";
            gridBaza.Columns[2].Width = 100;
            gridBaza.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridBaza.Columns[3].Width = 430;
            gridBaza.Columns[3].HeaderText = "Артикал";
            gridBaza.Columns[4].Width = 50;
            gridBaza.Columns[4].HeaderText = "едм";
            gridBaza.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridBaza.Columns[5].Width = 60;
            gridBaza.Columns[5].HeaderText = "кол";
            gridBaza.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            Soberi();
		}

		private void txtBrojNaracka_LostFocus(object sender, EventArgs e)
		{
			PopolniNaracka();
		}
		private void PopolniNaracka()
		{
            SqlConnection Konekcija = new SqlConnection();
            SqlCommand Komanda = new SqlCommand();
 
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

            SqlDataReader Podatoci;

            string SQLstring = "SELECT matKluc, matDelovenPartner, matData, matMagacin FROM dMater WHERE matKluc=@kluc AND matVidDok = @vidDok";

            Komanda.CommandText = SQLstring;
            Komanda.Connection = Konekcija;
            Konekcija.Open();
            SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
            cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
            Podatoci = cmd.ExecuteReader();
            if (Podatoci.HasRows)
            {
                while (Podatoci.Read())
                {
                    NovaNaracka = 1;
                    btnIzlez.Text = "Откажи";
                    btnNovo.Enabled = false;
                    btnVnesi.Enabled = true;
                    cmbDelPartner.Enabled = false;
	txtDataOd.Enabled = false;
	                gbVnes.Enabled = true;
	                cmbDelPartner.SelectedValue=Conversions.ToInteger(Podatoci.GetValue(1));
	                cmbMagacin.SelectedValue=Conversions.ToInteger(Podatoci.GetValue(3));
	                txtDataOd.Value=Conversions.ToDate(Podatoci.GetValue(2));
                PopolniGrid();
                MaksBrojce();
                cmbArtikli.Focus();
                txtKolicina.Text = Conversions.ToString(0);
                    }
                }
            //Zatvori ja Konekcijata
            Konekcija.Close();
        }
        #endregion 
 
		private void txtKolicina_LostFocus(System.Object sender, System.EventArgs e)
		{
			if (string.Compare(txtKolicina.Text, "", false) != 0) {
				Kolicina = Conversions.ToDecimal(txtKolicina.Text);
			}
		}
 
        
		 
		#region Dodadi, Prepravi i Brisi Loza

		/// <summary>
		/// Zapisi stavka 
		/// </summary>
		private void ZapisiStavka()
		{
			if (string.Compare(txtKolicina.Text, "", false) != 0) {
                DataOd = txtDataOd.Value;
                SqlConnection Konekcija = new SqlConnection();
                SqlCommand Komanda = new SqlCommand();
 
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

                string SQLstring = "INSERT INTO dMater(matKluc, matVidDok, matDelovenPartner, matMagacin, matData, matStavka, matArtikal, matEdm, matKol) VALUES (@kluc, @vidDok, @partner, @magacin, @data, @stavka, @artikal, @edm, @kol)";

                Komanda.CommandText = SQLstring;
                Komanda.Connection = Konekcija;
                Konekcija.Open();
                SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
                cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
                cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
                cmd.Parameters.AddWithValue("@partner", Conversions.ToString(Conversions.ToInteger(cmbDelPartner.SelectedValue)));
                cmd.Parameters.AddWithValue("@magacin", Conversions.ToString(Conversions.ToInteger(cmbMagacin.SelectedValue)));
                cmd.Parameters.AddWithValue("@data", DataOd.Date);
                cmd.Parameters.AddWithValue("@stavka", Conversions.ToInteger(txtKluc.Text));
                cmd.Parameters.AddWithValue("@artikal", txtArtikli.Text);
                cmd.Parameters.AddWithValue("@edm", txtEdm.Text);
                cmd.Parameters.AddWithValue("@kol", Conversion.Val(Conversion.Str(txtKolicina.Text)));
                cmd.ExecuteNonQuery();

                //Zatvori ja Konekcijata
                Konekcija.Close();

                PopolniGrid();
			MaksBrojce();
			cmbArtikli.SelectedValue = 1;
			txtKolicina.Text = Conversions.ToString(0);
            }
        }

		private void PromeniStavka()
		{
			if (string.Compare(txtKolicina.Text, "", false) != 0) {
				DataOd = txtDataOd.Value;
                SqlConnection Konekcija = new SqlConnection();
                SqlCommand Komanda = new SqlCommand();
 
                Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

                string SQLstring = "UPDATE dMater SET matKluc = @kluc,  matDelovenPartner = @partner, matVidDok = @vidDok, matMagacin = @magacin, matData = @data, matStavka = @stavka, matArtikal = @artikal, matEdm = @edm, matKol = @kol WHERE matKluc = @kluc AND matStavka = @stavka AND matVidDok = @vidDok";

                Komanda.CommandText = SQLstring;
                Komanda.Connection = Konekcija;
                Konekcija.Open();
                SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
                cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
                cmd.Parameters.AddWithValue("@partner", Conversions.ToString(Conversions.ToInteger(cmbDelPartner.SelectedValue)));
                cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
                cmd.Parameters.AddWithValue("@magacin", Conversions.ToString(Conversions.ToInteger(cmbMagacin.SelectedValue)));
                cmd.Parameters.AddWithValue("@data", DataOd.Date);
                cmd.Parameters.AddWithValue("@stavka", Conversions.ToInteger(txtKluc.Text));
                cmd.Parameters.AddWithValue("@artikal", txtArtikli.Text);
                cmd.Parameters.AddWithValue("@edm", txtEdm.Text);
                cmd.Parameters.AddWithValue("@kol", Conversion.Val(Conversion.Str(txtKolicina.Text)));
                cmd.ExecuteNonQuery();

                //Zatvori ja Konekcijata
                Konekcija.Close();

                PopolniGrid();
			MaksBrojce();
			cmbArtikli.SelectedValue = 1;
			txtKolicina.Text = Conversions.ToString(0);
            }
        }

        /// <summary>
        /// BRISI STAVKA
        /// </summary>
		private void BrisiStavka()
		{
            if (Interaction.MsgBox(" Бришење на одбраната ставка" + "\r\n" + "Дали сте сигурни дека сакате да продолжите?", MsgBoxStyle.YesNo, "Pelvovex-Бришење податок од база") == MsgBoxResult.Yes) {
                try {
                    int RBRStavka = Conversions.ToInteger(gridBaza.CurrentRow.Cells[0].Value.ToString());
                    SqlConnection Konekcija = new SqlConnection();
                    SqlCommand Komanda = new SqlCommand();
 
                    Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

                    string SQLstring = "DELETE FROM dMater WHERE matKluc = @kluc AND matVidDok = @vidDok AND matStavka = @stavka";

                    Komanda.CommandText = SQLstring;
                    Komanda.Connection = Konekcija;
                    Konekcija.Open();
                    SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
                    cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
                    cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
                    cmd.Parameters.AddWithValue("@stavka", RBRStavka);
                    cmd.ExecuteNonQuery();

                    //Zatvori ja Konekcijata
                    Konekcija.Close();
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
			PopolniGrid();
		}
		#endregion 

 
		#region Polni Stavka
		/// <summary>
		/// Polni stavka 
		/// </summary>
		private void PolniStavka()
		{
			int RBRStavka = Conversions.ToInteger(gridBaza.CurrentRow.Cells[0].Value.ToString());

            SqlConnection Konekcija = new SqlConnection();
            SqlCommand Komanda = new SqlCommand();
 
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
            SqlDataReader Podatoci;

            string SQLstring = "SELECT matArtikal, matEdm, matKol FROM dMater WHERE matKluc = @kluc AND matVidDok = @vidDok AND matStavka = @stavka";
            Komanda.CommandText = SQLstring;
            Komanda.Connection = Konekcija;
            Konekcija.Open();
            SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
            cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
            cmd.Parameters.AddWithValue("@stavka", RBRStavka);
            Podatoci = cmd.ExecuteReader();
            if (Podatoci.HasRows)
            {
                while (Podatoci.Read())
                {
                    txtKluc.Text = Conversions.ToString(RBRStavka);
                    cmbArtikli.SelectedValue = Conversions.ToString(Podatoci.GetValue(0));
                    PopolniArtikal();
                    txtEdm.Text = Conversions.ToString(Podatoci.GetValue(1));
                    txtKolicina.Text = Conversions.ToString(Podatoci.GetValue(2));
                    Kolicina = Conversions.ToDecimal(txtKolicina.Text);
                }
            }

            //Zatvori ja Konekcijata
            Konekcija.Close();
        }

        #endregion 
 
 

		#region ARTKLUC CMBARTIKLI

		private void cmbArtikli_SelectedValueChanged(System.Object sender, EventArgs e)
		{
			try {
				PopolniArtikal();
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
        #endregion 
        

		#region Brisi, Promeni, Soberi

		private void БришиToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BrisiStavka();
			PopolniGrid();
			MaksBrojce();
			cmbArtikli.Focus();
			txtKolicina.Text = Conversions.ToString(0);
		}

		private void ПромениToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PromeniPodatok = 1;
			btnVnesi.Text = "Промени";
			PolniStavka();
		}

		private void Soberi()
		{
			//Soberi suma na vkupna kolicina
			SoberiVkupnoKol();
		} 
				 

		private void SoberiVkupnoKol()
		{
            SqlConnection Konekcija = new SqlConnection();
            SqlCommand Komanda = new SqlCommand();
 
            Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

            SqlDataReader Podatoci;

            string SQLstring = "SELECT SUM(matKol) from dMater WHERE matKluc = @kluc AND matVidDok = @vidDok";

            Komanda.CommandText = SQLstring;
            Komanda.Connection = Konekcija;
            Konekcija.Open();
            SqlCommand cmd = new SqlCommand(SQLstring, Konekcija);
            cmd.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
            cmd.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
            Podatoci = cmd.ExecuteReader();
            try {
                if (Podatoci.HasRows) {
                    while (Podatoci.Read()) {
                        txtVkKol.Text = Strings.Format(RuntimeHelpers.GetObjectValue(Podatoci.GetValue(0)), "#,##0.00");
					}
				}
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
            }

            //Zatvori ja Konekcijata
			Konekcija.Close();
		}

		#endregion 
 
 
		#region Pečati

		private void btnPecati_Click(System.Object sender, System.EventArgs e)
		{
			Pecati();
		}
		private void Pecati()
		{
			Tabela = "dMater";
			PrintSQL = "SELECT matKluc, matVidDok, matDelovenPartner, dpKluc, dpAdresa, dpIme, dpMesto, mesKluc, mesDrzava, mesPtt, matData,matStavka, matArtikal, artKluc, artIme, matEdm, matKol, matMagacin, magKluc, magIme FROM dMater, dDelovniPartneri, dArtikli, dMesta, dMagacini WHERE matDelovenPartner = dpKluc AND matArtikal = artKluc AND dpMesto = mesKluc AND matMagacin = magKluc AND matKluc = @kluc  AND matVidDok = @vidDok";
			Report = "crVlezRoba.rpt";

            DataSet DS = new DataSet();
            SqlDataAdapter SQLDA = new SqlDataAdapter();
            SqlConnection Konekcija = new SqlConnection();

			Konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;

			SQLDA.SelectCommand = new SqlCommand(PrintSQL, Konekcija);
			SQLDA.SelectCommand.Parameters.AddWithValue("@kluc", txtBrojNaracka.Text);
			SQLDA.SelectCommand.Parameters.AddWithValue("@vidDok", Conversions.ToString(VidDok));
			SQLDA.Fill(DS, Tabela);

            string Patekareport = My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;
            if (File.Exists(Patekareport) == false) {
                throw new Exception("Unable to locate report file:" + "\r\n" + Patekareport);
            }

            CrystalDecisions.CrystalReports.Engine.ReportDocument mojRep = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

            mojRep.Load(Patekareport);
			mojRep.DataSourceConnections[0].SetConnection(modKonekcija.Server, modKonekcija.Baza, "sa", "DB_PASSWORD_PLACEHOLDER");
			mojRep.VerifyDatabase();
			mojRep.SetDataSource(DS);

			My.MyProject.Forms.frmPecati.Text = "Прегледи";
			My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = mojRep;
			My.MyProject.Forms.frmPecati.MdiParent = My.MyProject.Forms.frmGlavna;
			My.MyProject.Forms.frmPecati.Show();
        }
        #endregion 

        private void cmbArtikli_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
		private void txtKolicina_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == ',') {
				e.KeyChar = '.';
			}
			if (e.KeyChar == '.' & txtKolicina.Text.IndexOf('.') != -1) {
				e.Handled = true;
				return;
			}
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' & e.KeyChar != Convert.ToChar(8)) {
				e.Handled = true;
			}
		}
	} 
}
