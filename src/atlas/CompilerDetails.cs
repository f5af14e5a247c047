using System.Collections;

namespace atlas
{
	/// <summary>
	/// A compiler held on the supervisor tape: its name, its number, where its blocks lie on the
	/// tape and which store blocks they load into, and its entry address. Compiler 0 is the ABL
	/// compiler built into the emulator.
	/// </summary>
	public class CompilerDetails
	{
		private string text;
		private int compiler_number;
		public int First_tape_block;
		public ArrayList Store_blocks = new ArrayList();
		public int Entry_address;

		public CompilerDetails(string text, int compiler_number)
		{
			this.text = text;
			this.compiler_number = compiler_number;
		}

		public string Text
		{
			get { return text; }
		}

		public int Compiler_Number
		{
			get { return compiler_number; }
		}
	}
}
