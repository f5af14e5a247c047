using System.IO;

namespace atlas
{
	/// <summary>
	/// The peripherals reached through reg.Inputoutput: one-inch tapes and discs on channels 0 to
	/// 128 (127 holds the supervisor), and 64 input and 64 output streams with the ones the
	/// extracodes 1050 and 1060 select.
	/// </summary>
	public class InputOutput
	{
		public OneInchTape[] oneinchtape = new OneInchTape[129];
		public Input[] inputstream = new Input[64];
		public Output[] outputstream = new Output[64];

		private Register reg;
		private int selected_input_stream_number;
		private int selected_output_stream_number;
		private OneInchTape selected_vlength_atlas_tape;

		public InputOutput(Register reg)
		{
			this.reg = reg;
		}

		public int Selected_Input_Stream_Number
		{
			get { return selected_input_stream_number; }
			set { selected_input_stream_number = value; }
		}

		public int Selected_Output_Stream_Number
		{
			get { return selected_output_stream_number; }
			set { selected_output_stream_number = value; }
		}

		/// <summary>
		/// The selected input stream. One the job never defined is an error in strict mode;
		/// otherwise a card reader window is opened for it.
		/// </summary>
		public Input SelectedInput
		{
			get
			{
				int n = selected_input_stream_number;
				if (inputstream[n] == null)
				{
					if (reg.Strict_io_mode)
						throw new AtlasRunTimeException("INPUT NOT DEFINED on stream " + n + ".", 97);
					inputstream[n] = new Input(n, reg, DeviceType.WINDOW, false);
				}
				return inputstream[n];
			}
		}

		/// <summary>
		/// The selected output stream. One the job never defined is an error in strict mode;
		/// otherwise it is defined as a line printer shown in a window.
		/// </summary>
		public Output SelectedOutput
		{
			get
			{
				int n = selected_output_stream_number;
				if (outputstream[n] == null)
				{
					if (reg.Strict_io_mode)
						throw new AtlasRunTimeException("OUTPUT NOT DEFINED on stream " + n + ".", 98);
					defineoutput(n, 0, 0);
				}
				return outputstream[n];
			}
		}

		public OneInchTape Selected_Vlength_Atlas_Tape
		{
			get { return selected_vlength_atlas_tape; }
			set { selected_vlength_atlas_tape = value; }
		}

		/// <summary>
		/// Extracode 1072: device 0 is the line printer, 1 the card punch, 2 the paper tape punch
		/// and 3 discards its output. A stream already defined is ended first.
		/// </summary>
		public void defineoutput(int stream, int device, int copies)
		{
			DeviceType type;
			switch (device)
			{
				case 1: type = DeviceType.CARDS; break;
				case 2: type = DeviceType.PAPER_TAPE; break;
				case 3: type = DeviceType.BLACK_HOLE; break;
				default: type = DeviceType.LINE_PRINTER; break;
			}
			if (outputstream[stream] != null)
				outputstream[stream].Close();
			outputstream[stream] = new Output(stream, reg, type);
		}

		/// <summary>
		/// Extracodes 1063 (keep = true: the document is ended and the stream stays defined, so
		/// further output starts a new document) and 1071 (the stream is ended and undefined).
		/// </summary>
		public void breakoutput(int stream, bool keep)
		{
			Output output = outputstream[stream];
			if (output == null)
				throw new AtlasRunTimeException("OUTPUT NOT DEFINED on stream " + stream + ".", 98);
			output.Close();
			outputstream[stream] = keep ? new Output(stream, reg, output.DevType) : null;
		}

		/// <summary>
		/// Extracode 1070: the output so far on a stream becomes the text of an input stream.
		/// </summary>
		public void renameoutputasinput(int output_stream, int input_stream)
		{
			Output output = outputstream[output_stream];
			if (output == null)
				throw new AtlasRunTimeException("OUTPUT NOT DEFINED on stream " + output_stream + ".", 98);
			output.Close();
			outputstream[output_stream] = null;
			if (inputstream[input_stream] != null)
				inputstream[input_stream].Close();
			inputstream[input_stream] = new Input(output.FileName,
				output.DevType == DeviceType.PAPER_TAPE ? DeviceType.PAPER_TAPE : DeviceType.CARDS, reg, input_stream);
		}

		public void updateoutputwindows()
		{
			foreach (Output output in outputstream)
				if (output != null)
					output.updatewindow();
		}

		/// <summary>
		/// The tape or disc on a channel; a channel with nothing on it is a fault.
		/// </summary>
		public OneInchTape getoneinchtape(int channel, OpeningMode mode)
		{
			if (channel < 0 || channel >= oneinchtape.Length || oneinchtape[channel] == null)
				throw new TapeNotDefinedException(channel);
			return oneinchtape[channel];
		}

		public int Tape_count
		{
			get
			{
				int count = 0;
				foreach (OneInchTape tape in oneinchtape)
					if (tape != null) count++;
				return count;
			}
		}

		private void mount(int channel, string file_name)
		{
			if (oneinchtape[channel] != null)
				oneinchtape[channel].Close();
			oneinchtape[channel] = new OneInchTape(channel, file_name, MagneticFileType.ONE_INCH, OneInchTape.TAPE_SIZE, reg);
		}

		/// <summary>
		/// Extracodes 1010 and 1012: mounts the tape whose title is held in store at the address.
		/// </summary>
		public void mount_lettered_tape(int channel, int address)
		{
			string title = OneInchTape.read_title(address);
			string file_name = "io/tape/" + title + ".atlastape";
			if (!File.Exists(file_name))
				throw new AtlasRunTimeException("TAPE '" + title + "' NOT AVAILABLE.", 114);
			mount(channel, file_name);
		}

		/// <summary>
		/// Extracodes 1011 and 1013: mounts a new, empty tape.
		/// </summary>
		public void mount_free_tape(int channel)
		{
			string file_name = "io/tape/free" + channel + ".atlastape";
			File.WriteAllBytes(file_name, new byte[0]);
			mount(channel, file_name);
		}

		/// <summary>
		/// Extracode 1007: replaces the tape on a channel by reel n of the same file.
		/// </summary>
		public void mount_next_reel_of_file(int channel, int reel)
		{
			OneInchTape tape = getoneinchtape(channel, OpeningMode.ONE_INCH_MAGNETIC_TAPE);
			string name = tape.File_Name;
			int dot = name.LastIndexOf('.');
			string file_name = name.Substring(0, dot) + "_reel" + reel + name.Substring(dot);
			if (!File.Exists(file_name))
				File.WriteAllBytes(file_name, new byte[0]);
			mount(channel, file_name);
		}

		/// <summary>
		/// Extracode 1017: takes the tape off its channel; a free tape that is not kept is deleted.
		/// </summary>
		public void free_tape(int channel, bool keep)
		{
			OneInchTape tape = getoneinchtape(channel, OpeningMode.ONE_INCH_MAGNETIC_TAPE);
			tape.Close();
			oneinchtape[channel] = null;
			if (selected_vlength_atlas_tape == tape)
				selected_vlength_atlas_tape = null;
			if (!keep && tape.File_Name.Contains("/free"))
				File.Delete(tape.File_Name);
		}
	}
}
