using System;
using System.IO;
using System.Windows.Forms;

namespace atlas
{
	/// <summary>
	/// An input stream: a host text file read as cards or paper tape, a card reader window, or
	/// (for the ABL compiler) a library text held in a string. Lines come out whole to the
	/// compiler and the spooler, and as Atlas internal codes to a running program: shift codes
	/// where the character set changes, 64 at each new line, and the negated code of the
	/// terminator letter once the document ends (⅞Z on cards, ***Z on paper tape, or the end of
	/// the file).
	/// </summary>
	public class Input
	{
		private int stream_number;
		private Register reg;
		private DeviceType device_type;
		private string file_name;
		private TextReader reader;
		private InputWindow window;
		private string line;
		private int position;
		private bool ended;
		private ChSet shift;
		private int characters_read;

		/// <summary>
		/// ABL source text: a file name, or the text itself (a private library).
		/// </summary>
		public Input(string source, Register reg, int stream_number)
		{
			this.stream_number = stream_number;
			this.reg = reg;
			device_type = DeviceType.CARDS;
			if (File.Exists(source))
			{
				file_name = source;
				reader = new StreamReader(source, System.Text.Encoding.UTF8);
			}
			else
			{
				file_name = "(library text)";
				reader = new StringReader(source);
			}
			shift = ChSet.INNER;
		}

		/// <summary>
		/// Asks for the file on the usual reader; its device is told by its name.
		/// </summary>
		public Input(int stream_number, Register reg, bool strict_io_mode)
			: this(stream_number, reg, DeviceType.NONE, strict_io_mode) { }

		/// <summary>
		/// A card reader window, or a file asked for from the user and read as the given device.
		/// </summary>
		public Input(int stream_number, Register reg, DeviceType device_type, bool strict_io_mode)
		{
			this.stream_number = stream_number;
			this.reg = reg;
			shift = ChSet.INNER;
			if (device_type == DeviceType.WINDOW)
			{
				this.device_type = DeviceType.WINDOW;
				file_name = "card reader window";
				window = new InputWindow(stream_number, reg.Emulator_host);
				window.Show();
				return;
			}
			OpenFileDialog dialogue = new OpenFileDialog();
			dialogue.Title = "Select input file for stream " + stream_number;
			dialogue.Filter = "Input files (*.txt)|*.txt|All files|*";
			dialogue.CheckFileExists = true;
			if (dialogue.ShowDialog() != DialogResult.OK)
				throw new AtlasRunTimeException("INPUT NOT DEFINED on stream " + stream_number + ".", 97);
			open(dialogue.FileName, device_type == DeviceType.NONE ? device_of(dialogue.FileName) : device_type);
		}

		public Input(string file_name, DeviceType device_type, Register reg, int stream_number)
		{
			this.stream_number = stream_number;
			this.reg = reg;
			shift = ChSet.INNER;
			open(file_name, device_type);
		}

		private void open(string file_name, DeviceType device_type)
		{
			this.file_name = file_name;
			this.device_type = device_type;
			reader = FileObtain.getStream(file_name, OpeningMode.SLOW_INPUT, stream_number, device_type).intext;
		}

		/// <summary>
		/// Paper tape files are named *.p.txt (as the spooler names them) or *.ptp; all others are
		/// read as cards.
		/// </summary>
		private static DeviceType device_of(string file_name)
		{
			string name = file_name.ToLowerInvariant();
			return name.EndsWith(".p.txt") || name.EndsWith(".ptp") ? DeviceType.PAPER_TAPE : DeviceType.CARDS;
		}

		public string FileName
		{
			get { return file_name; }
		}

		public DeviceType DevType
		{
			get { return device_type; }
		}

		public int CharactersRead
		{
			get { return characters_read; }
		}

		/// <summary>
		/// Blocks of 512 words (4096 characters) read so far, scaled by 8 as a B-line count.
		/// </summary>
		public int BlocksRead
		{
			get { return ((characters_read + 4095) / 4096) << 3; }
		}

		/// <summary>
		/// The V-store address of the stream's buffer.
		/// </summary>
		public int VStoreAddress
		{
			get { return 0x6F0000 | (stream_number << 3); }
		}

		private string next_raw_line()
		{
			if (window != null)
				return window.InputText;
			return reader == null ? null : reader.ReadLine();
		}

		/// <summary>
		/// True for the line that ends a document: ⅞ followed by a letter on cards, *** followed
		/// by one on paper tape.
		/// </summary>
		private bool is_terminator(string text)
		{
			if (device_type == DeviceType.PAPER_TAPE)
				return text.StartsWith("***") && text.Length > 3;
			return text.Length >= 2 && text[0] == '\u215E';
		}

		/// <summary>
		/// The next line. At the end of the text the compiler (for_compiler) gets
		/// EndOfFileException, which a terminator line also gives it; others get
		/// InputEndedException.
		/// </summary>
		public string read_iso_line(bool for_compiler)
		{
			string text = next_raw_line();
			if (text == null || (for_compiler && is_terminator(text)))
			{
				if (for_compiler) throw new EndOfFileException();
				throw new InputEndedException();
			}
			characters_read += text.Length + 1;
			return text;
		}

		/// <summary>
		/// Makes sure the next line is held, asking the card reader window for it if need be.
		/// </summary>
		public void ensure_buffer_available()
		{
			if (line == null && !ended)
				fetch_line();
		}

		private void fetch_line()
		{
			line = next_raw_line();
			position = 0;
			if (line == null || is_terminator(line))
			{
				ended = true;
				line = null;
			}
		}

		/// <summary>
		/// The next character as an Atlas internal code (always positive), or at the end of the
		/// document the terminator: the letter's code negated (Z when the file simply ends).
		/// </summary>
		public int readchar()
		{
			if (!ended && line == null)
				fetch_line();
			if (ended)
				return -AtlasChar.find('Z').IntCode;
			if (position >= line.Length)
			{
				line = null;
				characters_read++;
				Trace.in_character(AtlasChar.NEWLINE, shift);
				return AtlasChar.NEWLINE;
			}
			AtlasChar c = AtlasChar.find(line[position]);
			if (c.Set != ChSet.BOTH && c.Set != shift)
			{
				shift = c.Set;
				return shift == ChSet.OUTER ? AtlasChar.SHIFT_OUTER : AtlasChar.SHIFT_INNER;
			}
			position++;
			characters_read++;
			Trace.in_character(c.IntCode, shift);
			return c.IntCode;
		}

		/// <summary>
		/// Reads up to count characters of the current line into store from the character address
		/// onwards, stopping at the end of the line (which is passed over) or of the document.
		/// Returns the number stored.
		/// </summary>
		public int readcharacters(int count, int address)
		{
			count &= 0x7FFFFF;
			int n = 0;
			while (n < count)
			{
				if (!ended && line == null)
					fetch_line();
				if (ended)
					break;
				int c = readchar();
				if (c == AtlasChar.NEWLINE)
					break;
				BaseForm.store.setChar(address + n, c);
				n++;
			}
			return n;
		}

		public void Close()
		{
			if (reader != null)
				reader.Close();
			reader = null;
			if (window != null && !window.IsDisposed)
				window.Close();
			window = null;
		}
	}
}
