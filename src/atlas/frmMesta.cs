/*
 * Maintains the dMesta table, where each record has a key, a PTT number, a name and a passive
 * flag. The left grid is filled by PopolniTabela, filtered by the status combo, or by BarajPodatok
 * while the search box is typed in. Each change of grid selection reloads the edit fields from the
 * database through PopolniPolinja. Buttons insert, update, delete and print. The NovVnes and
 * Otkazi flags switch the form between browsing and new-entry mode, and PopolniTabela stores the
 * query, table and report name that Pecati later prints from.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Atlas
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmMesta : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Load and KeyDown are wired by hand here, while the control handlers are attached by the
		/// property setters when InitializeComponent assigns each control. Both flags start at 0,
		/// which is browse mode, where the right-hand button updates and the exit button closes the
		/// form.
		/// </summary>
		public frmMesta()
		{
			
			Load += new EventHandler(frmMesta_Load);
			KeyDown += new KeyEventHandler(frmMesta_KeyDown);	
			NovVnes = 0;
			Otkazi = 0;
			PromenaZa = 0;
			//This call is required by the designer.
			InitializeComponent();
			
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// components only holds designer-created components such as the binding navigator,
				// and it stays null if none were created.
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
		
		/// <summary>
		/// SplitContainer1 keeps a fixed right panel for the action buttons, and SplitContainer2
		/// keeps a fixed left panel for the status combo, search box, grid and navigator, with the
		/// edit fields to its right. Assigning each control goes through the properties below, so
		/// the event handlers attach at that moment, and setting txtBaraj's initial text here
		/// already raises TextChanged.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMesta));
			this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
			this.bnGrid = new System.Windows.Forms.BindingNavigator(this.components);
			this.BindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
			this.BindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.BindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.BindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bnGridPositionItem = new System.Windows.Forms.ToolStripTextBox();
			this.BindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.BindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.BindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.BindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.txtBaraj = new System.Windows.Forms.TextBox();
			this.cmbBaraj = new System.Windows.Forms.ComboBox();
			this.cbPasiven = new System.Windows.Forms.CheckBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtPtt = new System.Windows.Forms.TextBox();
			this.txtKluc = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.txtIme = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.btnIzlezi = new System.Windows.Forms.Button();
			this.btnBrisi = new System.Windows.Forms.Button();
			this.btnPecati = new System.Windows.Forms.Button();
			this.btnPromeni = new System.Windows.Forms.Button();
			this.btnNov = new System.Windows.Forms.Button();
			this.gridBaza = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).BeginInit();
			this.SplitContainer2.Panel1.SuspendLayout();
			this.SplitContainer2.Panel2.SuspendLayout();
			this.SplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bnGrid)).BeginInit();
			this.bnGrid.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridBaza)).BeginInit();
			this.SuspendLayout();
			//
			//SplitContainer1
			//
			this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.SplitContainer1.IsSplitterFixed = true;
			this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Panel1.Controls.Add(this.SplitContainer2);
			this.SplitContainer1.Panel2.Controls.Add(this.btnIzlezi);
			this.SplitContainer1.Panel2.Controls.Add(this.btnBrisi);
			this.SplitContainer1.Panel2.Controls.Add(this.btnPecati);
			this.SplitContainer1.Panel2.Controls.Add(this.btnPromeni);
			this.SplitContainer1.Panel2.Controls.Add(this.btnNov);
			this.SplitContainer1.Size = new System.Drawing.Size(784, 461);
			this.SplitContainer1.SplitterDistance = 695;
			this.SplitContainer1.TabIndex = 0;
			//
			//SplitContainer2
			//
			this.SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.SplitContainer2.IsSplitterFixed = true;
			this.SplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer2.Name = "SplitContainer2";
			this.SplitContainer2.Panel1.Controls.Add(this.gridBaza);
			this.SplitContainer2.Panel1.Controls.Add(this.bnGrid);
			this.SplitContainer2.Panel1.Controls.Add(this.txtBaraj);
			this.SplitContainer2.Panel1.Controls.Add(this.cmbBaraj);
			this.SplitContainer2.Panel2.Controls.Add(this.cbPasiven);
			this.SplitContainer2.Panel2.Controls.Add(this.GroupBox1);
			this.SplitContainer2.Size = new System.Drawing.Size(695, 461);
			this.SplitContainer2.SplitterDistance = 285;
			this.SplitContainer2.TabIndex = 0;
			//
			//bnGrid
			//
			this.bnGrid.AddNewItem = null;
			this.bnGrid.CountItem = this.BindingNavigatorCountItem;
			this.bnGrid.DeleteItem = null;
			this.bnGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bnGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.BindingNavigatorMoveFirstItem,
				this.BindingNavigatorMovePreviousItem,
				this.BindingNavigatorSeparator,
				this.bnGridPositionItem,
				this.BindingNavigatorCountItem,
				this.BindingNavigatorSeparator1,
				this.BindingNavigatorMoveNextItem,
				this.BindingNavigatorMoveLastItem,
				this.BindingNavigatorSeparator2});
			this.bnGrid.Location = new System.Drawing.Point(0, 436);
			this.bnGrid.MoveFirstItem = this.BindingNavigatorMoveFirstItem;
			this.bnGrid.MoveLastItem = this.BindingNavigatorMoveLastItem;
			this.bnGrid.MoveNextItem = this.BindingNavigatorMoveNextItem;
			this.bnGrid.MovePreviousItem = this.BindingNavigatorMovePreviousItem;
			this.bnGrid.Name = "bnGrid";
			this.bnGrid.PositionItem = this.bnGridPositionItem;
			this.bnGrid.Size = new System.Drawing.Size(285, 25);
			this.bnGrid.TabIndex = 7;
			this.bnGrid.Text = "BindingNavigator1";
			//
			//BindingNavigatorCountItem
			//
			this.BindingNavigatorCountItem.Name = "BindingNavigatorCountItem";
			this.BindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
			this.BindingNavigatorCountItem.Text = "of {0}";
			this.BindingNavigatorCountItem.ToolTipText = "Total number of items";
			//
			//BindingNavigatorMoveFirstItem
			//
			this.BindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMoveFirstItem.Image = (System.Drawing.Image)(resources.GetObject("BindingNavigatorMoveFirstItem.Image"));
			this.BindingNavigatorMoveFirstItem.Name = "BindingNavigatorMoveFirstItem";
			this.BindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
			this.BindingNavigatorMoveFirstItem.Text = "Move first";
			//
			//BindingNavigatorMovePreviousItem
			//
			this.BindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMovePreviousItem.Image = (System.Drawing.Image)(resources.GetObject("BindingNavigatorMovePreviousItem.Image"));
			this.BindingNavigatorMovePreviousItem.Name = "BindingNavigatorMovePreviousItem";
			this.BindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
			this.BindingNavigatorMovePreviousItem.Text = "Move previous";
			//
			//BindingNavigatorSeparator
			//
			this.BindingNavigatorSeparator.Name = "BindingNavigatorSeparator";
			this.BindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
			//
			//bnGridPositionItem
			//
			this.bnGridPositionItem.AccessibleName = "Position";
			this.bnGridPositionItem.AutoSize = false;
			this.bnGridPositionItem.Name = "bnGridPositionItem";
			this.bnGridPositionItem.Size = new System.Drawing.Size(50, 23);
			this.bnGridPositionItem.Text = "0";
			this.bnGridPositionItem.ToolTipText = "Current position";
			//
			//BindingNavigatorSeparator1
			//
			this.BindingNavigatorSeparator1.Name = "BindingNavigatorSeparator1";
			this.BindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
			//
			//BindingNavigatorMoveNextItem
			//
			this.BindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMoveNextItem.Image = (System.Drawing.Image)(resources.GetObject("BindingNavigatorMoveNextItem.Image"));
			this.BindingNavigatorMoveNextItem.Name = "BindingNavigatorMoveNextItem";
			this.BindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
			this.BindingNavigatorMoveNextItem.Text = "Move next";
			//
			//BindingNavigatorMoveLastItem
			//
			this.BindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMoveLastItem.Image = (System.Drawing.Image)(resources.GetObject("BindingNavigatorMoveLastItem.Image"));
			this.BindingNavigatorMoveLastItem.Name = "BindingNavigatorMoveLastItem";
			this.BindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
			this.BindingNavigatorMoveLastItem.Text = "Move last";
			//
			//BindingNavigatorSeparator2
			//
			this.BindingNavigatorSeparator2.Name = "BindingNavigatorSeparator2";
			this.BindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
			//
			//txtBaraj
			//
			this.txtBaraj.Location = new System.Drawing.Point(38, 25);
			this.txtBaraj.Name = "txtBaraj";
			this.txtBaraj.Size = new System.Drawing.Size(241, 20);
			this.txtBaraj.TabIndex = 6;
			this.txtBaraj.Text = "барај";
			//
			//cmbBaraj
			//
			this.cmbBaraj.FormattingEnabled = true;
			this.cmbBaraj.Items.AddRange(new object[] { "Сите", "Активни", "Пасивни" });
			this.cmbBaraj.Location = new System.Drawing.Point(38, 3);
			this.cmbBaraj.Name = "cmbBaraj";
			this.cmbBaraj.Size = new System.Drawing.Size(241, 21);
			this.cmbBaraj.TabIndex = 5;
			//
			//cbPasiven
			//
			this.cbPasiven.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cbPasiven.AutoSize = true;
			this.cbPasiven.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbPasiven.Location = new System.Drawing.Point(3, 436);
			this.cbPasiven.Name = "cbPasiven";
			this.cbPasiven.Size = new System.Drawing.Size(77, 17);
			this.cbPasiven.TabIndex = 7;
			this.cbPasiven.Text = "Пасивен";
			this.cbPasiven.UseVisualStyleBackColor = true;
			//
			//GroupBox1
			//
			this.GroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.txtPtt);
			this.GroupBox1.Controls.Add(this.txtKluc);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.txtIme);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Location = new System.Drawing.Point(3, 3);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(400, 426);
			this.GroupBox1.TabIndex = 6;
			this.GroupBox1.TabStop = false;
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(23, 47);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(100, 20);
			this.Label3.TabIndex = 8;
			this.Label3.Text = "PTT Број";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtPtt
			//
			this.txtPtt.Location = new System.Drawing.Point(129, 48);
			this.txtPtt.Name = "txtPtt";
			this.txtPtt.Size = new System.Drawing.Size(46, 20);
			this.txtPtt.TabIndex = 7;
			//
			//txtKluc
			//
			this.txtKluc.BackColor = System.Drawing.Color.Linen;
			this.txtKluc.Location = new System.Drawing.Point(129, 22);
			this.txtKluc.Name = "txtKluc";
			this.txtKluc.Size = new System.Drawing.Size(224, 20);
			this.txtKluc.TabIndex = 0;
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(24, 20);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(100, 20);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Место";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtIme
			//
			this.txtIme.Location = new System.Drawing.Point(129, 74);
			this.txtIme.Name = "txtIme";
			this.txtIme.Size = new System.Drawing.Size(224, 20);
			this.txtIme.TabIndex = 1;
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(24, 69);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(100, 29);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Држава";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//btnIzlezi
			//
			this.btnIzlezi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnIzlezi.Image = Atlas.My.Resources.Resources.Izlezi_sredno;
			this.btnIzlezi.Location = new System.Drawing.Point(6, 378);
			this.btnIzlezi.Name = "btnIzlezi";
			this.btnIzlezi.Size = new System.Drawing.Size(75, 75);
			this.btnIzlezi.TabIndex = 18;
			this.btnIzlezi.Text = "Излез";
			this.btnIzlezi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnIzlezi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnIzlezi.UseVisualStyleBackColor = true;
			//
			//btnBrisi
			//
			this.btnBrisi.Image = Atlas.My.Resources.Resources.brisiprazno_sredno;
			this.btnBrisi.Location = new System.Drawing.Point(6, 159);
			this.btnBrisi.Name = "btnBrisi";
			this.btnBrisi.Size = new System.Drawing.Size(75, 75);
			this.btnBrisi.TabIndex = 17;
			this.btnBrisi.Text = "Бриши";
			this.btnBrisi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnBrisi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnBrisi.UseVisualStyleBackColor = true;
			//
			//btnPecati
			//
			this.btnPecati.Image = Atlas.My.Resources.Resources.pecati_sredno;
			this.btnPecati.Location = new System.Drawing.Point(6, 236);
			this.btnPecati.Name = "btnPecati";
			this.btnPecati.Size = new System.Drawing.Size(75, 75);
			this.btnPecati.TabIndex = 16;
			this.btnPecati.Text = "Печати";
			this.btnPecati.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPecati.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPecati.UseVisualStyleBackColor = true;
			//
			//btnPromeni
			//
			this.btnPromeni.Image = Atlas.My.Resources.Resources.promeni_sredno;
			this.btnPromeni.Location = new System.Drawing.Point(6, 81);
			this.btnPromeni.Name = "btnPromeni";
			this.btnPromeni.Size = new System.Drawing.Size(75, 75);
			this.btnPromeni.TabIndex = 15;
			this.btnPromeni.Text = "Промени";
			this.btnPromeni.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPromeni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPromeni.UseVisualStyleBackColor = true;
			//
			//btnNov
			//
			this.btnNov.Image = Atlas.My.Resources.Resources.nov_sredno;
			this.btnNov.Location = new System.Drawing.Point(6, 4);
			this.btnNov.Name = "btnNov";
			this.btnNov.Size = new System.Drawing.Size(75, 75);
			this.btnNov.TabIndex = 14;
			this.btnNov.Text = "Ново";
			this.btnNov.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnNov.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnNov.UseVisualStyleBackColor = true;
			//
			//gridBaza
			//
			this.gridBaza.AllowUserToAddRows = false;
			this.gridBaza.AllowUserToDeleteRows = false;
			this.gridBaza.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.gridBaza.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridBaza.Location = new System.Drawing.Point(3, 48);
			this.gridBaza.Name = "gridBaza";
			this.gridBaza.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridBaza.Size = new System.Drawing.Size(276, 385);
			this.gridBaza.TabIndex = 9;
			//
			//frmMesta
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 461);
			this.Controls.Add(this.SplitContainer1);
			this.MinimumSize = new System.Drawing.Size(800, 500);
			this.Name = "frmMesta";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Места";
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
			this.SplitContainer1.ResumeLayout(false);
			this.SplitContainer2.Panel1.ResumeLayout(false);
			this.SplitContainer2.Panel1.PerformLayout();
			this.SplitContainer2.Panel2.ResumeLayout(false);
			this.SplitContainer2.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).EndInit();
			this.SplitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bnGrid)).EndInit();
			this.bnGrid.ResumeLayout(false);
			this.bnGrid.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridBaza)).EndInit();
			this.ResumeLayout(false);
		}
		
		[AccessedThroughProperty("SplitContainer1")]
		private System.Windows.Forms.SplitContainer _SplitContainer1;
		
		/// <summary>
		/// Properties of this kind only store the control, while the ones for controls with
		/// handlers also move the event subscription.
		/// </summary>
		internal virtual System.Windows.Forms.SplitContainer SplitContainer1
		{
			get
			{
				return _SplitContainer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitContainer1 = value;
			}
		}
		[AccessedThroughProperty("SplitContainer2")]
		private System.Windows.Forms.SplitContainer _SplitContainer2;
		
		internal virtual System.Windows.Forms.SplitContainer SplitContainer2
		{
			get
			{
				return _SplitContainer2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitContainer2 = value;
			}
		}
		[AccessedThroughProperty("bnGrid")]
		private System.Windows.Forms.BindingNavigator _bnGrid;
		
		internal virtual System.Windows.Forms.BindingNavigator bnGrid
		{
			get
			{
				return _bnGrid;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_bnGrid = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorCountItem")]
		private System.Windows.Forms.ToolStripLabel _BindingNavigatorCountItem;
		
		internal virtual System.Windows.Forms.ToolStripLabel BindingNavigatorCountItem
		{
			get
			{
				return _BindingNavigatorCountItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorCountItem = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorMoveFirstItem")]
		private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveFirstItem;
		
		internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveFirstItem
		{
			get
			{
				return _BindingNavigatorMoveFirstItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorMoveFirstItem = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorMovePreviousItem")]
		private System.Windows.Forms.ToolStripButton _BindingNavigatorMovePreviousItem;
		
		internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMovePreviousItem
		{
			get
			{
				return _BindingNavigatorMovePreviousItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorMovePreviousItem = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorSeparator")]
		private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator;
		
		internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator
		{
			get
			{
				return _BindingNavigatorSeparator;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorSeparator = value;
			}
		}
		[AccessedThroughProperty("bnGridPositionItem")]
		private System.Windows.Forms.ToolStripTextBox _bnGridPositionItem;
		
		internal virtual System.Windows.Forms.ToolStripTextBox bnGridPositionItem
		{
			get
			{
				return _bnGridPositionItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_bnGridPositionItem = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorSeparator1")]
		private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator1;
		
		internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator1
		{
			get
			{
				return _BindingNavigatorSeparator1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorSeparator1 = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorMoveNextItem")]
		private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveNextItem;
		
		internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveNextItem
		{
			get
			{
				return _BindingNavigatorMoveNextItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorMoveNextItem = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorMoveLastItem")]
		private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveLastItem;
		
		internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveLastItem
		{
			get
			{
				return _BindingNavigatorMoveLastItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorMoveLastItem = value;
			}
		}
		[AccessedThroughProperty("BindingNavigatorSeparator2")]
		private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator2;
		
		internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator2
		{
			get
			{
				return _BindingNavigatorSeparator2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_BindingNavigatorSeparator2 = value;
			}
		}
		[AccessedThroughProperty("txtBaraj")]
		private System.Windows.Forms.TextBox _txtBaraj;
		
		internal virtual System.Windows.Forms.TextBox txtBaraj
		{
			get
			{
				return _txtBaraj;
			}
			// The old box is unsubscribed before the new one is subscribed, so replacing the
			// control never leaves TextChanged wired twice. Every text change reruns the search.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = txtBaraj_TextChanged;
				if (_txtBaraj != null)
				{
					_txtBaraj.TextChanged -= eventHandler;
				}
				_txtBaraj = value;
				if (_txtBaraj != null)
				{
					_txtBaraj.TextChanged += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("cmbBaraj")]
		private System.Windows.Forms.ComboBox _cmbBaraj;
		
		internal virtual System.Windows.Forms.ComboBox cmbBaraj
		{
			get
			{
				return _cmbBaraj;
			}
			// Any change of SelectedIndex, including the one made in the Load handler, reloads the
			// grid through PopolniTabela.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmbBaraj_SelectedIndexChanged;
				if (_cmbBaraj != null)
				{
					_cmbBaraj.SelectedIndexChanged -= eventHandler;
				}
				_cmbBaraj = value;
				if (_cmbBaraj != null)
				{
					_cmbBaraj.SelectedIndexChanged += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("cbPasiven")]
		private System.Windows.Forms.CheckBox _cbPasiven;
		
		internal virtual System.Windows.Forms.CheckBox cbPasiven
		{
			get
			{
				return _cbPasiven;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cbPasiven = value;
			}
		}
		[AccessedThroughProperty("GroupBox1")]
		private System.Windows.Forms.GroupBox _GroupBox1;
		
		internal virtual System.Windows.Forms.GroupBox GroupBox1
		{
			get
			{
				return _GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}
		[AccessedThroughProperty("txtKluc")]
		private System.Windows.Forms.TextBox _txtKluc;
		
		internal virtual System.Windows.Forms.TextBox txtKluc
		{
			get
			{
				return _txtKluc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtKluc = value;
			}
		}
		[AccessedThroughProperty("Label2")]
		private System.Windows.Forms.Label _Label2;
		
		internal virtual System.Windows.Forms.Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}
		[AccessedThroughProperty("txtIme")]
		private System.Windows.Forms.TextBox _txtIme;
		
		internal virtual System.Windows.Forms.TextBox txtIme
		{
			get
			{
				return _txtIme;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtIme = value;
			}
		}
		[AccessedThroughProperty("Label1")]
		private System.Windows.Forms.Label _Label1;
		
		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		[AccessedThroughProperty("btnIzlezi")]
		private System.Windows.Forms.Button _btnIzlezi;
		
		internal virtual System.Windows.Forms.Button btnIzlezi
		{
			get
			{
				return _btnIzlezi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnIzlezi_Click;
				if (_btnIzlezi != null)
				{
					_btnIzlezi.Click -= eventHandler;
				}
				_btnIzlezi = value;
				if (_btnIzlezi != null)
				{
					_btnIzlezi.Click += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("btnBrisi")]
		private System.Windows.Forms.Button _btnBrisi;
		
		internal virtual System.Windows.Forms.Button btnBrisi
		{
			get
			{
				return _btnBrisi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnBrisi_Click;
				if (_btnBrisi != null)
				{
					_btnBrisi.Click -= eventHandler;
				}
				_btnBrisi = value;
				if (_btnBrisi != null)
				{
					_btnBrisi.Click += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("btnPecati")]
		private System.Windows.Forms.Button _btnPecati;
		
		internal virtual System.Windows.Forms.Button btnPecati
		{
			get
			{
				return _btnPecati;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnPecati_Click;
				if (_btnPecati != null)
				{
					_btnPecati.Click -= eventHandler;
				}
				_btnPecati = value;
				if (_btnPecati != null)
				{
					_btnPecati.Click += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("btnPromeni")]
		private System.Windows.Forms.Button _btnPromeni;
		
		internal virtual System.Windows.Forms.Button btnPromeni
		{
			get
			{
				return _btnPromeni;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnPromeni_Click;
				if (_btnPromeni != null)
				{
					_btnPromeni.Click -= eventHandler;
				}
				_btnPromeni = value;
				if (_btnPromeni != null)
				{
					_btnPromeni.Click += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("btnNov")]
		private System.Windows.Forms.Button _btnNov;
		
		internal virtual System.Windows.Forms.Button btnNov
		{
			get
			{
				return _btnNov;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnNov_Click;
				if (_btnNov != null)
				{
					_btnNov.Click -= eventHandler;
				}
				_btnNov = value;
				if (_btnNov != null)
				{
					_btnNov.Click += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("Label3")]
		private System.Windows.Forms.Label _Label3;
		
		internal virtual System.Windows.Forms.Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}
		[AccessedThroughProperty("txtPtt")]
		private System.Windows.Forms.TextBox _txtPtt;
		
		internal virtual System.Windows.Forms.TextBox txtPtt
		{
			get
			{
				return _txtPtt;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtPtt = value;
			}
		}
		[AccessedThroughProperty("gridBaza")]
		private System.Windows.Forms.DataGridView _gridBaza;
		
		internal virtual System.Windows.Forms.DataGridView gridBaza
		{
			get
			{
				return _gridBaza;
			}
			// SelectionChanged also fires whenever PopolniTabela or BarajPodatok rebinds the grid,
			// so every reload also refreshes the edit fields.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = gridBaza_SelectionChanged;
				if (_gridBaza != null)
				{
					_gridBaza.SelectionChanged -= eventHandler;
				}
				_gridBaza = value;
				if (_gridBaza != null)
				{
					_gridBaza.SelectionChanged += eventHandler;
				}
			}
		}
		
		/// <summary>
		/// TipStatus is the filter text that Status builds for PopolniTabela, and it is empty when
		/// all records are shown.
		/// </summary>
		string TipStatus;
		/// <summary>
		/// NovVnes is 1 while a new record is being entered, which makes btnPromeni insert rather
		/// than update.
		/// </summary>
		int NovVnes;
		/// <summary>
		/// Otkazi is 1 while btnIzlezi acts as cancel for the new entry instead of closing the
		/// form.
		/// </summary>
		int Otkazi;
		/// <summary>
		/// PromenaZa holds the navigator position from before an update, so the same row number can
		/// be shown again after the reload.
		/// </summary>
		int PromenaZa;
		
		
		/// <summary>
		/// Index 1 selects active records and already triggers PopolniTabela through the combo
		/// handler. Clearing the search box then runs BarajPodatok. The explicit PopolniTabela
		/// afterwards makes the status-filtered list the one left in the grid. When that list is
		/// empty there is no current row, and the error from PopolniPolinja is swallowed.
		/// </summary>
		private void frmMesta_Load(Object sender, EventArgs e)
		{
			cmbBaraj.SelectedIndex = 1;
			txtBaraj.Text = "";
			PopolniTabela();
			try
			{
				PopolniPolinja();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
		
		private void frmMesta_KeyDown(Object sender, KeyEventArgs e)
		{
			// Enter is turned into Tab, so Enter moves focus to the next control in tab order.
			if (e.KeyCode == Keys.Return) {
				SendKeys.Send("{TAB}");
			}
		}
		
		/// <summary>
		/// Index 0 shows all records. Indexes 1 and 2 ask modProgram.ProveriStatusSifrarnik for a
		/// condition on mesPasiven with FALSE or TRUE. Any other index leaves the previous
		/// TipStatus in place.
		/// </summary>
		private void Status()
		{
			
			if (cmbBaraj.SelectedIndex == 0) {
				TipStatus = "";
			} else if (cmbBaraj.SelectedIndex == 1) {
				TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("mesPasiven", "FALSE"));
			} else if (cmbBaraj.SelectedIndex == 2) {
				TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("mesPasiven", "TRUE"));
			}
		}

        /// <summary>
        /// The grid and the navigator share one BindingSource, so the navigator's position and
        /// count always follow the grid's current row.
        /// </summary>
        private void PopolniTabela()
        {
            Status();

            SqlConnection obj = new SqlConnection();
            obj.ConnectionString = modKonekcija.KonekcijaGlavna;

            DataSet DS;

            BindingSource bindSource = new BindingSource();

            // The blank-key condition is always present, so whatever text Status produced is
            // appended right after it and has to read as a continuation of the WHERE clause. In
            // SQL Server's padded comparison, this condition excludes both empty and single-space
            // keys.
            var SQL = "SELECT mesKluc, mesDrzava, mesPtt FROM dMesta WHERE mesKluc <> ' '" + TipStatus;
            // Tabela, Report and PrintSQL are what Pecati later uses, so printing always repeats
            // the last list that this method loaded.
            this.Tabela = "dMesta";

            this.Report = "crMesta.rpt";

            this.PrintSQL = SQL;

            this.bnGrid.BindingSource = bindSource;
            // The adapter opens and closes the closed connection by itself around Fill.
            var Adapter = new SqlDataAdapter(SQL, obj);

            DS = new DataSet();
            Adapter.Fill(DS, "dMesta");

            bindSource.DataSource = DS.Tables[0];
            // Clearing DataSource first makes the grid regenerate its columns from the new table.
            this.gridBaza.DataSource = null;

            this.gridBaza.DataSource = bindSource;

            this.gridBaza.RowHeadersWidth = 20;
            // Column indexes follow the SELECT list: 0 is mesKluc, 1 is mesDrzava, and 2 is
            // mesPtt, which stays hidden. Reordering the query would relabel the wrong columns.
            this.gridBaza.Columns[0].Width = 60;
            this.gridBaza.Columns[0].HeaderText = "Шифра";
            this.gridBaza.Columns[1].Width = 185;
            this.gridBaza.Columns[1].HeaderText = "Места";
            this.gridBaza.Columns[2].Visible = false;

        }

		private void cmbBaraj_SelectedIndexChanged(Object sender, EventArgs e)
		{
			PopolniTabela();
		}
		
		/// <summary>
		/// The key is taken from the first cell of the grid's current row, and the full record is
		/// read again by that key. The method throws when there is no current row, so callers
		/// either check for a row first or catch the error. If several rows share a key, the last
		/// one read fills the fields.
		/// </summary>
		private void PopolniPolinja()
		{
			txtKluc.Text = gridBaza.CurrentRow.Cells[0].Value.ToString();

			SqlConnection konekcija = new SqlConnection();
			SqlCommand komanda = new SqlCommand();
			konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
			SqlDataReader myrdr;
			string SQL = "SELECT mesKluc, mesPtt, mesDrzava, mesPasiven FROM dMesta WHERE mesKluc=@kluc";
			komanda.CommandText = SQL;
			komanda.Connection = konekcija;
			konekcija.Open();
			komanda = new SqlCommand(SQL, konekcija);
			komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
			myrdr = komanda.ExecuteReader();
			// mesPtt goes to txtPtt, mesDrzava to txtIme, and mesPasiven to the checkbox, by
			// reader ordinal in the SELECT order.
			if (myrdr.HasRows) {
				while (myrdr.Read()) {
					txtPtt.Text = myrdr.GetValue(1).ToString();
					txtIme.Text = Conversions.ToString(myrdr.GetValue(2));
					cbPasiven.Checked = Conversions.ToBoolean(myrdr.GetValue(3));
				}
			}
			konekcija.Close();
		}
		
		/// <summary>
		/// Clears the key, name and passive flag, both before a new entry and after a delete.
		/// </summary>
		private void PrazniPolinja()
		{
			txtKluc.Text = "";
			txtIme.Text = "";
			cbPasiven.Checked = false;
		}
		
		private void gridBaza_SelectionChanged(Object sender, EventArgs e)
		{
			// SelectionChanged also fires while the grid is cleared, with no current row.
			if (gridBaza.CurrentRow != null)
				PopolniPolinja();
		}
		
		private void txtBaraj_TextChanged(Object sender, EventArgs e)
		{
			BarajPodatok();
		}

        /// <summary>
        /// Disabling the grid stops a selection change from overwriting the fields being typed.
        /// MaxSifra proposes the next key, and the relabelled buttons now mean insert and cancel
        /// until btnPromeni or btnIzlezi restores browse mode.
        /// </summary>
        private void btnNov_Click(Object sender, EventArgs e)
        {
            btnNov.Enabled = false;
            gridBaza.Enabled = false;
            NovVnes = 1;
            Otkazi = 1;

            PrazniPolinja();
            MaxSifra();
            txtIme.Focus();

            btnPromeni.Text = "Внеси";
            btnIzlezi.Text = "Откажи";

        }
        private void btnPromeni_Click(Object sender, EventArgs e)
        {
            // When NovVnes is 1, the button inserts and then restores the browse state that btnNov
            // changed.
            if (NovVnes == 1)
            {
                // A refused insert keeps the form in new mode, to correct the entry or cancel it.
                if (!NovPodatok())
                    return;

                btnNov.Enabled = true;
                gridBaza.Enabled = true;

                NovVnes = 0;
                Otkazi = 0;

                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
            }
            else if (NovVnes == 0)
            {
                // The navigator shows a 1-based position, for example "7" for the seventh row. It
                // is saved before PopolniTabela rebinds the grid to the first row, then written
                // back into the position box, which is focused afterwards. Conversions.ToInteger
                // throws if that box holds non-numeric text.
                PromenaZa = Conversions.ToInteger(this.bnGridPositionItem.Text);
                PromeniPodatok();
                this.gridBaza.Focus();

                PopolniTabela();

                this.bnGridPositionItem.Text = Conversions.ToString(PromenaZa);
                this.bnGridPositionItem.Focus();

                btnPromeni.Text = "Промени";
                btnIzlezi.Text = "Излези";
            }
        }

        private void btnBrisi_Click(Object sender, EventArgs e)
        {
            // Confirmation, the reload and any error messages are handled inside BrisiPodatok.
            BrisiPodatok();
            this.gridBaza.Focus();
        }

        private void btnPecati_Click(Object sender, EventArgs e)
        {
            // Any exception from Pecati, such as a missing report file, is not caught here.
            Pecati();
        }

        private void btnIzlezi_Click(Object sender, EventArgs e)
        {
            // When Otkazi is 1, this leaves new-entry mode without saving. The fields keep what
            // was typed until the next grid selection.
            if (Otkazi == 1)
            {
                this.btnNov.Enabled = true;
                this.gridBaza.Enabled = true;

                this.NovVnes = 0;
                this.Otkazi = 0;

                this.btnPromeni.Text = "Промени";
                this.btnIzlezi.Text = "Излези";

                return;
            }
            else if (Otkazi == 0)
            {
                this.Close();
            }
        }
				
		/// <summary>
		/// Returns true after the row is inserted and the grid is reloaded. Any failure, not only a
		/// duplicate key, shows the duplicate-key message and returns false, which keeps the form
		/// in new mode.
		/// </summary>
		private bool NovPodatok()
		{
			Pasiven = cbPasiven.Checked;
			
			SqlConnection konekcija = new SqlConnection();
			SqlCommand komanda = new SqlCommand();
		    konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
			try
			{
				string SQL = "INSERT INTO dMesta(mesKluc, mesPtt, mesDrzava, mesPasiven) values (@kluc, @ptt, @drzava, @pasiven)";
				komanda.CommandText = SQL;
				komanda.Connection = konekcija;
				konekcija.Open();
				komanda = new SqlCommand(SQL, konekcija);
				komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
				komanda.Parameters.AddWithValue("@ptt", txtPtt.Text);
				komanda.Parameters.AddWithValue("@drzava", txtIme.Text);
				// Conversions.ToString of a Boolean gives "True" or "False", and SQL Server
				// converts that text for the flag column.
				komanda.Parameters.AddWithValue("@pasiven", Conversions.ToString(Pasiven));
				komanda.ExecuteNonQuery();
				konekcija.Close();
				PopolniTabela();
				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Шифрата веќе постои во базата! Пробајте повторно.", MsgBoxStyle.OkOnly, "Грешка при извршување!");
				ProjectData.ClearProjectError();
				return false;
			}
		}
		
		/// <summary>
		/// Records whose key text is exactly "0" are never updated.
		/// </summary>
		private void PromeniPodatok()
		{
			Pasiven = cbPasiven.Checked;
			
			SqlConnection konekcija = new SqlConnection();
			SqlCommand komanda = new SqlCommand();
			if (Operators.CompareString(txtKluc.Text, "0", false) != 0) {
				try
				{
					try
					{
						// The same @kluc value is used in both SET and WHERE, so the key itself
						// never changes. If the key box was edited to a value that matches no
						// record, no rows change and no error is raised.
						string SQL = "UPDATE dMesta SET mesKluc = @kluc, mesPtt = @ptt, mesDrzava = @drzava, mesPasiven = @pasiven WHERE mesKluc = @kluc";
						konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
						komanda.CommandText = SQL;
						komanda.Connection = konekcija;
						komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
						komanda.Parameters.AddWithValue("@ptt", txtPtt.Text);
						komanda.Parameters.AddWithValue("@drzava", txtIme.Text);
						komanda.Parameters.AddWithValue("@pasiven", Conversions.ToString(Pasiven));
						konekcija.Open();
						komanda.ExecuteNonQuery();
						konekcija.Close();
						try
						{
							// PopolniPolinja reads the key from the grid's current row, not from
							// txtKluc, so the fields are shown again as stored for that row.
							PopolniPolinja();
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						// Any failure of the update lands here and shows the key-cannot-change
						// message.
						Interaction.MsgBox("Шифрата не трпи промени! Ако имате грешка во шифрата, избришете го податокот и внесете го како нов.", MsgBoxStyle.Critical, "Нордекс - Грешка при извршување!");
						ProjectData.ClearProjectError();
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Interaction.MsgBox("Имате гршка при внесувањето! ", MsgBoxStyle.Critical, "Нордекс - Грешка при извршување!");
					ProjectData.ClearProjectError();
				}
			}
		}
		
		private void BrisiPodatok()
		{
			// Nothing happens unless the user answers Yes, and a key of "0" is never deleted.
			if (Interaction.MsgBox("Дали сте сигурни дека сакате да го избришете селектираниот рекорд?", MsgBoxStyle.YesNo, "Бришење на рекорд од базата") == MsgBoxResult.Yes) {
				if (Operators.CompareString(txtKluc.Text, "0", false) != 0) {
					SqlConnection konekcija = new SqlConnection();
					SqlCommand komanda = new SqlCommand();
					try
					{
						string SQL = "DELETE FROM dMesta WHERE mesKluc=@kluc";
						konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
						komanda.CommandText = SQL;
						komanda.Connection = konekcija;
						komanda.Parameters.AddWithValue("@kluc", txtKluc.Text);
						konekcija.Open();
						komanda.ExecuteNonQuery();
						konekcija.Close();
						
						// After the delete the grid is rebuilt and the fields are reloaded from
						// the new current row. When no rows remain, PopolniPolinja throws, and the
						// empty-database message is shown with the fields cleared.
						PrazniPolinja();
						PopolniTabela();
						try
						{
							PopolniPolinja();
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							PrazniPolinja();
							Interaction.MsgBox("Базата е празна!", MsgBoxStyle.OkOnly, "Грешка при извршување!");
							ProjectData.ClearProjectError();
						}
					}
					catch (Exception ex)
					{
						// Any failure of the delete, such as a reference from another table, shows
						// the linked-data message.
						ProjectData.SetProjectError(ex);
						Interaction.MsgBox("Податокот моментално е врзан со други табели и податоци! ", MsgBoxStyle.OkOnly, "Грешка при извршување!");
						ProjectData.ClearProjectError();
					}
				}
			}
		}
		
		private void BarajPodatok()
		{
			SqlConnection konekcija = new SqlConnection();
			konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
			
			DataSet DS;
			BindingSource bindSource = new BindingSource();
			
			try
			{
				// The search box must be handed to modProgram.BarajTxt before BarajVoSifrarnik
				// builds the query, since the search text is passed only through that shared
				// field.
				modProgram.BarajTxt = txtBaraj;
				String SQLBaraj;
				
				SQLBaraj = Conversions.ToString(modProgram.BarajVoSifrarnik("mesKluc", "mesDrzava", "MESdRZAVA", "dmESTA", ""));
				var Adapter = new SqlDataAdapter(SQLBaraj, konekcija);
				
				DS = new DataSet();
				
				// The navigator and grid are rebound the same way as in PopolniTabela. This path
				// does not hide the third column, and it does not update PrintSQL, so printing
				// still uses the last status-filtered list.
				this.bnGrid.BindingSource = bindSource;
				
				Adapter.Fill(DS, "dmesta");
				bindSource.DataSource = DS.Tables[0];
				gridBaza.DataSource = null;
				gridBaza.DataSource = bindSource;
				
				this.gridBaza.RowHeadersWidth = 20;
                this.gridBaza.Columns[0].Width = 60;
				this.gridBaza.Columns[0].HeaderText = "Шифра";
				this.gridBaza.Columns[1].Width = 185;
				this.gridBaza.Columns[1].HeaderText = "Места";
			}
			catch (Exception ex)
			{
				// On any error the grid keeps its previous contents.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
		
		/// <summary>
		/// Proposes the highest existing key plus one, converted through Double. For example, a
		/// maximum of "41" gives "42". If the table is empty, MAX returns NULL, the conversion
		/// throws, the error is swallowed, and the key box stays as PrazniPolinja left it.
		/// </summary>
		private void MaxSifra()
		{
			try
			{
				
				SqlConnection konekcija = new SqlConnection();
				SqlCommand komanda = new SqlCommand();
				konekcija.ConnectionString = modKonekcija.KonekcijaGlavna;
				
				SqlDataReader rdr;
				string max;
				
				string SQL = "SELECT Max (mesKluc) FROM dMesta";
				komanda.CommandText = SQL;
				komanda.Connection = konekcija;
				konekcija.Open();
				komanda = new SqlCommand(SQL, konekcija);
				SqlDataReader myrdr = komanda.ExecuteReader();
				
				rdr = myrdr;
				if (rdr.HasRows) {
					while (rdr.Read()) {
						max = Conversions.ToString(Conversions.ToDouble(rdr.GetValue(0)));
						txtKluc.Text = Conversions.ToString(Conversions.ToDouble(max) + 1);
					}
				}
				konekcija.Close();
				
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
		
		/// <summary>
		/// Requires PopolniTabela to have run first, because the query, table name and report file
		/// all come from the fields it sets. The dataset table is named after Tabela so the report
		/// can bind to it by name. The report file is looked up under the PatekaProgram setting,
		/// and a missing file raises an exception to the caller.
		/// </summary>
		void Pecati()
        {
            
            DataSet Dset = new DataSet();
            SqlDataAdapter rptAdapter = new SqlDataAdapter();
            SqlConnection rptCon;
            rptCon = new SqlConnection();
            rptCon.ConnectionString = modKonekcija.KonekcijaGlavna;
            rptAdapter.SelectCommand = new SqlCommand(PrintSQL, rptCon);
            rptAdapter.Fill(Dset, Tabela);
            String ReportName;
            ReportName = Atlas.My.MySettingsProperty.Settings.PatekaProgram + "\\" + Report;
			
            if (!System.IO.File.Exists(ReportName))
            {
                throw new System.Exception("Unable to locate report file:\r\n" + ReportName);
            }
			
			// The Crystal report is loaded, its first data source connection is pointed at
			// modKonekcija's server and database, it is checked with VerifyDatabase, and it is
			// given the prefilled dataset.
			CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            cr.Load(ReportName);
            cr.DataSourceConnections[0].SetConnection(modKonekcija.Server, modKonekcija.Baza, "sa", "PASSWORD_PLACEHOLDER");
            cr.VerifyDatabase();
            cr.SetDataSource(Dset);
			
			// The shared frmPecati instance is reused and opened as an MDI child of frmGlavna,
			// with the refresh, close and group-tree buttons hidden.
			Atlas.My.MyProject.Forms.frmPecati.Text = "Прегледи";
			Atlas.My.MyProject.Forms.frmPecati.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
            Atlas.My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = cr;
            Atlas.My.MyProject.Forms.frmPecati.MdiParent = Atlas.My.MyProject.Forms.frmGlavna;
            Atlas.My.MyProject.Forms.frmPecati.Show();
			
        }

        /// <summary>
        /// Assigned by PopolniTabela and read only by Pecati.
        /// </summary>
        private string PrintSQL;
        private string Report;
        private string Tabela;

        bool Dopolnitelni;
        /// <summary>
        /// Copied from the checkbox just before an insert or update and sent as the passive
        /// parameter.
        /// </summary>
        bool Pasiven;
	}
	
}
