namespace Atlas
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmPromeniLozinka : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private global::System.Windows.Forms.Label _Label3;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtStaraLozinka")]
        private global::System.Windows.Forms.TextBox _txtStaraLozinka;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private global::System.Windows.Forms.Label _Label2;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private global::System.Windows.Forms.Label _Label1;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtPotvrda")]
        private global::System.Windows.Forms.TextBox _txtPotvrda;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtLozinka")]
        private global::System.Windows.Forms.TextBox _txtLozinka;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private global::System.Windows.Forms.Button _Button1;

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
            Label3 = new global::System.Windows.Forms.Label();
            txtStaraLozinka = new global::System.Windows.Forms.TextBox();
            Label2 = new global::System.Windows.Forms.Label();
            Label1 = new global::System.Windows.Forms.Label();
            txtPotvrda = new global::System.Windows.Forms.TextBox();
            txtLozinka = new global::System.Windows.Forms.TextBox();
            Button1 = new global::System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new global::System.Drawing.Point(19, 10);
            Label3.Name = "Label3";
            Label3.Size = new global::System.Drawing.Size(85, 13);
            Label3.TabIndex = 13;
            Label3.Text = "Стара лозинка:";
            // 
            // txtStaraLozinka
            // 
            txtStaraLozinka.Location = new global::System.Drawing.Point(106, 7);
            txtStaraLozinka.Name = "txtStaraLozinka";
            txtStaraLozinka.PasswordChar = '*';
            txtStaraLozinka.Size = new global::System.Drawing.Size(179, 20);
            txtStaraLozinka.TabIndex = 12;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new global::System.Drawing.Point(28, 53);
            Label2.Name = "Label2";
            Label2.Size = new global::System.Drawing.Size(72, 26);
            Label2.TabIndex = 11;
            Label2.Text = "Потврдете ја\r\n лозинката";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new global::System.Drawing.Point(19, 36);
            Label1.Name = "Label1";
            Label1.Size = new global::System.Drawing.Size(81, 13);
            Label1.TabIndex = 10;
            Label1.Text = "Нова лозинка:";
            // 
            // txtPotvrda
            // 
            txtPotvrda.Location = new global::System.Drawing.Point(106, 59);
            txtPotvrda.Name = "txtPotvrda";
            txtPotvrda.PasswordChar = '*';
            txtPotvrda.Size = new global::System.Drawing.Size(179, 20);
            txtPotvrda.TabIndex = 9;
            // 
            // txtLozinka
            // 
            txtLozinka.Location = new global::System.Drawing.Point(106, 33);
            txtLozinka.Name = "txtLozinka";
            txtLozinka.PasswordChar = '*';
            txtLozinka.Size = new global::System.Drawing.Size(179, 20);
            txtLozinka.TabIndex = 8;
            // 
            // Button1
            // 
            Button1.Location = new global::System.Drawing.Point(5, 85);
            Button1.Name = "Button1";
            Button1.Size = new global::System.Drawing.Size(280, 49);
            Button1.TabIndex = 7;
            Button1.Text = "Промени";
            Button1.UseVisualStyleBackColor = true;
            // 
            // frmPromeniLozinka
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(290, 140);
            Controls.Add(Label3);
            Controls.Add(txtStaraLozinka);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(txtPotvrda);
            Controls.Add(txtLozinka);
            Controls.Add(Button1);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmPromeniLozinka";
            ShowIcon = false;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "промени лозинка";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual global::System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox txtStaraLozinka
        {
            get
            {
                return _txtStaraLozinka;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtStaraLozinka = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox txtPotvrda
        {
            get
            {
                return _txtPotvrda;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtPotvrda = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox txtLozinka
        {
            get
            {
                return _txtLozinka;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtLozinka = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new global::System.EventHandler(Button1_Click);
                if (_Button1 != null)
                {
                    _Button1.Click -= eventHandler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }
    }
}
