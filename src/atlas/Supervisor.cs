using System;
using System.Collections;
using System.IO;

namespace atlas
{
	/// <summary>
	/// The part of the supervisor the extracodes 1141-1147 reach: the compilers kept on the
	/// supervisor tape (channel 127). Their list is kept beside the tape, in a file of the same
	/// name ending ".compilers", one line per compiler: number, name, first tape block, entry
	/// address, then the store block numbers.
	/// </summary>
	public class Supervisor
	{
		private Register reg;
		private ArrayList compilers;
		private int continue_address;

		public Supervisor(Register reg)
		{
			this.reg = reg;
			read_compiler_list();
		}

		public ArrayList Compilers
		{
			get { return compilers; }
		}

		/// <summary>
		/// Where a compiler goes on to once it has finished (extracode 1144).
		/// </summary>
		public int Continue_address
		{
			get { return continue_address; }
		}

		private OneInchTape supervisor_tape
		{
			get { return reg.Inputoutput.getoneinchtape(127, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE); }
		}

		private string list_file_name()
		{
			OneInchTape tape = reg.Inputoutput.oneinchtape[127];
			return tape == null ? null : tape.File_Name + ".compilers";
		}

		/// <summary>
		/// Reads the list of compilers of the supervisor tape now mounted.
		/// </summary>
		public void read_compiler_list()
		{
			compilers = new ArrayList();
			compilers.Add(new CompilerDetails("ABL", 0));
			string file = list_file_name();
			if (file == null || !File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] f = line.Split('\t');
				if (f.Length < 4) continue;
				CompilerDetails cd = new CompilerDetails(f[1], Convert.ToInt32(f[0]));
				cd.First_tape_block = Convert.ToInt32(f[2]);
				cd.Entry_address = Convert.ToInt32(f[3]);
				for (int i = 4; i < f.Length; i++)
					cd.Store_blocks.Add(Convert.ToInt32(f[i]));
				compilers.Add(cd);
			}
		}

		private void write_compiler_list()
		{
			string file = list_file_name();
			ArrayList lines = new ArrayList();
			foreach (CompilerDetails cd in compilers)
			{
				if (cd.Compiler_Number == 0) continue;
				string line = cd.Compiler_Number + "\t" + cd.Text + "\t" + cd.First_tape_block + "\t" + cd.Entry_address;
				foreach (int b in cd.Store_blocks)
					line += "\t" + b;
				lines.Add(line);
			}
			File.WriteAllLines(file, (string[])lines.ToArray(typeof(string)));
		}

		private CompilerDetails find(string name)
		{
			foreach (CompilerDetails cd in compilers)
				if (string.Compare(cd.Text, name, true) == 0)
					return cd;
			return null;
		}

		/// <summary>
		/// Extracode 1141: the program now in store becomes a compiler on the supervisor tape,
		/// named by the text at the address and entered at the address held in B[ba]. Its user
		/// blocks are written after those already on the tape.
		/// </summary>
		public void define_compiler(int ba, int store_address)
		{
			string name = OneInchTape.read_title(store_address);
			OneInchTape tape = supervisor_tape;
			CompilerDetails old = find(name);
			if (old != null)
				compilers.Remove(old);
			int number = 1;
			foreach (CompilerDetails cd in compilers)
				number = Math.Max(number, cd.Compiler_Number + 1);
			CompilerDetails details = new CompilerDetails(name, number);
			details.Entry_address = reg.BRegisters[ba];
			details.First_tape_block = tape.Length + 1;
			tape.seek_block(details.First_tape_block);
			foreach (Block b in BaseForm.store.Store_Blocks.ToArray())
			{
				if ((b.BlockNumber & 0x800) != 0) continue;
				details.Store_blocks.Add(b.BlockNumber);
				tape.write_block(b.BlockNumber << 12);
			}
			compilers.Add(details);
			write_compiler_list();
		}

		public void define_compiler_to_continue(int address)
		{
			continue_address = address;
		}

		/// <summary>
		/// Extracode 1143: puts the number of blocks on the supervisor tape in the half word at
		/// the address.
		/// </summary>
		public void reserve_supervisor_tape(int address)
		{
			BaseForm.store.setHalfWord(address, supervisor_tape.Length << 3);
		}

		/// <summary>
		/// Extracode 1147: the compiler named by the text at the address.
		/// </summary>
		public CompilerDetails call_compiler(int address, int ba)
		{
			string name = OneInchTape.read_title(address);
			CompilerDetails cd = find(name);
			if (cd == null)
				throw new AtlasRunTimeException("COMPILER '" + name + "' NOT ON SUPERVISOR TAPE.", 126);
			return cd;
		}

		/// <summary>
		/// Reads a compiler's blocks from the supervisor tape back into store; returns its entry.
		/// </summary>
		public HalfWord load_compiler_into_store(CompilerDetails cd)
		{
			OneInchTape tape = supervisor_tape;
			tape.seek_block(cd.First_tape_block);
			foreach (int b in cd.Store_blocks)
				tape.read_block(b << 12);
			return new HalfWord(cd.Entry_address);
		}
	}
}
