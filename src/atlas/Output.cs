using System.Text;

namespace atlas
{
	/// <summary>
	/// An output stream: characters in Atlas internal code are turned into text, kept for the
	/// stream's window and written to a file in io/output (nothing is kept for the discarding
	/// device). A terminator ends the line.
	/// </summary>
	public class Output
	{
		private static int document_serial_number = 0;

		private int stream_number;
		private Register reg;
		private DeviceType device_type;
		private StreamGroup stream_group;
		private StringBuilder text;
		private StringBuilder current_line;
		private ChSet shift;
		private int lines;
		private OutputStreamWindow window;
		private bool window_stale;

		public Output(int stream_number, Register reg, DeviceType device_type)
		{
			this.stream_number = stream_number;
			this.reg = reg;
			this.device_type = device_type;
			text = new StringBuilder();
			current_line = new StringBuilder();
			shift = ChSet.INNER;
			if (device_type != DeviceType.BLACK_HOLE)
			{
				// Documents are numbered on from those already in io/output, so none is written over.
				string file_name;
				do
					file_name = "io/output/stream" + stream_number + "_" + (document_serial_number++) + ".txt";
				while (System.IO.File.Exists(file_name));
				stream_group = FileObtain.getStream(file_name, OpeningMode.SLOW_OUTPUT, stream_number, device_type);
			}
		}

		public string FileName
		{
			get { return stream_group == null ? "(discarded)" : stream_group.file_name; }
		}

		public DeviceType DevType
		{
			get { return device_type; }
		}

		public int Lines
		{
			get { return lines; }
		}

		/// <summary>
		/// All the text written so far, the line being built included.
		/// </summary>
		public string Text
		{
			get { return text.ToString() + current_line.ToString(); }
		}

		public int VStoreAddress
		{
			get { return 0x6F4000 | (stream_number << 3); }
		}

		public void writechar(int code)
		{
			code &= 63;
			switch (code)
			{
				case 0:
				case 63:
					return;
				case AtlasChar.SHIFT_OUTER:
					shift = ChSet.OUTER;
					return;
				case AtlasChar.SHIFT_INNER:
					shift = ChSet.INNER;
					return;
				case AtlasChar.TAB:
					current_line.Append('\t');
					break;
				default:
					current_line.Append(AtlasChar.tochar(code, shift));
					break;
			}
			window_stale = true;
		}

		/// <summary>
		/// Writes the terminating character (unless it is blank) and ends the line.
		/// </summary>
		public void writeterminator(int code)
		{
			writechar(code);
			string finished = current_line.ToString().TrimEnd();
			current_line.Length = 0;
			text.Append(finished + "\r\n");
			lines++;
			if (stream_group != null && stream_group.outtext != null)
			{
				stream_group.outtext.Write(finished + "\r\n");
				stream_group.outtext.Flush();
			}
			window_stale = true;
		}

		/// <summary>
		/// Brings the stream's window up to date, opening it on the first output.
		/// </summary>
		public void updatewindow()
		{
			if (!window_stale || device_type == DeviceType.BLACK_HOLE || reg.Emulator_host == null)
				return;
			if (window == null || window.IsDisposed)
			{
				window = new OutputStreamWindow(this, reg.Emulator_host, "Output stream " + stream_number + " (" + device_type + ")", stream_number);
				window.Show();
			}
			window.outputStreamRichTextBox.Text = Text;
			window.outputStreamRichTextBox.SelectionStart = window.outputStreamRichTextBox.TextLength;
			window.outputStreamRichTextBox.ScrollToCaret();
			window_stale = false;
		}

		/// <summary>
		/// Called when the window is closed; a later update opens a new one.
		/// </summary>
		public void erasewindow()
		{
			window = null;
			window_stale = true;
		}

		public void Close()
		{
			if (current_line.Length > 0)
				writeterminator(0);
			if (stream_group != null && stream_group.outtext != null)
				stream_group.outtext.Close();
			if (stream_group != null)
				stream_group.outtext = null;
		}
	}
}
