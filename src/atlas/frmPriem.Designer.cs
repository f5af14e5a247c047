using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Atlas
{
    [DesignerGenerated()]
    public partial class frmPriem : Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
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
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.gbGeneralii.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).BeginInit();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.Panel2.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            this.gbVnes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer3)).BeginInit();
            this.SplitContainer3.Panel1.SuspendLayout();
            this.SplitContainer3.Panel2.SuspendLayout();
            this.SplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBaza)).BeginInit();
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
            // 
            // SplitContainer1.Panel2
            // 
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
            this.Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button2.Location = new System.Drawing.Point(293, 14);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(48, 23);
            this.Button2.TabIndex = 50;
            this.Button2.TabStop = false;
            this.Button2.UseVisualStyleBackColor = true;
            // 
            // cmbMagacin
            // 
            this.cmbMagacin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMagacin.FormattingEnabled = true;
            this.cmbMagacin.Location = new System.Drawing.Point(112, 38);
            this.cmbMagacin.Name = "cmbMagacin";
            this.cmbMagacin.Size = new System.Drawing.Size(229, 21);
            this.cmbMagacin.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.Location = new System.Drawing.Point(139, 17);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(100, 19);
            this.Label3.TabIndex = 49;
            this.Label3.Text = "во магацин";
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
            this.btnBarajPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.Label2.Text = "дата на внес";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelPartner
            // 
            this.btnDelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelPartner.Location = new System.Drawing.Point(293, 65);
            this.btnDelPartner.Name = "btnDelPartner";
            this.btnDelPartner.Size = new System.Drawing.Size(48, 23);
            this.btnDelPartner.TabIndex = 46;
            this.btnDelPartner.TabStop = false;
            this.btnDelPartner.UseVisualStyleBackColor = true;
            // 
            // txtBrojNaracka
            // 
            this.txtBrojNaracka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBrojNaracka.Location = new System.Drawing.Point(7, 40);
            this.txtBrojNaracka.Name = "txtBrojNaracka";
            this.txtBrojNaracka.Size = new System.Drawing.Size(97, 22);
            this.txtBrojNaracka.TabIndex = 0;
            this.txtBrojNaracka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbDelPartner
            // 
            this.cmbDelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDelPartner.FormattingEnabled = true;
            this.cmbDelPartner.Location = new System.Drawing.Point(112, 89);
            this.cmbDelPartner.Name = "cmbDelPartner";
            this.cmbDelPartner.Size = new System.Drawing.Size(229, 21);
            this.cmbDelPartner.TabIndex = 2;
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(4, 18);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 19);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "Број на влез";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label4
            // 
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.Location = new System.Drawing.Point(97, 66);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(144, 19);
            this.Label4.TabIndex = 14;
            this.Label4.Text = "од добавувач/објект";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNovo
            // 
            this.btnNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNovo.Image = global::Atlas.My.Resources.Resources.nov_sredno;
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
            this.btnPecati.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPecati.Image = global::Atlas.My.Resources.Resources.pecati_sredno;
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
            this.btnIzlez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIzlez.Image = global::Atlas.My.Resources.Resources.Izlezi_sredno;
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
            this.btnVnesi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVnesi.Image = global::Atlas.My.Resources.Resources.dodadi_sredno;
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
            // frmPriem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 494);
            this.Controls.Add(this.SplitContainer1);
            this.KeyPreview = true;
            this.Name = "frmPriem";
            this.ShowIcon = false;
            this.Text = "Влез на роба во магацин";
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.gbGeneralii.ResumeLayout(false);
            this.gbGeneralii.PerformLayout();
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).EndInit();
            this.SplitContainer2.ResumeLayout(false);
            this.gbVnes.ResumeLayout(false);
            this.gbVnes.PerformLayout();
            this.SplitContainer3.Panel1.ResumeLayout(false);
            this.SplitContainer3.Panel2.ResumeLayout(false);
            this.SplitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer3)).EndInit();
            this.SplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBaza)).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal virtual SplitContainer SplitContainer1 { get; set; }
        internal virtual SplitContainer SplitContainer2 { get; set; }
        internal virtual TextBox txtBrojNaracka {
			get { return _txtBrojNaracka; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = txtBrojNaracka_LostFocus;
				TextBox temp = _txtBrojNaracka;
				if (temp != null) {
					temp.LostFocus -= value2;
				}
				_txtBrojNaracka = value;
				temp = _txtBrojNaracka;
				if (temp != null) {
					temp.LostFocus += value2;
				}
			}
		}
		private TextBox _txtBrojNaracka;

		internal virtual Label Label1 { get; set; }
        internal virtual Button btnIzlez {
			get { return _btnIzlez; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = btnIzlez_Click;
				Button temp = _btnIzlez;
				if (temp != null) {
					temp.Click -= value2;
				}
				_btnIzlez = value;
				temp = _btnIzlez;
				if (temp != null) {
					temp.Click += value2;
				}
			}
		}
		private Button _btnIzlez;

		internal virtual Label Label4 { get; set; }
        internal virtual ComboBox cmbDelPartner {
			get { return _cmbDelPartner; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler value2 = cmbDelPartner_KeyDown;
				ComboBox temp = _cmbDelPartner;
				if (temp != null) {
					temp.KeyDown -= value2;
				}
				_cmbDelPartner = value;
				temp = _cmbDelPartner;
				if (temp != null) {
					temp.KeyDown += value2;
				}
			}
		}
		private ComboBox _cmbDelPartner;
        internal virtual SplitContainer SplitContainer3 { get; set; }
        internal virtual Button btnBarajPartner { get; set; }
        internal virtual Button btnDelPartner { get; set; }
        internal virtual Label Label2 { get; set; }
        internal virtual DateTimePicker txtDataOd { get; set; }
        internal virtual TextBox txtArtikli { get; set; }
        internal virtual ComboBox cmbArtikli {
			get { return _cmbArtikli; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler value2 = cmbArtikli_KeyDown;
				EventHandler value3 = cmbArtikli_SelectedValueChanged;
				EventHandler value4 = cmbArtikli_SelectedIndexChanged;
				ComboBox temp = _cmbArtikli;
				if (temp != null) {
					temp.KeyDown -= value2;
					temp.SelectedValueChanged -= value3;
					temp.SelectedIndexChanged -= value4;
				}
				_cmbArtikli = value;
				temp = _cmbArtikli;
				if (temp != null) {
					temp.KeyDown += value2;
					temp.SelectedValueChanged += value3;
					temp.SelectedIndexChanged += value4;
				}
			}
		}
		private ComboBox _cmbArtikli;

		internal virtual Label Label11 { get; set; }
        internal virtual Label Label8 { get; set; }
        internal virtual TextBox txtKluc { get; set; }
        internal virtual DataGridView gridBaza { get; set; }
        internal virtual Button btnVnesi {
			get { return _btnVnesi; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = btnVnesi_Click;
				Button temp = _btnVnesi;
				if (temp != null) {
					temp.Click -= value2;
				}
				_btnVnesi = value;
				temp = _btnVnesi;
				if (temp != null) {
					temp.Click += value2;
				}
			}
		}
		private Button _btnVnesi;

		internal virtual TextBox txtKolicina {
			get { return _txtKolicina; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = txtKolicina_LostFocus;
				KeyPressEventHandler value3 = txtKolicina_KeyPress;
				TextBox temp = _txtKolicina;
				if (temp != null) {
					temp.LostFocus -= value2;
					temp.KeyPress -= value3;
				}
				_txtKolicina = value;
				temp = _txtKolicina;
				if (temp != null) {
					temp.LostFocus += value2;
					temp.KeyPress += value3;
				}
			}
		}
		private TextBox _txtKolicina;

		internal virtual Button btnNovo {
			get { return _btnNovo; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = btnNovo_Click;
				Button temp = _btnNovo;
				if (temp != null) {
					temp.Click -= value2;
				}
				_btnNovo = value;
				temp = _btnNovo;
				if (temp != null) {
					temp.Click += value2;
				}
			}
		}
		private Button _btnNovo;

		internal virtual Button btnPecati {
			get { return _btnPecati; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = btnPecati_Click;
				Button temp = _btnPecati;
				if (temp != null) {
					temp.Click -= value2;
				}
				_btnPecati = value;
				temp = _btnPecati;
				if (temp != null) {
					temp.Click += value2;
				}
			}
		}
		private Button _btnPecati;

		internal virtual Label Label7 { get; set; }
        internal virtual GroupBox gbGeneralii { get; set; }
        internal virtual GroupBox gbVnes { get; set; }
        internal virtual ContextMenuStrip ContextMenuStrip1 { get; set; }
        internal virtual ToolStripMenuItem ПромениToolStripMenuItem {
			get { return _ПромениToolStripMenuItem; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = ПромениToolStripMenuItem_Click;
				ToolStripMenuItem temp = _ПромениToolStripMenuItem;
				if (temp != null) {
					temp.Click -= value2;
				}
				_ПромениToolStripMenuItem = value;
				temp = _ПромениToolStripMenuItem;
				if (temp != null) {
					temp.Click += value2;
				}
			}
		}
		private ToolStripMenuItem _ПромениToolStripMenuItem;

		internal virtual ToolStripMenuItem БришиToolStripMenuItem {
			get { return _БришиToolStripMenuItem; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = БришиToolStripMenuItem_Click;
				ToolStripMenuItem temp = _БришиToolStripMenuItem;
				if (temp != null) {
					temp.Click -= value2;
				}
				_БришиToolStripMenuItem = value;
				temp = _БришиToolStripMenuItem;
				if (temp != null) {
					temp.Click += value2;
				}
			}
		}
		private ToolStripMenuItem _БришиToolStripMenuItem;

		internal virtual Label Label14 { get; set; }
        internal virtual TextBox txtEdm { get; set; }
        internal virtual TextBox txtVkKol { get; set; }
        internal virtual Label Label19 { get; set; }
        internal virtual Button Button1 { get; set; }
        internal virtual Button Button2 { get; set; }
        internal virtual ComboBox cmbMagacin {
			get { return _cmbMagacin; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler value2 = cmbmagacin_KeyDown;
				ComboBox temp = _cmbMagacin;
				if (temp != null) {
					temp.KeyDown -= value2;
				}
				_cmbMagacin = value;
				temp = _cmbMagacin;
				if (temp != null) {
					temp.KeyDown += value2;
				}
			}
		}
		private ComboBox _cmbMagacin;

		internal virtual Label Label3 { get; set; }
    }
}
