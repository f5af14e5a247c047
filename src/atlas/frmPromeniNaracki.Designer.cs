using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Atlas
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmPromeniNaracki : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public frmPromeniNaracki()
		{
			Load += frmPromeniNaracki_Load;
			KeyDown += frmPromeniNaracki_KeyDown;
			this.InitializeComponent();
		}
		[System.Diagnostics.DebuggerNonUserCode()]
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
		private System.Windows.Forms.Button _btnPromeni;

		internal virtual System.Windows.Forms.Button btnPromeni
		{
			get
			{
				return this._btnPromeni;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.btnPromeni_Click);
				if (this._btnPromeni != null)
				{
					this._btnPromeni.Click -= handler;
				}
				this._btnPromeni = value;
				if (this._btnPromeni != null)
				{
					this._btnPromeni.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _btnIzlezi;

		internal virtual System.Windows.Forms.Button btnIzlezi
		{
			get
			{
				return this._btnIzlezi;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.btnIzlezi_Click);
				if (this._btnIzlezi != null)
				{
					this._btnIzlezi.Click -= handler;
				}
				this._btnIzlezi = value;
				if (this._btnIzlezi != null)
				{
					this._btnIzlezi.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Label _Label10;

		internal virtual System.Windows.Forms.Label Label10
		{
			get
			{
				return this._Label10;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label10 = value;
			}
		}
		private System.Windows.Forms.DateTimePicker _txtDataOd;

		internal virtual System.Windows.Forms.DateTimePicker txtDataOd
		{
			get
			{
				return this._txtDataOd;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._txtDataOd = value;
			}
		}
		private System.Windows.Forms.TextBox _txtRok;

		internal virtual System.Windows.Forms.TextBox txtRok
		{
			get
			{
				return this._txtRok;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._txtRok = value;
			}
		}
		private System.Windows.Forms.Label _Label5;

		internal virtual System.Windows.Forms.Label Label5
		{
			get
			{
				return this._Label5;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label5 = value;
			}
		}
		private System.Windows.Forms.DateTimePicker _txtDataDo;

		internal virtual System.Windows.Forms.DateTimePicker txtDataDo
		{
			get
			{
				return this._txtDataDo;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._txtDataDo = value;
			}
		}
		private System.Windows.Forms.Label _Label2;

		internal virtual System.Windows.Forms.Label Label2
		{
			get
			{
				return this._Label2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}
		private System.Windows.Forms.Label _Label3;

		internal virtual System.Windows.Forms.Label Label3
		{
			get
			{
				return this._Label3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}
		private System.Windows.Forms.TextBox _txtBrojNaracka;

		internal virtual System.Windows.Forms.TextBox txtBrojNaracka
		{
			get
			{
				return this._txtBrojNaracka;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._txtBrojNaracka = value;
			}
		}

		private System.Windows.Forms.ComboBox _cmbDelPartner;

		internal virtual System.Windows.Forms.ComboBox cmbDelPartner
		{
			get
			{
				return this._cmbDelPartner;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = new KeyEventHandler(this.cmbDelPartner_KeyDown);
				if (this._cmbDelPartner != null)
				{
					this._cmbDelPartner.KeyDown -= handler;
				}
				this._cmbDelPartner = value;
				if (this._cmbDelPartner != null)
				{
					this._cmbDelPartner.KeyDown += handler;
				}
			}
		}
		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return this._Label1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}
		private System.Windows.Forms.Label _Label4;

		internal virtual System.Windows.Forms.Label Label4
		{
			get
			{
				return this._Label4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label4 = value;
			}
		}
		private System.Windows.Forms.Label _Label15;

		internal virtual System.Windows.Forms.Label Label15
		{
			get
			{
				return this._Label15;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label15 = value;
			}
		}
		private System.Windows.Forms.TextBox _txtKapar;

		internal virtual System.Windows.Forms.TextBox txtKapar
		{
			get
			{
				return this._txtKapar;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._txtKapar = value;
			}
		}
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.btnPromeni = new System.Windows.Forms.Button();
			this.btnIzlezi = new System.Windows.Forms.Button();
			this.Label10 = new System.Windows.Forms.Label();
			this.txtDataOd = new System.Windows.Forms.DateTimePicker();
			this.txtRok = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.txtDataDo = new System.Windows.Forms.DateTimePicker();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtBrojNaracka = new System.Windows.Forms.TextBox();
			this.cmbDelPartner = new System.Windows.Forms.ComboBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.txtKapar = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			//btnPromeni
			//
			this.btnPromeni.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnPromeni.Image = My.Resources.Resources.promeni_sredno1;
			this.btnPromeni.Location = new System.Drawing.Point(4, 213);
			this.btnPromeni.Name = "btnPromeni";
			this.btnPromeni.Size = new System.Drawing.Size(137, 50);
			this.btnPromeni.TabIndex = 25;
			this.btnPromeni.Text = "Промени";
			this.btnPromeni.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPromeni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPromeni.UseVisualStyleBackColor = true;
			//
			//btnIzlezi
			//
			this.btnIzlezi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnIzlezi.Image = My.Resources.Resources.Izlezi_sredno;
			this.btnIzlezi.Location = new System.Drawing.Point(144, 213);
			this.btnIzlezi.Name = "btnIzlezi";
			this.btnIzlezi.Size = new System.Drawing.Size(97, 50);
			this.btnIzlezi.TabIndex = 24;
			this.btnIzlezi.Text = "Излез";
			this.btnIzlezi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnIzlezi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnIzlezi.UseVisualStyleBackColor = true;
			//
			//Label10
			//
			this.Label10.Location = new System.Drawing.Point(187, 128);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(42, 21);
			this.Label10.TabIndex = 60;
			this.Label10.Text = "дена";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtDataOd
			//
			this.txtDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataOd.Location = new System.Drawing.Point(150, 100);
			this.txtDataOd.Name = "txtDataOd";
			this.txtDataOd.Size = new System.Drawing.Size(91, 20);
			this.txtDataOd.TabIndex = 52;
			//
			//txtRok
			//
			this.txtRok.Location = new System.Drawing.Point(150, 128);
			this.txtRok.Name = "txtRok";
			this.txtRok.Size = new System.Drawing.Size(31, 20);
			this.txtRok.TabIndex = 53;
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(44, 154);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(100, 19);
			this.Label5.TabIndex = 59;
			this.Label5.Text = "доспева";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtDataDo
			//
			this.txtDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataDo.Location = new System.Drawing.Point(150, 154);
			this.txtDataDo.Name = "txtDataDo";
			this.txtDataDo.Size = new System.Drawing.Size(91, 20);
			this.txtDataDo.TabIndex = 54;
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(44, 101);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(100, 19);
			this.Label2.TabIndex = 57;
			this.Label2.Text = "дата на нарачка";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(44, 128);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(100, 21);
			this.Label3.TabIndex = 58;
			this.Label3.Text = "рок на плаќање";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtBrojNaracka
			//
			this.txtBrojNaracka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.txtBrojNaracka.Location = new System.Drawing.Point(144, 12);
			this.txtBrojNaracka.Name = "txtBrojNaracka";
			this.txtBrojNaracka.ReadOnly = true;
			this.txtBrojNaracka.Size = new System.Drawing.Size(97, 22);
			this.txtBrojNaracka.TabIndex = 50;
			this.txtBrojNaracka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//cmbDelPartner
			//
			this.cmbDelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.cmbDelPartner.FormattingEnabled = true;
			this.cmbDelPartner.Location = new System.Drawing.Point(12, 65);
			this.cmbDelPartner.Name = "cmbDelPartner";
			this.cmbDelPartner.Size = new System.Drawing.Size(229, 21);
			this.cmbDelPartner.TabIndex = 51;
			//
			//Label1
			//
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label1.Location = new System.Drawing.Point(38, 14);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(100, 19);
			this.Label1.TabIndex = 55;
			this.Label1.Text = "Број на нарачка";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label4
			//
			this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label4.Location = new System.Drawing.Point(15, 43);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(100, 19);
			this.Label4.TabIndex = 56;
			this.Label4.Text = "Деловен партнер";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label15
			//
			this.Label15.Location = new System.Drawing.Point(15, 180);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(130, 19);
			this.Label15.TabIndex = 97;
			this.Label15.Text = "Даден капар";
			this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtKapar
			//
			this.txtKapar.Location = new System.Drawing.Point(148, 180);
			this.txtKapar.Name = "txtKapar";
			this.txtKapar.Size = new System.Drawing.Size(94, 20);
			this.txtKapar.TabIndex = 96;
			this.txtKapar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//frmPromeniNaracki
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(245, 265);
			this.Controls.Add(this.Label15);
			this.Controls.Add(this.txtKapar);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.txtDataOd);
			this.Controls.Add(this.txtRok);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.txtDataDo);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.txtBrojNaracka);
			this.Controls.Add(this.cmbDelPartner);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.btnPromeni);
			this.Controls.Add(this.btnIzlezi);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(261, 304);
			this.Name = "frmPromeniNaracki";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Промени нарачка";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
