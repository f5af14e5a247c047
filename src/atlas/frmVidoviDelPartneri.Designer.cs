using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Atlas
{
	[DesignerGenerated]
	public class frmVidoviDelPartneri : Form
	{
		private System.ComponentModel.IContainer components;
		private SplitContainer _SplitContainer1;
		private SplitContainer _SplitContainer2;
		private BindingNavigator _bnGrid;
		private ToolStripLabel _BindingNavigatorCountItem;
		private ToolStripButton _BindingNavigatorMoveFirstItem;
		private ToolStripButton _BindingNavigatorMovePreviousItem;
		private ToolStripSeparator _BindingNavigatorSeparator;
		private ToolStripTextBox _bnGridPositionItem;
		private ToolStripSeparator _BindingNavigatorSeparator1;
		private ToolStripButton _BindingNavigatorMoveNextItem;
		private ToolStripButton _BindingNavigatorMoveLastItem;
		private ToolStripSeparator _BindingNavigatorSeparator2;
		private TextBox _txtBaraj;
		private ComboBox _cmbBaraj;
		private CheckBox _cbPasiven;
		private GroupBox _GroupBox1;
		private TextBox _txtKluc;
		private Label _Label2;
		private TextBox _txtIme;
		private Label _Label1;
		private Button _btnIzlezi;
		private Button _btnBrisi;
		private Button _btnPecati;
		private Button _btnPromeni;
		private Button _btnNov;
		private Label _Label3;
		private Button _btnBoja;
		private DataGridView _gridBaza;
		private string TipStatus;
		private string Boja;
		private int NovVnes;
		private int Otkazi;
		private int PromenaZa;
		private bool Dopolnitelni;
		private bool Pasiven;
		private string PrintSQL;
		private string Report;
		private string Tabela;

		public frmVidoviDelPartneri()
		{
			base.Load += this.frmVidoviDelPartneri_Load;
			base.KeyDown += this.frmVidoviDelPartneri_KeyDown;
			this.NovVnes = 0;
			this.Otkazi = 0;
			this.PromenaZa = 0;
			this.InitializeComponent();
		}

		
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVidoviDelPartneri));
			this.SplitContainer1 = new SplitContainer();
			this.SplitContainer2 = new SplitContainer();
			this.bnGrid = new BindingNavigator(this.components);
			this.BindingNavigatorCountItem = new ToolStripLabel();
			this.BindingNavigatorMoveFirstItem = new ToolStripButton();
			this.BindingNavigatorMovePreviousItem = new ToolStripButton();
			this.BindingNavigatorSeparator = new ToolStripSeparator();
			this.bnGridPositionItem = new ToolStripTextBox();
			this.BindingNavigatorSeparator1 = new ToolStripSeparator();
			this.BindingNavigatorMoveNextItem = new ToolStripButton();
			this.BindingNavigatorMoveLastItem = new ToolStripButton();
			this.BindingNavigatorSeparator2 = new ToolStripSeparator();
			this.txtBaraj = new TextBox();
			this.cmbBaraj = new ComboBox();
			this.cbPasiven = new CheckBox();
			this.GroupBox1 = new GroupBox();
			this.Label3 = new Label();
			this.btnBoja = new Button();
			this.txtKluc = new TextBox();
			this.Label2 = new Label();
			this.txtIme = new TextBox();
			this.Label1 = new Label();
			this.btnIzlezi = new Button();
			this.btnBrisi = new Button();
			this.btnPecati = new Button();
			this.btnPromeni = new Button();
			this.btnNov = new Button();
			this.gridBaza = new DataGridView();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer1).BeginInit();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer2).BeginInit();
			this.SplitContainer2.Panel1.SuspendLayout();
			this.SplitContainer2.Panel2.SuspendLayout();
			this.SplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.bnGrid).BeginInit();
			this.bnGrid.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridBaza).BeginInit();
			base.SuspendLayout();
			this.SplitContainer1.Dock = DockStyle.Fill;
			this.SplitContainer1.FixedPanel = FixedPanel.Panel2;
			this.SplitContainer1.IsSplitterFixed = true;
			this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Panel1.Controls.Add(this.SplitContainer2);
			this.SplitContainer1.Panel2.Controls.Add(this.btnIzlezi);
			this.SplitContainer1.Panel2.Controls.Add(this.btnBrisi);
			this.SplitContainer1.Panel2.Controls.Add(this.btnPecati);
			this.SplitContainer1.Panel2.Controls.Add(this.btnPromeni);
			this.SplitContainer1.Panel2.Controls.Add(this.btnNov);
			this.SplitContainer1.Size = new Size(784, 461);
			this.SplitContainer1.SplitterDistance = 695;
			this.SplitContainer1.TabIndex = 0;
			this.SplitContainer2.Dock = DockStyle.Fill;
			this.SplitContainer2.FixedPanel = FixedPanel.Panel1;
			this.SplitContainer2.IsSplitterFixed = true;
			this.SplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer2.Name = "SplitContainer2";
			this.SplitContainer2.Panel1.Controls.Add(this.gridBaza);
			this.SplitContainer2.Panel1.Controls.Add(this.bnGrid);
			this.SplitContainer2.Panel1.Controls.Add(this.txtBaraj);
			this.SplitContainer2.Panel1.Controls.Add(this.cmbBaraj);
			this.SplitContainer2.Panel2.Controls.Add(this.cbPasiven);
			this.SplitContainer2.Panel2.Controls.Add(this.GroupBox1);
			this.SplitContainer2.Size = new Size(695, 461);
			this.SplitContainer2.SplitterDistance = 285;
			this.SplitContainer2.TabIndex = 0;
			this.bnGrid.AddNewItem = null;
			this.bnGrid.CountItem = this.BindingNavigatorCountItem;
			this.bnGrid.DeleteItem = null;
			this.bnGrid.Dock = DockStyle.Bottom;
			this.bnGrid.Items.AddRange(new ToolStripItem[]
			{
				this.BindingNavigatorMoveFirstItem,
				this.BindingNavigatorMovePreviousItem,
				this.BindingNavigatorSeparator,
				this.bnGridPositionItem,
				this.BindingNavigatorCountItem,
				this.BindingNavigatorSeparator1,
				this.BindingNavigatorMoveNextItem,
				this.BindingNavigatorMoveLastItem,
				this.BindingNavigatorSeparator2
			});
			this.bnGrid.Location = new System.Drawing.Point(0, 436);
			this.bnGrid.MoveFirstItem = this.BindingNavigatorMoveFirstItem;
			this.bnGrid.MoveLastItem = this.BindingNavigatorMoveLastItem;
			this.bnGrid.MoveNextItem = this.BindingNavigatorMoveNextItem;
			this.bnGrid.MovePreviousItem = this.BindingNavigatorMovePreviousItem;
			this.bnGrid.Name = "bnGrid";
			this.bnGrid.PositionItem = this.bnGridPositionItem;
			this.bnGrid.Size = new Size(285, 25);
			this.bnGrid.TabIndex = 7;
			this.bnGrid.Text = "BindingNavigator1";
			this.BindingNavigatorCountItem.Name = "BindingNavigatorCountItem";
			this.BindingNavigatorCountItem.Size = new Size(35, 22);
			this.BindingNavigatorCountItem.Text = "of {0}";
			this.BindingNavigatorCountItem.ToolTipText = "Total number of items";
			this.BindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("BindingNavigatorMoveFirstItem.Image");
			this.BindingNavigatorMoveFirstItem.Name = "BindingNavigatorMoveFirstItem";
			this.BindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMoveFirstItem.Size = new Size(23, 22);
			this.BindingNavigatorMoveFirstItem.Text = "Move first";
			this.BindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("BindingNavigatorMovePreviousItem.Image");
			this.BindingNavigatorMovePreviousItem.Name = "BindingNavigatorMovePreviousItem";
			this.BindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMovePreviousItem.Size = new Size(23, 22);
			this.BindingNavigatorMovePreviousItem.Text = "Move previous";
			this.BindingNavigatorSeparator.Name = "BindingNavigatorSeparator";
			this.BindingNavigatorSeparator.Size = new Size(6, 25);
			this.bnGridPositionItem.AccessibleName = "Position";
			this.bnGridPositionItem.AutoSize = false;
			this.bnGridPositionItem.Name = "bnGridPositionItem";
			this.bnGridPositionItem.Size = new Size(50, 23);
			this.bnGridPositionItem.Text = "0";
			this.bnGridPositionItem.ToolTipText = "Current position";
			this.BindingNavigatorSeparator1.Name = "BindingNavigatorSeparator1";
			this.BindingNavigatorSeparator1.Size = new Size(6, 25);
			this.BindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("BindingNavigatorMoveNextItem.Image");
			this.BindingNavigatorMoveNextItem.Name = "BindingNavigatorMoveNextItem";
			this.BindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMoveNextItem.Size = new Size(23, 22);
			this.BindingNavigatorMoveNextItem.Text = "Move next";
			this.BindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.BindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("BindingNavigatorMoveLastItem.Image");
			this.BindingNavigatorMoveLastItem.Name = "BindingNavigatorMoveLastItem";
			this.BindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.BindingNavigatorMoveLastItem.Size = new Size(23, 22);
			this.BindingNavigatorMoveLastItem.Text = "Move last";
			this.BindingNavigatorSeparator2.Name = "BindingNavigatorSeparator2";
			this.BindingNavigatorSeparator2.Size = new Size(6, 25);
			this.txtBaraj.Location = new System.Drawing.Point(38, 25);
			this.txtBaraj.Name = "txtBaraj";
			this.txtBaraj.Size = new Size(241, 20);
			this.txtBaraj.TabIndex = 6;
			this.txtBaraj.Text = "барај";
			this.cmbBaraj.FormattingEnabled = true;
			this.cmbBaraj.Items.AddRange(new object[]
			{
				"Сите",
				"Активни",
				"Пасивни"
			});
			this.cmbBaraj.Location = new System.Drawing.Point(38, 3);
			this.cmbBaraj.Name = "cmbBaraj";
			this.cmbBaraj.Size = new Size(241, 21);
			this.cmbBaraj.TabIndex = 5;
			this.cbPasiven.Anchor = ((AnchorStyles.Left | AnchorStyles.Bottom));
			this.cbPasiven.AutoSize = true;
			this.cbPasiven.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbPasiven.Location = new System.Drawing.Point(3, 436);
			this.cbPasiven.Name = "cbPasiven";
			this.cbPasiven.Size = new Size(77, 17);
			this.cbPasiven.TabIndex = 7;
			this.cbPasiven.Text = "Пасивен";
			this.cbPasiven.UseVisualStyleBackColor = true;
			this.GroupBox1.Anchor = ((AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top));
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.btnBoja);
			this.GroupBox1.Controls.Add(this.txtKluc);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.txtIme);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Location = new System.Drawing.Point(3, 3);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(400, 426);
			this.GroupBox1.TabIndex = 6;
			this.GroupBox1.TabStop = false;
			this.Label3.Location = new System.Drawing.Point(23, 81);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(100, 20);
			this.Label3.TabIndex = 6;
			this.Label3.Text = "Боја";
			this.Label3.TextAlign = ContentAlignment.MiddleRight;
			this.btnBoja.Location = new System.Drawing.Point(129, 78);
			this.btnBoja.Name = "btnBoja";
			this.btnBoja.Size = new Size(51, 23);
			this.btnBoja.TabIndex = 5;
			this.btnBoja.UseVisualStyleBackColor = true;
			this.txtKluc.BackColor = Color.Linen;
			this.txtKluc.Location = new System.Drawing.Point(129, 22);
			this.txtKluc.Name = "txtKluc";
			this.txtKluc.Size = new Size(51, 20);
			this.txtKluc.TabIndex = 0;
			this.Label2.Location = new System.Drawing.Point(24, 20);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(100, 20);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Шифра";
			this.Label2.TextAlign = ContentAlignment.MiddleRight;
			this.txtIme.BackColor = Color.Linen;
			this.txtIme.Location = new System.Drawing.Point(129, 52);
			this.txtIme.Name = "txtIme";
			this.txtIme.Size = new Size(224, 20);
			this.txtIme.TabIndex = 1;
			this.Label1.Location = new System.Drawing.Point(24, 47);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(100, 29);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Вид Деловен партнер";
			this.Label1.TextAlign = ContentAlignment.MiddleRight;
			this.btnIzlezi.Anchor = ((AnchorStyles.Left | AnchorStyles.Bottom));
			this.btnIzlezi.Image = My.Resources.Resources.Izlezi_sredno;
			this.btnIzlezi.Location = new System.Drawing.Point(6, 378);
			this.btnIzlezi.Name = "btnIzlezi";
			this.btnIzlezi.Size = new Size(75, 75);
			this.btnIzlezi.TabIndex = 18;
			this.btnIzlezi.Text = "Излез";
			this.btnIzlezi.TextAlign = ContentAlignment.BottomCenter;
			this.btnIzlezi.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnIzlezi.UseVisualStyleBackColor = true;
			this.btnBrisi.Image = My.Resources.Resources.brisiprazno_sredno;
			this.btnBrisi.Location = new System.Drawing.Point(6, 159);
			this.btnBrisi.Name = "btnBrisi";
			this.btnBrisi.Size = new Size(75, 75);
			this.btnBrisi.TabIndex = 17;
			this.btnBrisi.Text = "Бриши";
			this.btnBrisi.TextAlign = ContentAlignment.BottomCenter;
			this.btnBrisi.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnBrisi.UseVisualStyleBackColor = true;
			this.btnPecati.Image = My.Resources.Resources.pecati_sredno;
			this.btnPecati.Location = new System.Drawing.Point(6, 236);
			this.btnPecati.Name = "btnPecati";
			this.btnPecati.Size = new Size(75, 75);
			this.btnPecati.TabIndex = 16;
			this.btnPecati.Text = "Печати";
			this.btnPecati.TextAlign = ContentAlignment.BottomCenter;
			this.btnPecati.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnPecati.UseVisualStyleBackColor = true;
			this.btnPromeni.Image = My.Resources.Resources.promeni_sredno;
			this.btnPromeni.Location = new System.Drawing.Point(6, 81);
			this.btnPromeni.Name = "btnPromeni";
			this.btnPromeni.Size = new Size(75, 75);
			this.btnPromeni.TabIndex = 15;
			this.btnPromeni.Text = "Промени";
			this.btnPromeni.TextAlign = ContentAlignment.BottomCenter;
			this.btnPromeni.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnPromeni.UseVisualStyleBackColor = true;
			this.btnNov.Image = My.Resources.Resources.nov_sredno;
			this.btnNov.Location = new System.Drawing.Point(6, 4);
			this.btnNov.Name = "btnNov";
			this.btnNov.Size = new Size(75, 75);
			this.btnNov.TabIndex = 14;
			this.btnNov.Text = "Ново";
			this.btnNov.TextAlign = ContentAlignment.BottomCenter;
			this.btnNov.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnNov.UseVisualStyleBackColor = true;
			this.gridBaza.AllowUserToAddRows = false;
			this.gridBaza.AllowUserToDeleteRows = false;
			this.gridBaza.Anchor = ((AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top));
			this.gridBaza.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridBaza.Location = new System.Drawing.Point(3, 50);
			this.gridBaza.Name = "gridBaza";
			this.gridBaza.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gridBaza.Size = new Size(276, 385);
			this.gridBaza.TabIndex = 9;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(784, 461);
			base.Controls.Add(this.SplitContainer1);
			this.MinimumSize = new Size(800, 500);
			base.Name = "frmVidoviDelPartneri";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Видови деловни партнери";
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
			this.SplitContainer1.ResumeLayout(false);
			this.SplitContainer2.Panel1.ResumeLayout(false);
			this.SplitContainer2.Panel1.PerformLayout();
			this.SplitContainer2.Panel2.ResumeLayout(false);
			this.SplitContainer2.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer2).EndInit();
			this.SplitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.bnGrid).EndInit();
			this.bnGrid.ResumeLayout(false);
			this.bnGrid.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gridBaza).EndInit();
			base.ResumeLayout(false);
		}

		
		internal virtual SplitContainer SplitContainer1
		{
			get
			{
				return this._SplitContainer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._SplitContainer1 = value;
			}
		}

		
		internal virtual SplitContainer SplitContainer2
		{
			get
			{
				return this._SplitContainer2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._SplitContainer2 = value;
			}
		}

		
		internal virtual BindingNavigator bnGrid
		{
			get
			{
				return this._bnGrid;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._bnGrid = value;
			}
		}

		
		internal virtual ToolStripLabel BindingNavigatorCountItem
		{
			get
			{
				return this._BindingNavigatorCountItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorCountItem = value;
			}
		}

		
		internal virtual ToolStripButton BindingNavigatorMoveFirstItem
		{
			get
			{
				return this._BindingNavigatorMoveFirstItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorMoveFirstItem = value;
			}
		}

		
		internal virtual ToolStripButton BindingNavigatorMovePreviousItem
		{
			get
			{
				return this._BindingNavigatorMovePreviousItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorMovePreviousItem = value;
			}
		}

		
		internal virtual ToolStripSeparator BindingNavigatorSeparator
		{
			get
			{
				return this._BindingNavigatorSeparator;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorSeparator = value;
			}
		}

		
		internal virtual ToolStripTextBox bnGridPositionItem
		{
			get
			{
				return this._bnGridPositionItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._bnGridPositionItem = value;
			}
		}

		
		internal virtual ToolStripSeparator BindingNavigatorSeparator1
		{
			get
			{
				return this._BindingNavigatorSeparator1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorSeparator1 = value;
			}
		}

		
		internal virtual ToolStripButton BindingNavigatorMoveNextItem
		{
			get
			{
				return this._BindingNavigatorMoveNextItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorMoveNextItem = value;
			}
		}

		
		internal virtual ToolStripButton BindingNavigatorMoveLastItem
		{
			get
			{
				return this._BindingNavigatorMoveLastItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorMoveLastItem = value;
			}
		}

		
		internal virtual ToolStripSeparator BindingNavigatorSeparator2
		{
			get
			{
				return this._BindingNavigatorSeparator2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._BindingNavigatorSeparator2 = value;
			}
		}

		
		internal virtual TextBox txtBaraj
		{
			get
			{
				return this._txtBaraj;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.txtBaraj_TextChanged);
				if (this._txtBaraj != null)
				{
					this._txtBaraj.TextChanged -= value2;
				}
				this._txtBaraj = value;
				if (this._txtBaraj != null)
				{
					this._txtBaraj.TextChanged += value2;
				}
			}
		}

		
		internal virtual ComboBox cmbBaraj
		{
			get
			{
				return this._cmbBaraj;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.cmbBaraj_SelectedIndexChanged);
				if (this._cmbBaraj != null)
				{
					this._cmbBaraj.SelectedIndexChanged -= value2;
				}
				this._cmbBaraj = value;
				if (this._cmbBaraj != null)
				{
					this._cmbBaraj.SelectedIndexChanged += value2;
				}
			}
		}

		
		internal virtual CheckBox cbPasiven
		{
			get
			{
				return this._cbPasiven;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._cbPasiven = value;
			}
		}

		
		internal virtual GroupBox GroupBox1
		{
			get
			{
				return this._GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox1 = value;
			}
		}

		
		internal virtual TextBox txtKluc
		{
			get
			{
				return this._txtKluc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtKluc = value;
			}
		}

		
		internal virtual Label Label2
		{
			get
			{
				return this._Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}

		
		internal virtual TextBox txtIme
		{
			get
			{
				return this._txtIme;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtIme = value;
			}
		}

		
		internal virtual Label Label1
		{
			get
			{
				return this._Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}

		
		internal virtual Button btnIzlezi
		{
			get
			{
				return this._btnIzlezi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.btnIzlezi_Click);
				if (this._btnIzlezi != null)
				{
					this._btnIzlezi.Click -= value2;
				}
				this._btnIzlezi = value;
				if (this._btnIzlezi != null)
				{
					this._btnIzlezi.Click += value2;
				}
			}
		}

		
		internal virtual Button btnBrisi
		{
			get
			{
				return this._btnBrisi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.btnBrisi_Click);
				if (this._btnBrisi != null)
				{
					this._btnBrisi.Click -= value2;
				}
				this._btnBrisi = value;
				if (this._btnBrisi != null)
				{
					this._btnBrisi.Click += value2;
				}
			}
		}

		
		internal virtual Button btnPecati
		{
			get
			{
				return this._btnPecati;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.btnPecati_Click);
				if (this._btnPecati != null)
				{
					this._btnPecati.Click -= value2;
				}
				this._btnPecati = value;
				if (this._btnPecati != null)
				{
					this._btnPecati.Click += value2;
				}
			}
		}

		
		internal virtual Button btnPromeni
		{
			get
			{
				return this._btnPromeni;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.btnPromeni_Click);
				if (this._btnPromeni != null)
				{
					this._btnPromeni.Click -= value2;
				}
				this._btnPromeni = value;
				if (this._btnPromeni != null)
				{
					this._btnPromeni.Click += value2;
				}
			}
		}

		
		internal virtual Button btnNov
		{
			get
			{
				return this._btnNov;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.btnNov_Click);
				if (this._btnNov != null)
				{
					this._btnNov.Click -= value2;
				}
				this._btnNov = value;
				if (this._btnNov != null)
				{
					this._btnNov.Click += value2;
				}
			}
		}

		
		internal virtual Label Label3
		{
			get
			{
				return this._Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}

		
		internal virtual Button btnBoja
		{
			get
			{
				return this._btnBoja;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.btnBoja_Click);
				if (this._btnBoja != null)
				{
					this._btnBoja.Click -= value2;
				}
				this._btnBoja = value;
				if (this._btnBoja != null)
				{
					this._btnBoja.Click += value2;
				}
			}
		}

		
		internal virtual DataGridView gridBaza
		{
			get
			{
				return this._gridBaza;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.gridBaza_SelectionChanged);
				if (this._gridBaza != null)
				{
					this._gridBaza.SelectionChanged -= value2;
				}
				this._gridBaza = value;
				if (this._gridBaza != null)
				{
					this._gridBaza.SelectionChanged += value2;
				}
			}
		}

		
		private void frmVidoviDelPartneri_Load(object sender, EventArgs e)
		{
			this.cmbBaraj.SelectedIndex = 1;
			this.txtBaraj.Text = "";
			this.PopolniTabela();
			try
			{
				this.PopolniPolinja();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		
		private void frmVidoviDelPartneri_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
			}
		}

		
		private void Status()
		{
			if (this.cmbBaraj.SelectedIndex == 0)
			{
				this.TipStatus = "";
				return;
			}
			if (this.cmbBaraj.SelectedIndex == 1)
			{
				this.TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("vdpPasiven", "FALSE"));
				return;
			}
			if (this.cmbBaraj.SelectedIndex == 2)
			{
				this.TipStatus = Conversions.ToString(modProgram.ProveriStatusSifrarnik("vdpPasiven", "TRUE"));
			}
		}

		
		private void PopolniTabela()
		{
			this.Status();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
			string text = "SELECT vdpKluc, vdpOpis, vdpPasiven FROM dVidDelovniPartneri WHERE vdpKluc > 0" + this.TipStatus;
			this.PrintSQL = text;
			this.Tabela = "dVidDelovniPartneri";
			this.Report = "crVidDelPartner.rpt";
			BindingSource bindingSource = new BindingSource();
			this.bnGrid.BindingSource = bindingSource;
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(text, sqlConnection);
			DataSet dataSet = new DataSet();
			sqlDataAdapter.Fill(dataSet, "dVidDelovniPartneri");
			bindingSource.DataSource = dataSet.Tables[0];
			this.gridBaza.DataSource = null;
			this.gridBaza.DataSource = bindingSource;
			this.gridBaza.RowHeadersWidth = 20;
			this.gridBaza.Columns[0].Width = 60;
			this.gridBaza.Columns[0].HeaderText = "Шифра";
			this.gridBaza.Columns[1].Width = 185;
			this.gridBaza.Columns[1].HeaderText = "Вид деловен партнер";
			this.gridBaza.Columns[2].Visible = false;
		}

		
		private void cmbBaraj_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PopolniTabela();
		}

		
		private void PopolniPolinja()
		{
			this.txtKluc.Text = this.gridBaza.CurrentRow.Cells[0].Value.ToString();
			SqlConnection sqlConnection = new SqlConnection();
			SqlCommand sqlCommand = new SqlCommand();
			sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
			string text = "SELECT vdpKluc, vdpOpis, vdpBoja, vdpPasiven FROM dVidDelovniPartneri WHERE vdpKluc=@vdpKluc";
			sqlCommand.CommandText = text;
			sqlCommand.Connection = sqlConnection;
			sqlConnection.Open();
			SqlCommand sqlCommand2 = new SqlCommand(text, sqlConnection);
			sqlCommand2.Parameters.AddWithValue("@vdpKluc", this.txtKluc.Text);
			SqlDataReader sqlDataReader = sqlCommand2.ExecuteReader();
			if (sqlDataReader.HasRows)
			{
				while (sqlDataReader.Read())
				{
					this.txtIme.Text = Conversions.ToString(sqlDataReader.GetValue(1));
					this.Boja = Conversions.ToString(sqlDataReader.GetValue(2));
					this.btnBoja.BackColor = Color.FromArgb(Conversions.ToInteger(this.Boja));
					this.cbPasiven.Checked = Conversions.ToBoolean(sqlDataReader.GetValue(3));
				}
			}
			sqlConnection.Close();
		}

		
		private void PrazniPolinja()
		{
			this.txtKluc.Text = "";
			this.txtIme.Text = "";
			this.Boja = "-1";
			this.btnBoja.BackColor = Color.FromArgb(Conversions.ToInteger(this.Boja));
			this.cbPasiven.Checked = false;
		}

		
		private void gridBaza_SelectionChanged(object sender, EventArgs e)
		{
			// SelectionChanged also fires while the grid is cleared, with no current row.
			if (this.gridBaza.CurrentRow != null)
				this.PopolniPolinja();
		}

		
		private void txtBaraj_TextChanged(object sender, EventArgs e)
		{
			this.BarajPodatok();
		}

		
		private void btnNov_Click(object sender, EventArgs e)
		{
			this.btnNov.Enabled = false;
			this.gridBaza.Enabled = false;
			this.NovVnes = 1;
			this.Otkazi = 1;
			this.PrazniPolinja();
			this.MaxSifra();
			this.txtIme.Focus();
			this.btnPromeni.Text = "Внеси";
			this.btnIzlezi.Text = "Откажи";
		}

		
		private void btnPromeni_Click(object sender, EventArgs e)
		{
			if (this.NovVnes == 1)
			{
				// A refused insert keeps the form in new mode, to correct the entry or cancel it.
				if (!this.NovPodatok())
				{
					return;
				}
				this.btnNov.Enabled = true;
				this.gridBaza.Enabled = true;
				this.NovVnes = 0;
				this.Otkazi = 0;
				this.btnPromeni.Text = "Промени";
				this.btnIzlezi.Text = "Излези";
				return;
			}
			if (this.NovVnes != 0)
			{
				return;
			}
			this.PromenaZa = Conversions.ToInteger(this.bnGridPositionItem.Text);
			this.PromeniPodatok();
			this.gridBaza.Focus();
			this.PopolniTabela();
			this.bnGridPositionItem.Text = Conversions.ToString(this.PromenaZa);
			this.bnGridPositionItem.Focus();
			this.btnPromeni.Text = "Промени";
			this.btnIzlezi.Text = "Излези";
		}

		
		private void btnBrisi_Click(object sender, EventArgs e)
		{
			this.BrisiPodatok();
			this.gridBaza.Focus();
		}

		
		private void btnPecati_Click(object sender, EventArgs e)
		{
			this.Pecati();
		}

		
		private void btnIzlezi_Click(object sender, EventArgs e)
		{
			if (this.Otkazi == 1)
			{
				this.btnNov.Enabled = true;
				this.gridBaza.Enabled = true;
				this.NovVnes = 0;
				this.Otkazi = 0;
				this.btnPromeni.Text = "Промени";
				this.btnIzlezi.Text = "Излези";
				return;
			}
			if (this.Otkazi != 0)
			{
				return;
			}
			base.Close();
		}

		
		private bool NovPodatok()
		{
			this.Pasiven = this.cbPasiven.Checked;
			SqlConnection sqlConnection = new SqlConnection();
			SqlCommand sqlCommand = new SqlCommand();
			sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
			try
			{
				string text = "INSERT INTO dVidDelovniPartneri(vdpKluc, vdpOpis, vdpBoja, vdpPasiven) values (@vdpKluc, @vdpOpis, @vdpBoja, @vdpPasiven)";
				sqlCommand.CommandText = text;
				sqlCommand.Connection = sqlConnection;
				sqlConnection.Open();
				sqlCommand = new SqlCommand(text, sqlConnection);
				sqlCommand.Parameters.AddWithValue("@vdpKluc", this.txtKluc.Text);
				sqlCommand.Parameters.AddWithValue("@vdpOpis", this.txtIme.Text);
				sqlCommand.Parameters.AddWithValue("@vdpBoja", (object)this.Boja ?? DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@vdpPasiven", Conversions.ToString(this.Pasiven));
				sqlCommand.ExecuteNonQuery();
				sqlConnection.Close();
				this.PopolniTabela();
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

		
		private void PromeniPodatok()
		{
			this.Pasiven = this.cbPasiven.Checked;
			SqlConnection sqlConnection = new SqlConnection();
			SqlCommand sqlCommand = new SqlCommand();
			if (Operators.CompareString(this.txtKluc.Text, "0", false) != 0)
			{
				try
				{
					try
					{
						string text = "UPDATE dVidDelovniPartneri SET vdpKluc = @vdpKluc, vdpOpis = @vdpOpis, vdpBoja = @vdpBoja, vdpPasiven = @vdpPasiven WHERE vdpKluc = @vdpKluc";
						sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
						sqlCommand.CommandText = text;
						sqlCommand.Parameters.AddWithValue("@vdpKluc", this.txtKluc.Text);
						sqlCommand.Parameters.AddWithValue("@vdpOpis", this.txtIme.Text);
						sqlCommand.Parameters.AddWithValue("@vdpBoja", (object)this.Boja ?? DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@vdpPasiven", Conversions.ToString(this.Pasiven));
						sqlCommand.Connection = sqlConnection;
						sqlConnection.Open();
						sqlCommand.ExecuteNonQuery();
						sqlConnection.Close();
						try
						{
							this.PopolniPolinja();
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
					catch (Exception ex2)
					{
						ProjectData.SetProjectError(ex2);
						Interaction.MsgBox("Шифрата не трпи промени! Ако имате грешка во шифрата, избришете го податокот и внесете го како нов.", MsgBoxStyle.Critical, "Орион - Грешка при извршување!");
						ProjectData.ClearProjectError();
					}
				}
				catch (Exception ex3)
				{
					ProjectData.SetProjectError(ex3);
					Interaction.MsgBox("Имате гршка при внесувањето! ", MsgBoxStyle.Critical, "Орион - Грешка при извршување!");
					ProjectData.ClearProjectError();
				}
			}
		}

		
		private void BrisiPodatok()
		{
			if (Interaction.MsgBox("Дали сте сигурни дека сакате да го избришете селектираниот рекорд?", MsgBoxStyle.YesNo, "Бришење на рекорд од базата") == MsgBoxResult.Yes && Operators.CompareString(this.txtKluc.Text, "0", false) != 0)
			{
				SqlConnection sqlConnection = new SqlConnection();
				SqlCommand sqlCommand = new SqlCommand();
				try
				{
					string text = "DELETE FROM dVidDelovniPartneri WHERE vdpKluc = @vdpKluc";
					sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
					sqlCommand.CommandText = text;
					sqlCommand.Parameters.AddWithValue("@vdpKluc", this.txtKluc.Text);
					sqlCommand.Connection = sqlConnection;
					sqlConnection.Open();
					sqlCommand.ExecuteNonQuery();
					sqlConnection.Close();
					this.PrazniPolinja();
					this.PopolniTabela();
					try
					{
						this.PopolniPolinja();
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						this.PrazniPolinja();
						Interaction.MsgBox("Базата е празна!", MsgBoxStyle.OkOnly, "Грешка при извршување!");
						ProjectData.ClearProjectError();
					}
				}
				catch (Exception ex2)
				{
					ProjectData.SetProjectError(ex2);
					Interaction.MsgBox("Податокот моментално е врзан со други табели и податоци! ", MsgBoxStyle.OkOnly, "Грешка при извршување!");
					ProjectData.ClearProjectError();
				}
			}
		}

		
		private void BarajPodatok()
		{
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
			try
			{
				modProgram.BarajTxt = this.txtBaraj;
				string text = Conversions.ToString(modProgram.BarajVoSifrarnik("vdpKluc", "vdpOpis", "vdpOpis", "dVidDelovniPartneri", ""));
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(text, sqlConnection);
				DataSet dataSet = new DataSet();
				BindingSource bindingSource = new BindingSource();
				this.bnGrid.BindingSource = bindingSource;
				sqlDataAdapter.Fill(dataSet, "dVidDelovniPartneri");
				bindingSource.DataSource = dataSet.Tables[0];
				this.gridBaza.DataSource = null;
				this.gridBaza.DataSource = bindingSource;
				this.gridBaza.RowHeadersWidth = 20;
				this.gridBaza.Columns[0].Width = 60;
				this.gridBaza.Columns[0].HeaderText = "Шифра";
				this.gridBaza.Columns[1].Width = 185;
				this.gridBaza.Columns[1].HeaderText = "Вид деловен партнер";
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		
		private void MaxSifra()
		{
			try
			{
				SqlConnection sqlConnection = new SqlConnection();
				SqlCommand sqlCommand = new SqlCommand();
				sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
				string text = "SELECT Max (vdpKluc) FROM dVidDelovniPartneri";
				sqlCommand.CommandText = text;
				sqlCommand.Connection = sqlConnection;
				sqlConnection.Open();
				SqlCommand sqlCommand2 = new SqlCommand(text, sqlConnection);
				SqlDataReader sqlDataReader = sqlCommand2.ExecuteReader();
				if (sqlDataReader.HasRows)
				{
					while (sqlDataReader.Read())
					{
						string text2 = Conversions.ToString(Conversions.ToDouble(sqlDataReader.GetValue(0)));
						this.txtKluc.Text = Conversions.ToString(Conversions.ToDouble(text2) + 1.0);
					}
				}
				sqlConnection.Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		
		private void Pecati()
		{
			DataSet dataSet = new DataSet();
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = modKonekcija.KonekcijaGlavna;
			sqlDataAdapter.SelectCommand = new SqlCommand(this.PrintSQL, sqlConnection);
			sqlDataAdapter.Fill(dataSet, this.Tabela);
			string text = My.MySettingsProperty.Settings.PatekaProgram + "\\" + this.Report;
			if (!File.Exists(text))
			{
				throw new Exception("Unable to locate report file:\r\n" + text);
			}
			CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			reportDocument.Load(text);
			reportDocument.DataSourceConnections[0].SetConnection(modKonekcija.Server, modKonekcija.Baza, "sa", "YOUR_DB_PASSWORD");
			reportDocument.VerifyDatabase();
			reportDocument.SetDataSource(dataSet);
			My.MyProject.Forms.frmPecati.Text = "Прегледи";
			My.MyProject.Forms.frmPecati.StartPosition = FormStartPosition.CenterScreen;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowRefreshButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowCloseButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ShowGroupTreeButton = false;
			My.MyProject.Forms.frmPecati.CrystalReportViewer1.ReportSource = reportDocument;
			My.MyProject.Forms.frmPecati.MdiParent = My.MyProject.Forms.frmGlavna;
			My.MyProject.Forms.frmPecati.Show();
		}

		
		private void btnBoja_Click(object sender, EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.Boja = colorDialog.Color.ToArgb().ToString();
			}
			this.btnBoja.BackColor = Color.FromArgb(Conversions.ToInteger(this.Boja));
		}
	}
}
