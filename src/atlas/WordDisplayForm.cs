/*
 * Lets the user view and edit one word of a Block in several notations at once: floating point,
 * decimal, octal and address halfwords, and function, Ba and Bm instruction fields. The
 * constructor builds the working `content` from the word at the given address. Each TextChanged
 * handler parses its own box into `content` (one halfword, or the whole word for floating point),
 * then redraws the other boxes from it, skipping the box being typed in. A box that fails to parse
 * turns red and shows the exception message. OK is visible only while every box parses, and it
 * stores `content` back into the block.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace atlas
{
	/// <summary>
	/// A fixed-size dialog built on EnhancedForm; it edits a working Word and changes the block
	/// only when OK is clicked.
	/// </summary>
	public class WordDisplayForm:atlas.EnhancedForm
	{
		//CONSTRUCTOR and DESTRUCTOR --*

		public WordDisplayForm(Block bl, int address)
		{
			this.Partial_registry_key="worddisplaylocation\\";

			//
			// Required for Windows Form Designer support
			//
			base.InitializeComponent();
			InitializeComponent();

			this.bl=bl;
			this.address=address;
			// The word index is address bits 3 to 11: for address 0x48, 0x48>>3 = 9 and 9 & 0x1ff
			// = 9. The OK handler gets the same index by masking before shifting.
			content=new Word(bl.full_word[((address>>3)&0x1ff)]);
			// Null matches no box, so every box is filled from the starting word.
			setDisplay(null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//INSTANCE VARIABLES

		private int address;
		private Word content;
		/// <summary>
		/// True while the setDisplay methods write into the boxes, so that the TextChanged events
		/// those writes raise are ignored instead of parsing the values back into `content`.
		/// </summary>
		private bool inhibitUpdate;
		private Block bl;

		private LocalButton okButton;
		private LocalButton cancelButton;
		private System.Windows.Forms.TextBox floatingPointTextBox;
		private System.Windows.Forms.TextBox octalHalfWordTextBox1;
		private System.Windows.Forms.TextBox octalHalfWordTextBox0;
		private System.Windows.Forms.TextBox decimalHalfWordTextBox1;
		private System.Windows.Forms.TextBox decimalHalfWordTextBox0;
		private System.Windows.Forms.Label floatingPointLabel;
		private System.Windows.Forms.Label octalHalfWordsLabel;
		private System.Windows.Forms.Label decimalHalfWordLabel;
		private System.Windows.Forms.Label addressHalfWordsLabel;
		private System.Windows.Forms.TextBox addressHalfWordTextBox0;
		private System.Windows.Forms.TextBox addressHalfWordTextBox1;
		private System.Windows.Forms.Label errorMessage;
		private System.Windows.Forms.TextBox functionTextBox;
		private System.Windows.Forms.TextBox baTextBox;
		private System.Windows.Forms.TextBox bmTextBox;
		private System.Windows.Forms.Label instructionLabel;
		private System.Windows.Forms.Label instructionAddressLabel;
		private System.ComponentModel.IContainer components=null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. Each edit box wires TextChanged to its own handler, except the Ba and
		/// Bm boxes, which share functionTextBox_TextChanged, so all three instruction fields are
		/// parsed together.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton=new LocalButton();
			this.cancelButton=new LocalButton();
			this.floatingPointTextBox=new System.Windows.Forms.TextBox();
			this.octalHalfWordTextBox1=new System.Windows.Forms.TextBox();
			this.octalHalfWordTextBox0=new System.Windows.Forms.TextBox();
			this.decimalHalfWordTextBox1=new System.Windows.Forms.TextBox();
			this.decimalHalfWordTextBox0=new System.Windows.Forms.TextBox();
			this.floatingPointLabel=new System.Windows.Forms.Label();
			this.octalHalfWordsLabel=new System.Windows.Forms.Label();
			this.decimalHalfWordLabel=new System.Windows.Forms.Label();
			this.addressHalfWordsLabel=new System.Windows.Forms.Label();
			this.addressHalfWordTextBox0=new System.Windows.Forms.TextBox();
			this.addressHalfWordTextBox1=new System.Windows.Forms.TextBox();
			this.errorMessage=new System.Windows.Forms.Label();
			this.functionTextBox=new System.Windows.Forms.TextBox();
			this.baTextBox=new System.Windows.Forms.TextBox();
			this.bmTextBox=new System.Windows.Forms.TextBox();
			this.instructionLabel=new System.Windows.Forms.Label();
			this.instructionAddressLabel=new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// okButton
			//
			this.okButton.BackColor=System.Drawing.Color.DeepSkyBlue;
			this.okButton.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.okButton.ForeColor=System.Drawing.Color.White;
			this.okButton.Location=new System.Drawing.Point(475, 480);
			this.okButton.Margin=new System.Windows.Forms.Padding(6);
			this.okButton.Name="okButton";
			this.okButton.Size=new System.Drawing.Size(138, 42);
			this.okButton.TabIndex=10;
			this.okButton.Text="OK";
			this.okButton.UseVisualStyleBackColor=true;
			this.okButton.Click+=new System.EventHandler(this.okButton_Click);
			//
			// cancelButton
			//
			this.cancelButton.BackColor=System.Drawing.Color.DeepSkyBlue;
			this.cancelButton.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelButton.ForeColor=System.Drawing.Color.White;
			this.cancelButton.Location=new System.Drawing.Point(268, 480);
			this.cancelButton.Margin=new System.Windows.Forms.Padding(6);
			this.cancelButton.Name="cancelButton";
			this.cancelButton.Size=new System.Drawing.Size(138, 42);
			this.cancelButton.TabIndex=11;
			this.cancelButton.Text="Cancel";
			this.cancelButton.UseVisualStyleBackColor=true;
			this.cancelButton.Click+=new System.EventHandler(this.cancelButton_Click);
			//
			// floatingPointTextBox
			//
			this.floatingPointTextBox.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.floatingPointTextBox.Location=new System.Drawing.Point(235, 59);
			this.floatingPointTextBox.Margin=new System.Windows.Forms.Padding(6);
			this.floatingPointTextBox.MaxLength=30;
			this.floatingPointTextBox.Name="floatingPointTextBox";
			this.floatingPointTextBox.Size=new System.Drawing.Size(374, 29);
			this.floatingPointTextBox.TabIndex=0;
			this.floatingPointTextBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
			this.floatingPointTextBox.TextChanged+=new System.EventHandler(this.floatingPointTextBox_TextChanged);
			//
			// octalHalfWordTextBox1
			//
			this.octalHalfWordTextBox1.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.octalHalfWordTextBox1.Location=new System.Drawing.Point(449, 207);
			this.octalHalfWordTextBox1.Margin=new System.Windows.Forms.Padding(6);
			this.octalHalfWordTextBox1.MaxLength=10;
			this.octalHalfWordTextBox1.Name="octalHalfWordTextBox1";
			this.octalHalfWordTextBox1.Size=new System.Drawing.Size(160, 29);
			this.octalHalfWordTextBox1.TabIndex=4;
			this.octalHalfWordTextBox1.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.octalHalfWordTextBox1.TextChanged+=new System.EventHandler(this.octalHalfWordTextBox1_TextChanged);
			//
			// octalHalfWordTextBox0
			//
			this.octalHalfWordTextBox0.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.octalHalfWordTextBox0.Location=new System.Drawing.Point(235, 214);
			this.octalHalfWordTextBox0.Margin=new System.Windows.Forms.Padding(6);
			this.octalHalfWordTextBox0.MaxLength=10;
			this.octalHalfWordTextBox0.Name="octalHalfWordTextBox0";
			this.octalHalfWordTextBox0.Size=new System.Drawing.Size(160, 29);
			this.octalHalfWordTextBox0.TabIndex=3;
			this.octalHalfWordTextBox0.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.octalHalfWordTextBox0.TextChanged+=new System.EventHandler(this.octalHalfWordTextBox0_TextChanged);
			//
			// decimalHalfWordTextBox1
			//
			this.decimalHalfWordTextBox1.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.decimalHalfWordTextBox1.Location=new System.Drawing.Point(449, 135);
			this.decimalHalfWordTextBox1.Margin=new System.Windows.Forms.Padding(6);
			this.decimalHalfWordTextBox1.MaxLength=10;
			this.decimalHalfWordTextBox1.Name="decimalHalfWordTextBox1";
			this.decimalHalfWordTextBox1.Size=new System.Drawing.Size(160, 29);
			this.decimalHalfWordTextBox1.TabIndex=2;
			this.decimalHalfWordTextBox1.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.decimalHalfWordTextBox1.TextChanged+=new System.EventHandler(this.decimalHalfWordTextBox1_TextChanged);
			//
			// decimalHalfWordTextBox0
			//
			this.decimalHalfWordTextBox0.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.decimalHalfWordTextBox0.Location=new System.Drawing.Point(235, 135);
			this.decimalHalfWordTextBox0.Margin=new System.Windows.Forms.Padding(6);
			this.decimalHalfWordTextBox0.MaxLength=10;
			this.decimalHalfWordTextBox0.Name="decimalHalfWordTextBox0";
			this.decimalHalfWordTextBox0.Size=new System.Drawing.Size(160, 29);
			this.decimalHalfWordTextBox0.TabIndex=1;
			this.decimalHalfWordTextBox0.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.decimalHalfWordTextBox0.TextChanged+=new System.EventHandler(this.decimalHalfWordTextBox0_TextChanged);
			//
			// floatingPointLabel
			//
			this.floatingPointLabel.AutoSize=true;
			this.floatingPointLabel.Location=new System.Drawing.Point(31, 65);
			this.floatingPointLabel.Margin=new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.floatingPointLabel.Name="floatingPointLabel";
			this.floatingPointLabel.Size=new System.Drawing.Size(128, 25);
			this.floatingPointLabel.TabIndex=9;
			this.floatingPointLabel.Text="Floating point";
			//
			// octalHalfWordsLabel
			//
			this.octalHalfWordsLabel.AutoSize=true;
			this.octalHalfWordsLabel.Location=new System.Drawing.Point(31, 220);
			this.octalHalfWordsLabel.Margin=new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.octalHalfWordsLabel.Name="octalHalfWordsLabel";
			this.octalHalfWordsLabel.Size=new System.Drawing.Size(149, 25);
			this.octalHalfWordsLabel.TabIndex=12;
			this.octalHalfWordsLabel.Text="Octal Halfwords";
			//
			// decimalHalfWordLabel
			//
			this.decimalHalfWordLabel.AutoSize=true;
			this.decimalHalfWordLabel.Location=new System.Drawing.Point(31, 140);
			this.decimalHalfWordLabel.Margin=new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.decimalHalfWordLabel.Name="decimalHalfWordLabel";
			this.decimalHalfWordLabel.Size=new System.Drawing.Size(173, 25);
			this.decimalHalfWordLabel.TabIndex=13;
			this.decimalHalfWordLabel.Text="Decimal Halfwords";
			//
			// addressHalfWordsLabel
			//
			this.addressHalfWordsLabel.AutoSize=true;
			this.addressHalfWordsLabel.Location=new System.Drawing.Point(31, 301);
			this.addressHalfWordsLabel.Margin=new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.addressHalfWordsLabel.Name="addressHalfWordsLabel";
			this.addressHalfWordsLabel.Size=new System.Drawing.Size(176, 25);
			this.addressHalfWordsLabel.TabIndex=14;
			this.addressHalfWordsLabel.Text="Address Halfwords";
			//
			// addressHalfWordTextBox0
			//
			this.addressHalfWordTextBox0.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.addressHalfWordTextBox0.Location=new System.Drawing.Point(235, 295);
			this.addressHalfWordTextBox0.Margin=new System.Windows.Forms.Padding(6);
			this.addressHalfWordTextBox0.MaxLength=10;
			this.addressHalfWordTextBox0.Name="addressHalfWordTextBox0";
			this.addressHalfWordTextBox0.Size=new System.Drawing.Size(160, 29);
			this.addressHalfWordTextBox0.TabIndex=5;
			this.addressHalfWordTextBox0.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.addressHalfWordTextBox0.TextChanged+=new System.EventHandler(this.addressHalfWordTextBox0_TextChanged);
			//
			// addressHalfWordTextBox1
			//
			this.addressHalfWordTextBox1.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.addressHalfWordTextBox1.Location=new System.Drawing.Point(449, 295);
			this.addressHalfWordTextBox1.Margin=new System.Windows.Forms.Padding(6);
			this.addressHalfWordTextBox1.MaxLength=10;
			this.addressHalfWordTextBox1.Name="addressHalfWordTextBox1";
			this.addressHalfWordTextBox1.Size=new System.Drawing.Size(160, 29);
			this.addressHalfWordTextBox1.TabIndex=6;
			this.addressHalfWordTextBox1.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.addressHalfWordTextBox1.TextChanged+=new System.EventHandler(this.addressHalfWordTextBox1_TextChanged);
			//
			// errorMessage
			//
			this.errorMessage.AutoSize=true;
			this.errorMessage.Font=new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorMessage.ForeColor=System.Drawing.Color.Red;
			this.errorMessage.Location=new System.Drawing.Point(48, 417);
			this.errorMessage.Margin=new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.errorMessage.Name="errorMessage";
			this.errorMessage.Size=new System.Drawing.Size(0, 29);
			this.errorMessage.TabIndex=17;
			//
			// functionTextBox
			//
			this.functionTextBox.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.functionTextBox.Location=new System.Drawing.Point(235, 369);
			this.functionTextBox.Margin=new System.Windows.Forms.Padding(6);
			this.functionTextBox.MaxLength=4;
			this.functionTextBox.Name="functionTextBox";
			this.functionTextBox.Size=new System.Drawing.Size(61, 29);
			this.functionTextBox.TabIndex=7;
			this.functionTextBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.functionTextBox.TextChanged+=new System.EventHandler(this.functionTextBox_TextChanged);
			//
			// baTextBox
			//
			this.baTextBox.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.baTextBox.Location=new System.Drawing.Point(301, 369);
			this.baTextBox.Margin=new System.Windows.Forms.Padding(6);
			this.baTextBox.MaxLength=3;
			this.baTextBox.Name="baTextBox";
			this.baTextBox.Size=new System.Drawing.Size(48, 29);
			this.baTextBox.TabIndex=8;
			this.baTextBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.baTextBox.TextChanged+=new System.EventHandler(this.functionTextBox_TextChanged);
			//
			// bmTextBox
			//
			this.bmTextBox.Font=new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bmTextBox.Location=new System.Drawing.Point(352, 369);
			this.bmTextBox.Margin=new System.Windows.Forms.Padding(6);
			this.bmTextBox.MaxLength=3;
			this.bmTextBox.Name="bmTextBox";
			this.bmTextBox.Size=new System.Drawing.Size(50, 29);
			this.bmTextBox.TabIndex=9;
			this.bmTextBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.bmTextBox.TextChanged+=new System.EventHandler(this.functionTextBox_TextChanged);
			//
			// instructionLabel
			//
			this.instructionLabel.AutoSize=true;
			this.instructionLabel.Location=new System.Drawing.Point(31, 375);
			this.instructionLabel.Margin=new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.instructionLabel.Name="instructionLabel";
			this.instructionLabel.Size=new System.Drawing.Size(197, 25);
			this.instructionLabel.TabIndex=21;
			this.instructionLabel.Text="Instruction - fn,Ba,Bm";
			//
			// instructionAddressLabel
			//
			this.instructionAddressLabel.AutoSize=true;
			this.instructionAddressLabel.Location=new System.Drawing.Point(444, 375);
			this.instructionAddressLabel.Margin=new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.instructionAddressLabel.Name="instructionAddressLabel";
			this.instructionAddressLabel.Size=new System.Drawing.Size(195, 25);
			this.instructionAddressLabel.TabIndex=22;
			this.instructionAddressLabel.Text="Address (see above)";
			//
			// WordDisplayForm
			//
			this.AutoScaleDimensions=new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(646, 545);
			this.Controls.Add(this.instructionAddressLabel);
			this.Controls.Add(this.instructionLabel);
			this.Controls.Add(this.bmTextBox);
			this.Controls.Add(this.baTextBox);
			this.Controls.Add(this.functionTextBox);
			this.Controls.Add(this.errorMessage);
			this.Controls.Add(this.addressHalfWordTextBox1);
			this.Controls.Add(this.addressHalfWordTextBox0);
			this.Controls.Add(this.addressHalfWordsLabel);
			this.Controls.Add(this.decimalHalfWordLabel);
			this.Controls.Add(this.octalHalfWordsLabel);
			this.Controls.Add(this.floatingPointLabel);
			this.Controls.Add(this.decimalHalfWordTextBox0);
			this.Controls.Add(this.decimalHalfWordTextBox1);
			this.Controls.Add(this.octalHalfWordTextBox0);
			this.Controls.Add(this.octalHalfWordTextBox1);
			this.Controls.Add(this.floatingPointTextBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Margin=new System.Windows.Forms.Padding(6);
			this.MaximumSize=new System.Drawing.Size(670, 609);
			this.MinimumSize=new System.Drawing.Size(670, 609);
			this.Name="WordDisplayForm";
			this.Text="WordDisplayForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		//METHODS --*

		private void setDisplay(TextBox dont)
		{
			 // Both halves redraw the floating point box, since it shows the whole word.
			 setDisplayLeft(dont);
			 setDisplayRight(dont);
		}

		/// <summary>
		/// Redraws the boxes derived from halfword 0, along with the floating point and both
		/// address boxes, leaving the `dont` box untouched so the user's text and cursor stay put.
		/// Each rewritten box is reset to black.
		/// </summary>
		private void setDisplayLeft(TextBox dont)
		{
			inhibitUpdate=true;
			if (floatingPointTextBox!=dont)
			{ 
				floatingPointTextBox.Text=content.floater("G13").Trim();
				floatingPointTextBox.ForeColor=Color.Black;
			}
			if (decimalHalfWordTextBox0!=dont)
			{
				decimalHalfWordTextBox0.Text=content.half_word[0].decimals().Trim();
				decimalHalfWordTextBox0.ForeColor=Color.Black;
			}
			if (octalHalfWordTextBox0!=dont)
			{
				octalHalfWordTextBox0.Text=content.half_word[0].ToOctalString().Trim();
				// Octal text that starts with 'J' is left-aligned; other octal text is
				// right-aligned.
				octalHalfWordTextBox0.TextAlign=((octalHalfWordTextBox0.Text[0]=='J')?HorizontalAlignment.Left:HorizontalAlignment.Right);
				octalHalfWordTextBox0.ForeColor=Color.Black;
			}
			if (addressHalfWordTextBox0!=dont)
			{
				addressHalfWordTextBox0.Text=content.half_word[0].ToAddressString().ToString().Trim();
				addressHalfWordTextBox0.ForeColor=Color.Black;
 			}
			if (addressHalfWordTextBox1!=dont)
			{
				addressHalfWordTextBox1.Text=content.half_word[1].ToAddressString().ToString().Trim();
				addressHalfWordTextBox1.ForeColor=Color.Black;
			}
			// When the edit came from any of the three instruction boxes, `dont` is
			// functionTextBox, so all three are left as typed.
			if (functionTextBox!=dont)
			{
				functionTextBox.Text=content.half_word[0].ToFunctionString().Trim();
				baTextBox.Text=content.BaNumber.ToString().Trim();
				bmTextBox.Text=content.BmNumber.ToString().Trim();
				functionTextBox.ForeColor=Color.Black;
				baTextBox.ForeColor=Color.Black;
				bmTextBox.ForeColor=Color.Black;
			}
			inhibitUpdate=false;
		}

		private void setDisplayRight(TextBox dont)
		{
			inhibitUpdate=true;
			if (floatingPointTextBox!=dont)
			{ 
				floatingPointTextBox.Text=content.floater("G13").Trim();
				floatingPointTextBox.ForeColor=Color.Black;
			}
			if (decimalHalfWordTextBox1!=dont)
			{
				decimalHalfWordTextBox1.Text=content.half_word[1].decimals().Trim();
				decimalHalfWordTextBox1.ForeColor=Color.Black;
			}
			if (octalHalfWordTextBox1!=dont)
			{
				octalHalfWordTextBox1.Text=content.half_word[1].ToOctalString().Trim();
				octalHalfWordTextBox1.TextAlign=((octalHalfWordTextBox1.Text[0]=='J')?HorizontalAlignment.Left:HorizontalAlignment.Right);
				octalHalfWordTextBox1.ForeColor=Color.Black;
			}
			if (addressHalfWordTextBox1!=dont)
			{
				addressHalfWordTextBox1.Text=content.half_word[1].ToAddressString().ToString().Trim();
				addressHalfWordTextBox1.ForeColor=Color.Black;
			}
			inhibitUpdate=false;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// The edits reach the block only here; Cancel discards `content`. The block form and
			// the store displays are then refreshed to show the new value.
			this.bl.full_word[((address & 0xfff)>>3)]=this.content;
			bl.Block_Form.displayblockcontents();
			bl.Baseform.invalidate_store_displays();
			this.Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}

		private void setOKVisible()
		{
			// Red marks a box whose last text failed to parse, so one bad box anywhere hides OK.
			okButton.Visible=
				decimalHalfWordTextBox0.ForeColor==Color.Black &&
				decimalHalfWordTextBox1.ForeColor==Color.Black &&
				octalHalfWordTextBox0.ForeColor==Color.Black &&
				octalHalfWordTextBox1.ForeColor==Color.Black &&
				addressHalfWordTextBox0.ForeColor==Color.Black &&
				addressHalfWordTextBox1.ForeColor==Color.Black &&
				functionTextBox.ForeColor==Color.Black &&
				baTextBox.ForeColor==Color.Black &&
				bmTextBox.ForeColor==Color.Black &&
				floatingPointTextBox.ForeColor==Color.Black;
		}

		private void decimalHalfWordTextBox0_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					// The decimal boxes pass '\n' as the second HalfWord argument, the address
					// boxes '\r', and the octal boxes the first character of their text.
					content.half_word[0]=new HalfWord(decimalHalfWordTextBox0.Text.Trim(), '\n');
					errorMessage.Text="";
					// Redraws the other views of this half but skips this box, which holds the
					// text just parsed.
					setDisplayLeft(decimalHalfWordTextBox0);
					decimalHalfWordTextBox0.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					decimalHalfWordTextBox0.ForeColor=Color.Red;
				}
				// Runs on success and on failure, so OK tracks the colour just set.
				setOKVisible();
			}
		}

		private void decimalHalfWordTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					content.half_word[1]=new HalfWord(decimalHalfWordTextBox1.Text.Trim(), '\n');
					errorMessage.Text="";
					setDisplayRight(decimalHalfWordTextBox1);
					decimalHalfWordTextBox1.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					decimalHalfWordTextBox1.ForeColor=Color.Red;
				}
				setOKVisible();
			}
		}

		private void octalHalfWordTextBox0_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					String s=octalHalfWordTextBox0.Text.Trim();
					// An empty box gives a zero halfword. Otherwise the first character goes to
					// HalfWord as the second argument and the rest as the digits.
					if (s.Length>0)
						content.half_word[0]=new HalfWord(s.Substring(1), s[0]);
					else
						content.half_word[0]=new HalfWord(0);
					errorMessage.Text="";
					setDisplayLeft(octalHalfWordTextBox0);
					octalHalfWordTextBox0.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					octalHalfWordTextBox0.ForeColor=Color.Red;
				}
				setOKVisible();
			}
		}

		private void octalHalfWordTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					String s=octalHalfWordTextBox1.Text.Trim();
					if (s.Length>0)
						content.half_word[1]=new HalfWord(s.Substring(1), s[0]);
					else
						content.half_word[1]=new HalfWord(0);
					errorMessage.Text="";
					setDisplayRight(octalHalfWordTextBox1);
					octalHalfWordTextBox1.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					octalHalfWordTextBox1.ForeColor=Color.Red;
				}
				setOKVisible();
			}
		}

		private void addressHalfWordTextBox0_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					content.half_word[0]=new HalfWord(addressHalfWordTextBox0.Text.Trim(), '\r');
					errorMessage.Text="";
					setDisplayLeft(addressHalfWordTextBox0);
					addressHalfWordTextBox0.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					addressHalfWordTextBox0.ForeColor=Color.Red;
				}
				setOKVisible();
			}
		}

		private void addressHalfWordTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					content.half_word[1]=new HalfWord(addressHalfWordTextBox1.Text.Trim(), '\r');
					errorMessage.Text="";
					setDisplayRight(addressHalfWordTextBox1);
					addressHalfWordTextBox1.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					addressHalfWordTextBox1.ForeColor=Color.Red;
				}
				setOKVisible();
			}
		}

		private void functionTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					// Builds halfword 0 from the function, Ba and Bm text together, so an edit in
					// any of the three boxes re-parses all three.
					content.half_word[0]=new HalfWord(functionTextBox.Text.Trim(), baTextBox.Text.Trim(), bmTextBox.Text.Trim());
					errorMessage.Text="";
					setDisplayLeft(functionTextBox);
					functionTextBox.ForeColor=Color.Black;
					baTextBox.ForeColor=Color.Black;
					bmTextBox.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					// The error goes to the box whose name appears in the message, with "Ba"
					// tested before "Bm"; any other message marks the function box.
					if (fe.Message.IndexOf("Ba")>=0)
						baTextBox.ForeColor=Color.Red;
					else if (fe.Message.IndexOf("Bm")>=0)
						bmTextBox.ForeColor=Color.Red;
					else
						functionTextBox.ForeColor=Color.Red;
				}
				setOKVisible();
			}
		}

		private void floatingPointTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (!inhibitUpdate)
			{
				try 
				{
					// Replaces the whole word, so setDisplay redraws both halves rather than one.
					content=new Word(decodeFloat(floatingPointTextBox.Text.Trim()));
					errorMessage.Text="";
					setDisplay(floatingPointTextBox);
					floatingPointTextBox.ForeColor=Color.Black;
				}
				catch (FormatException fe)
				{
					errorMessage.Text=fe.Message;
					floatingPointTextBox.ForeColor=Color.Red;
				}
				setOKVisible();
			}
		}

		/// <summary>
		/// Parses an optional sign, digits with at most one point, and an optional E or e exponent
		/// with its own sign. For "-12.5E2": the exponent "2" is split off, the digits give dnum
		/// 125 and ddiv 10, which yields 12.5, then ×10² gives 1250, which is negated to -1250.
		/// Empty text gives 0. Any other character throws FormatException, which the caller shows.
		/// </summary>
		private double decodeFloat(String sval)
		{
			String sexp="";
			char [] chartochop={'E','e'};
			double dnum;
			double ddiv;
			bool neg, negexp;
			int iexp, index;
			int chartochoppos;
			char ch;
			dnum=0.0;
			ddiv=0.0;
			neg=false;
			negexp=false;
			iexp=0;

			if ((chartochoppos=sval.IndexOfAny(chartochop))>=0)
			{    //have exponent (E-xx)

				// Only the first E or e is split off; anything after it, including a second E,
				// must pass the exponent digit check.
				sexp=sval.Substring(chartochoppos+1);
				sval=sval.Substring(0, chartochoppos);
			}

			index=0;

			// The assignment inside the test sets neg only for '-'; a '+' is skipped but leaves
			// neg false.
			if (sval.Length>0 && ((neg=sval[0]=='-')||(sval[0]=='+')))//get the sign
				index++;
			for ( ; index<sval.Length ; index++)
			{
				ch=sval[index];
				// ddiv becomes 1 at the point and is multiplied by 10 for each later digit, so it
				// ends as 10 to the power of the digit count after the point; a second point
				// throws.
				if (ch=='.')
					if (ddiv==0)
						ddiv=1;
					else
						throw new FormatException("Invalid decimal number.");
				else
				{
					if ((ch<'0')|| (ch>'9'))
						throw new FormatException("Invalid decimal number.");
					if (ddiv!=0)
						ddiv=ddiv*10;
					dnum=dnum * 10 + ch -'0';
				}
			}

			index=0;

			if (index<sexp.Length)
				if ((negexp=sexp[0]=='-') || (sexp[0]=='+'))
					index++;
			for ( ; index < sexp.Length ; index++)
			{
				ch=sexp[index];
				if ((ch<'0')|| (ch>'9'))
					throw new FormatException("Invalid decimal exponent.");
				iexp=iexp * 10 + ch - '0';
			}

			// With no point, ddiv stays 0 and the integer value is kept as is.
			if (ddiv != 0)
				dnum=dnum/ddiv;

			// An exponent of zero, or an empty one, leaves the value unscaled.
			if (iexp!=0)
				dnum=dnum * Math.Pow(10, (negexp) ? -iexp : iexp);

			return (neg) ? -dnum : dnum;
        } 
	}
}
