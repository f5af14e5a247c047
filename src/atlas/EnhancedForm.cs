/*
 * Gives derived forms a shared colour scheme and, once a registry key prefix is set, saves and
 * restores the window's position and size. Closing writes x, y, w and h under the prefix; showing
 * reads them back, falling back to default_x, default_y, 800 and 600. InitializeComponent must run
 * to attach both handlers, and the prefix must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace atlas
{
	public class EnhancedForm : Form
	{
		public static Color FORM_BACK_COLOR = Color.AliceBlue;
        public static Color BUTTON_BACK_COLOR = Color.DeepSkyBlue;
        public static Color BUTTON_FORE_COLOR = Color.White;

		/// <summary>
		/// Null turns off both saving and restoring.
		/// </summary>
		private string partial_registry_key = null;
		protected string default_x;
    	protected string default_y;

		protected string Partial_registry_key
		{
			set { partial_registry_key = value; }
		}

    	private void EnhancedForm_FormClosing (object sender, FormClosingEventArgs e)
        {
            if(partial_registry_key != null)
            {
                // While the form is maximized or minimized, Bounds holds that state, so
                // RestoreBounds is saved and the form reopens at its normal size.
                Rectangle bounds = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
                RegistryAccess.setcurrent(partial_registry_key + @"\" + "x", bounds.X.ToString());
                RegistryAccess.setcurrent(partial_registry_key + @"\" + "y", bounds.Y.ToString());
                RegistryAccess.setcurrent(partial_registry_key + @"\" + "w", bounds.Width.ToString());
                RegistryAccess.setcurrent(partial_registry_key + @"\" + "h", bounds.Height.ToString());
            }
        }

		protected void EnhancedForm_Shown(object sender, EventArgs e)
        {
            if(partial_registry_key != null)
            {
                Point new_location = new Point(Convert.ToInt32(RegistryAccess.getcurrent(partial_registry_key + @"\" + "x", default_x)),
                                               Convert.ToInt32(RegistryAccess.getcurrent(partial_registry_key + @"\" + "y", default_y)));
                // The form keeps its current location if the stored point lies on no screen.
                relocate (new_location);

                Size new_size = new Size(Convert.ToInt32(RegistryAccess.getcurrent(partial_registry_key + @"\" + "w", "800")),
                                         Convert.ToInt32(RegistryAccess.getcurrent(partial_registry_key + @"\" + "h", "600")));
                Screen screen = Screen.FromControl(this);    // Correct size window if not enough room on screen
                int screen_height = screen.WorkingArea.Height;
                // Only the height is clamped; the width is used as stored.
                if(new_size.Height > screen_height)
                {
                    new_size.Height = screen_height;
                }
                this.Size = new_size;
            }
        }

		/// <summary>
		/// Holds the form to its MinimumSize, as Windows does and Mono does not.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// This covers every bounds change, including the size restored from the registry.
			base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
		}

		public void relocate (Point new_position)
        {
            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                // A point up to 20 pixels past the right or bottom edge still counts: on a
                // 1920x1080 screen at 0,0, X 1930 is accepted and X 1950 is not.
                if((new_position.X >= screen.Bounds.Location.X)             &&
                   (new_position.X <  screen.Bounds.Location.X + screen.Bounds.Width  + 20) &&
                   (new_position.Y >= screen.Bounds.Location.Y)             &&
                   (new_position.Y <  screen.Bounds.Location.Y + screen.Bounds.Height + 20) )
                   {
                       Location = new_position;
                       return;
                   }
            }
        }

		/// <summary>
		/// Any default_x or default_y assigned before this call is overwritten.
		/// </summary>
		protected void InitializeComponent()
		{
			this.SuspendLayout();

			default_x = "100";
			default_y = "100";

			this.BackColor = EnhancedForm.FORM_BACK_COLOR;

			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "EnhancedForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnhancedForm_FormClosing);
			this.Shown += new System.EventHandler(this.EnhancedForm_Shown);
			this.ResumeLayout(false);
		}
	}
}
