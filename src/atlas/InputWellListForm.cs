using System.Drawing;
using System.Windows.Forms;

namespace atlas
{
	/// <summary>
	/// Holds InputBox, the small dialogue asking for one line of text.
	/// </summary>
	public class InputWellListForm : EnhancedForm
	{
		/// <summary>
		/// Shows the prompt with value in an edit box; on OK value holds what was typed.
		/// </summary>
		public static DialogResult InputBox(string title, string prompt, ref string value)
		{
			InputWellListForm form = new InputWellListForm();
			form.InitializeComponent();
			Label label = new Label();
			TextBox textBox = new TextBox();
			LocalButton okButton = new LocalButton();
			LocalButton cancelButton = new LocalButton();

			form.Text = title;
			label.Text = prompt;
			textBox.Text = value;
			okButton.Text = "OK";
			cancelButton.Text = "Cancel";
			okButton.DialogResult = DialogResult.OK;
			cancelButton.DialogResult = DialogResult.Cancel;

			label.SetBounds(9, 12, 372, 13);
			textBox.SetBounds(12, 32, 372, 20);
			okButton.SetBounds(228, 66, 75, 23);
			cancelButton.SetBounds(309, 66, 75, 23);
			label.AutoSize = true;

			form.ClientSize = new Size(396, 101);
			form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.AcceptButton = okButton;
			form.CancelButton = cancelButton;

			DialogResult result = form.ShowDialog();
			value = textBox.Text;
			return result;
		}
	}
}
