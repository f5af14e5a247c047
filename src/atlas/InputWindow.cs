/*
 * Simulates a card reader window for one input stream. A caller reads InputText, which waits by
 * pumping the message loop until the operator presses Return or ends input, then returns the typed
 * record, or null when input has ended. The key handler, the end button and closing the form set
 * the shared flags ready and input_ended that the waiting loop polls. Once input_ended is set,
 * every later read returns null at once. Header labels are shown or hidden by bit position.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace atlas
{
  public partial class InputWindow : EnhancedForm
  {
    int selected_input_stream_number;
    bool forced_close = false;
    BaseForm baseform;
    bool ready;
    bool input_ended;
    Control[] contol_array;

    /// <summary>
    /// Each flag's bit position matches the index of its control in contol_array, which
    /// set_visibility relies on.
    /// </summary>
    [Flags]
    enum LabelState
    {
      PLEASETYPE = 0x01,
      KEYRETURN = 0x02,
      THE78Z = 0x04,
      SIGNIFIES = 0x08,
      CRASLEEP = 0x10,
      INPUTENDED = 0x20
    }
 
    public InputWindow(int selected_input_stream_number, BaseForm baseform)
    {
      this.selected_input_stream_number = selected_input_stream_number;
      Partial_registry_key = "input\\" + this.selected_input_stream_number + "\\location\\";
      base.InitializeComponent();
      InitializeComponent();
      this.Text = "Simulated Atlas card reader on stream " + selected_input_stream_number;
      this.baseform = baseform;
      input_ended = false;
      contol_array = new Control[] { please_type_label, key_return_label, the_7_8_Z_button,
        signifies_input_ended_label, cr_asleep_label, input_ended_label };
    }

    public string InputText
    {
      get
      {
        if (input_ended)
        {
          return null;
        }
        else
        {
          baseform.exec.displayregisters();
          set_visibility(LabelState.PLEASETYPE | LabelState.KEYRETURN |
            LabelState.THE78Z | LabelState.SIGNIFIES);
          // Flashes the text box eight times, salmon then white, at about 30 ms per colour, for
          // roughly 480 ms in total.
          for (int i = 0; i < 8; i++)
          {
            set_colour(Color.LightSalmon);
            set_colour(Color.White);
          }
          // From here on, closing the window counts as ending input, unless the end button has
          // already cleared this flag.
          forced_close = true;
          input_text_box.Text = "";
          the_7_8_Z_button.Enabled = true;
          the_7_8_Z_button.BackColor = Color.DeepSkyBlue;
          ready = false;
          // Polls in half-second slices while handling UI events, so the key, click and closing
          // handlers can set ready.
          while (!ready)
          {
            DateTime end_time = DateTime.Now.AddMilliseconds(500);
            while (DateTime.Now < end_time) Application.DoEvents();
          }
          set_visibility(input_ended ? LabelState.INPUTENDED : LabelState.CRASLEEP);
          string text = input_ended ? null : input_text_box.Text;
          input_text_box.Text = "";
          return text;
        }
      }
    }

    private void set_visibility(LabelState state)
    {
      // Tests the lowest bit and then shifts right, so bit i drives contol_array[i]. For example,
      // CRASLEEP (0x10) shows only index 4, cr_asleep_label.
      for (int i = 0; i < 6; i++)
      {
        contol_array[i].Visible = ((state & LabelState.PLEASETYPE) != 0);
        state = (LabelState)((int)state >> 1);
      }
    }

    private void set_colour(Color colour)
    {
      input_text_box.BackColor = colour;
      DateTime end_time = DateTime.Now.AddMilliseconds(30);
      while (DateTime.Now < end_time) Application.DoEvents();
    }

    private void input_text_box_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        if (previous_input_text_box.Text != "") previous_input_text_box.AppendText("\r\n");
        previous_input_text_box.AppendText(input_text_box.Text);
        ready = true;
      }
      else
      {
        // Any other keystroke disables the end button, so input cannot be ended once typing has
        // begun; the next read of InputText re-enables it.
        the_7_8_Z_button.Enabled = false;
        the_7_8_Z_button.BackColor = Color.LightBlue;
      }
    }

    void input_ended_common()
    {
      ready = true;
      input_ended = true;
      set_visibility(LabelState.INPUTENDED);
    }

    private void the_7_8_Z_button_Click(object sender, EventArgs e)
    {
      forced_close = false;
      input_ended_common();
    }

    private void InputWindow_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (forced_close)
      {
        input_ended_common();
      }
    }

    private void InputWindow_KeyUp(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.F5: baseform.Continue_requested(); break;
        case Keys.F11: baseform.Oneshot_requested(); break;
      }
      input_text_box.Focus();
    }
  }
}
