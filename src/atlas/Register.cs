using System.Text;

namespace atlas
{
	/// <summary>
	/// The registers of the machine: the accumulator, the B-lines, the choice of control register,
	/// the instruction counters, and the peripherals (Inputoutput). displayregs and IOreport give
	/// RTF text for the console window.
	/// </summary>
	public class Register
	{
		public Acc Accumulator;
		public B_Lines BRegisters;
		public int controlregisternumber;
		public int instructioninterruptcount;
		public int rawinstructioncount;
		public string error_report;
		public bool B_carry;

		private BaseForm emulator_host;
		private InputOutput inputoutput;
		private bool strict_io_mode;

		public Register(BaseForm emulator_host)
		{
			this.emulator_host = emulator_host;
			inputoutput = new InputOutput(this);
			reset_cpu();
		}

		/// <summary>
		/// Clears the accumulator, the B-lines and the counters, leaving the peripherals as they are.
		/// </summary>
		public void reset_cpu()
		{
			LastUpdated last_updated = emulator_host == null ? null : emulator_host.last_updated;
			Accumulator = new Acc(last_updated);
			BRegisters = new B_Lines(last_updated);
			controlregisternumber = 127;
			instructioninterruptcount = 0;
			rawinstructioncount = 0;
			error_report = null;
			B_carry = false;
		}

		public BaseForm Emulator_host
		{
			get { return emulator_host; }
		}

		public InputOutput Inputoutput
		{
			get { return inputoutput; }
		}

		/// <summary>
		/// When set, a program that uses an input or output stream its job did not define is
		/// stopped; otherwise a card reader window or an output window is opened for it.
		/// </summary>
		public bool Strict_io_mode
		{
			get { return strict_io_mode; }
			set { strict_io_mode = value; }
		}

		public HalfWord B127
		{
			get { return new HalfWord(BRegisters[127]); }
		}

		/// <summary>
		/// The B carry is set when a B arithmetic result does not fit in 24 bits.
		/// </summary>
		public void test_for_b_carry(int ans)
		{
			B_carry = (ans & ~0xFFFFFF) != 0;
			if (emulator_host != null)
				emulator_host.last_updated.bcarry_updated = true;
		}

		private string format(int value, RegisterDisplayMode mode)
		{
			HalfWord h = new HalfWord(value);
			switch (mode)
			{
				case RegisterDisplayMode.OCTAL:
					return h.ToPlainOctalString();
				case RegisterDisplayMode.ADDRESS:
					return Trace.addressformat(value).ToString();
				default:
					return h.decimals();
			}
		}

		/// <summary>
		/// The accumulator and the B-lines, those just changed in red. Only B-lines that are not
		/// zero are shown unless showall is set.
		/// </summary>
		public string displayregs(RegisterDisplayMode mode, bool showall)
		{
			LastUpdated lu = emulator_host == null ? new LastUpdated() : emulator_host.last_updated;
			StringBuilder s = new StringBuilder();
			s.Append(lu.acc_updated ? @"{\cf3 " : "{");
			s.Append("Acc = " + Accumulator.acc.ToString(mode == RegisterDisplayMode.OCTAL) + "}");
			s.Append(Accumulator.accumulator_overflow.Accumulator_overflow_set ? "  {\\cf3 OVERFLOW}" : "");
			s.Append(@"\par ");
			s.Append("Control = B" + controlregisternumber + "   B127 = " + format(BRegisters[127], RegisterDisplayMode.ADDRESS).Trim() +
				"   B126 = " + format(BRegisters[126], RegisterDisplayMode.ADDRESS).Trim() +
				(lu.bcarry_updated ? @"   {\cf3 " : "   {") + "B carry = " + (B_carry ? "1" : "0") + "}");
			int shown = 0;
			for (int n = 1; n <= 128; n++)
			{
				if (n == 126 || n == 127) continue;
				if (!showall && BRegisters[n] == 0) continue;
				if (shown % 4 == 0) s.Append(@"\par ");
				bool changed = false;
				for (int i = 0; i < lu.b_reg_count; i++)
					if (lu.b_reg[i] == n) changed = true;
				s.Append(changed ? @"{\cf3 " : "{");
				s.AppendFormat("B{0,-3}={1,12}", n, format(BRegisters[n], mode).TrimEnd());
				s.Append("}   ");
				shown++;
			}
			return s.ToString();
		}

		/// <summary>
		/// The input streams, output streams and tapes in use, those touched by the last
		/// instruction in blue.
		/// </summary>
		public string IOreport()
		{
			LastUpdated lu = emulator_host == null ? new LastUpdated() : emulator_host.last_updated;
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < inputoutput.inputstream.Length; i++)
			{
				Input input = inputoutput.inputstream[i];
				if (input == null) continue;
				s.Append(@"\par " + (lu.accessed_input_stream == i ? @"{\cf4 " : "{") + "Input " + i + ": " +
					rtf(input.FileName) + " (" + input.DevType + "), " + input.CharactersRead + " characters read" +
					(i == inputoutput.Selected_Input_Stream_Number ? " [selected]" : "") + "}");
			}
			for (int i = 0; i < inputoutput.outputstream.Length; i++)
			{
				Output output = inputoutput.outputstream[i];
				if (output == null) continue;
				s.Append(@"\par " + (lu.accessed_output_stream == i ? @"{\cf4 " : "{") + "Output " + i + ": " +
					rtf(output.FileName) + " (" + output.DevType + "), " + output.Lines + " lines" +
					(i == inputoutput.Selected_Output_Stream_Number ? " [selected]" : "") + "}");
			}
			for (int i = 0; i < inputoutput.oneinchtape.Length; i++)
			{
				OneInchTape tape = inputoutput.oneinchtape[i];
				if (tape == null) continue;
				s.Append(@"\par " + (lu.accessed_one_inch_tape == i ? @"{\cf4 " : "{") + "Tape " + i + ": " +
					rtf(tape.File_Name) + ", block " + tape.CurrentBlock + " of " + tape.Length + "}");
			}
			return s.ToString();
		}

		private static string rtf(string text)
		{
			return text == null ? "" : text.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");
		}
	}
}
