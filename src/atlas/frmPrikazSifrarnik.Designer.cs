using Microsoft.VisualBasic.CompilerServices;

namespace Atlas
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmPrikazSifrarnik : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("gridBaza")]
        private global::System.Windows.Forms.DataGridView _gridBaza;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtPrebaraj")]
        private global::System.Windows.Forms.TextBox _txtPrebaraj;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btnOdberi")]
        private global::System.Windows.Forms.Button _btnOdberi;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btnOtkazi")]
        private global::System.Windows.Forms.Button _btnOtkazi;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing & components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            gridBaza = new global::System.Windows.Forms.DataGridView();
            txtPrebaraj = new global::System.Windows.Forms.TextBox();
            btnOdberi = new global::System.Windows.Forms.Button();
            btnOtkazi = new global::System.Windows.Forms.Button();
            ((global::System.ComponentModel.ISupportInitialize)gridBaza).BeginInit();
            SuspendLayout();
            // 
            // gridBaza
            // 
            gridBaza.AllowUserToAddRows = false;
            gridBaza.AllowUserToDeleteRows = false;
            gridBaza.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            var dataGridViewCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = global::System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            dataGridViewCellStyle.ForeColor = global::System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            gridBaza.DefaultCellStyle = dataGridViewCellStyle;
            gridBaza.Location = new global::System.Drawing.Point(1, 28);
            gridBaza.Name = "gridBaza";
            gridBaza.ReadOnly = true;
            gridBaza.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            gridBaza.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridBaza.Size = new global::System.Drawing.Size(482, 295);
            gridBaza.TabIndex = 1;
            // 
            // txtPrebaraj
            // 
            txtPrebaraj.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(204));
            txtPrebaraj.Location = new global::System.Drawing.Point(1, 1);
            txtPrebaraj.Name = "txtPrebaraj";
            txtPrebaraj.Size = new global::System.Drawing.Size(482, 26);
            txtPrebaraj.TabIndex = 0;
            // 
            // btnOdberi
            // 
            btnOdberi.Location = new global::System.Drawing.Point(1, 325);
            btnOdberi.Name = "btnOdberi";
            btnOdberi.Size = new global::System.Drawing.Size(240, 33);
            btnOdberi.TabIndex = 2;
            btnOdberi.Text = "Одбери";
            btnOdberi.UseVisualStyleBackColor = true;
            // 
            // btnOtkazi
            // 
            btnOtkazi.Location = new global::System.Drawing.Point(241, 325);
            btnOtkazi.Name = "btnOtkazi";
            btnOtkazi.Size = new global::System.Drawing.Size(242, 33);
            btnOtkazi.TabIndex = 3;
            btnOtkazi.Text = "Откажи";
            btnOtkazi.UseVisualStyleBackColor = true;
            // 
            // frmPrikazSifrarnik
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(482, 355);
            ControlBox = false;
            Controls.Add(btnOtkazi);
            Controls.Add(btnOdberi);
            Controls.Add(txtPrebaraj);
            Controls.Add(gridBaza);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrikazSifrarnik";
            ShowIcon = false;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = " ";
            ((global::System.ComponentModel.ISupportInitialize)gridBaza).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual global::System.Windows.Forms.DataGridView gridBaza
        {
            get
            {
                return _gridBaza;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new global::System.Windows.Forms.DataGridViewCellEventHandler(gridBaza_CellContentDoubleClick);
                if (_gridBaza != null)
                {
                    _gridBaza.CellContentDoubleClick -= eventHandler;
                }
                _gridBaza = value;
                if (_gridBaza != null)
                {
                    _gridBaza.CellContentDoubleClick += eventHandler;
                }
            }
        }

        internal virtual global::System.Windows.Forms.TextBox txtPrebaraj
        {
            get
            {
                return _txtPrebaraj;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new global::System.Windows.Forms.KeyEventHandler(TextBox1_KeyDown);
                var eventHandler1 = new global::System.EventHandler(txtPrebaraj_TextChanged);
                if (_txtPrebaraj != null)
                {
                    _txtPrebaraj.KeyDown -= eventHandler;
                    _txtPrebaraj.TextChanged -= eventHandler1;
                }
                _txtPrebaraj = value;
                if (_txtPrebaraj != null)
                {
                    _txtPrebaraj.KeyDown += eventHandler;
                    _txtPrebaraj.TextChanged += eventHandler1;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button btnOdberi
        {
            get
            {
                return _btnOdberi;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new global::System.EventHandler(btnOdberi_Click);
                if (_btnOdberi != null)
                {
                    _btnOdberi.Click -= eventHandler;
                }
                _btnOdberi = value;
                if (_btnOdberi != null)
                {
                    _btnOdberi.Click += eventHandler;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button btnOtkazi
        {
            get
            {
                return _btnOtkazi;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new global::System.EventHandler(btnOtkazi_Click);
                if (_btnOtkazi != null)
                {
                    _btnOtkazi.Click -= eventHandler;
                }
                _btnOtkazi = value;
                if (_btnOtkazi != null)
                {
                    _btnOtkazi.Click += eventHandler;
                }
            }
        }
    }
}
