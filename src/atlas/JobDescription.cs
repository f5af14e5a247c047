using System;
using System.Collections;
using System.Collections.Generic;

namespace atlas
{
	/// <summary>
	/// A job description read from a spooled input document. A document whose first line is JOB
	/// describes a job: its second line is the title, and each later line up to COMPILER (or the
	/// end) is one of
	///   INPUT n title          the input document read on stream n
	///   OUTPUT n LINEPRINTER | CARDS | PAPER_TAPE_7 | PAPER_TAPE_5 [k LINES]
	///   TAPE n title           a one-inch tape mounted on channel n
	///   COMPUTING n SECONDS | MINUTES | HOURS      STORE n BLOCKS
	///   COMPILER ABL           the program follows, up to the end of the document.
	/// A document whose first line is DATA is an input document; its second line is its title.
	/// Jobs without errors are queued; a job is ready once every input document it names has
	/// been read.
	/// </summary>
	public class JobDescription
	{
		private BaseForm baseform;
		private Input input;
		private JDPhase phase;
		private bool strict_io_mode;
		private JDAnalysisResult jd_status;
		private int error_count;
		private string title = "";
		private string document_file;
		private Dictionary<int, string> input_documents = new Dictionary<int, string>();
		private Dictionary<int, int> output_devices = new Dictionary<int, int>();
		private Dictionary<int, string> tapes = new Dictionary<int, string>();
		private int computing_seconds = 0;
		private int store_blocks = 0;
		private string compiler = null;

		public JobDescription(BaseForm baseform, Input input, JDPhase phase, bool strict_io_mode)
		{
			this.baseform = baseform;
			this.input = input;
			this.phase = phase;
			this.strict_io_mode = strict_io_mode;
			document_file = input.FileName;
			jd_status = JDAnalysisResult.UNSET;
			analyse();
			if (phase == JDPhase.INITIAL_INPUT && error_count == 0)
				baseform.Jobs_in_queue.Add(this);
			foreach (JobDescription jd in baseform.Jobs_in_queue)
				jd.update_status();
		}

		public JDAnalysisResult Jd_Status
		{
			get { return jd_status; }
		}

		public int Error_Count
		{
			get { return error_count; }
		}

		public string Title
		{
			get { return title; }
		}

		public string Document_File
		{
			get { return document_file; }
		}

		public string Compiler
		{
			get { return compiler; }
		}

		public Dictionary<int, string> Input_Documents
		{
			get { return input_documents; }
		}

		public Dictionary<int, int> Output_Devices
		{
			get { return output_devices; }
		}

		public Dictionary<int, string> Tapes
		{
			get { return tapes; }
		}

		/// <summary>
		/// The computing time allowed, in the executor's units of 2048 instructions (about 2 ms).
		/// </summary>
		public int Time_Limit
		{
			get { return computing_seconds == 0 ? 0 : computing_seconds * 500; }
		}

		public int Store_Blocks
		{
			get { return store_blocks; }
		}

		private void error(string message)
		{
			error_count++;
			baseform.report("Job description error in " + document_file + ": " + message);
		}

		private void analyse()
		{
			string first;
			try
			{
				first = input.read_iso_line(false).Trim().ToUpperInvariant();
				title = input.read_iso_line(false).Trim();
			}
			catch (InputEndedException)
			{
				error("document too short.");
				jd_status = JDAnalysisResult.ERROR;
				return;
			}
			if (first == "DATA")
			{
				jd_status = JDAnalysisResult.INPUT_DOCUMENT;
				return;
			}
			if (first != "JOB")
			{
				error("the first line must be JOB or DATA.");
				jd_status = JDAnalysisResult.ERROR;
				return;
			}
			try
			{
				while (compiler == null)
					analyse_line(input.read_iso_line(false));
			}
			catch (InputEndedException) { }
			jd_status = error_count == 0 ? JDAnalysisResult.JOB_WAITING_FOR_INPUT : JDAnalysisResult.ERROR;
		}

		private JDSymbol symbol(string word)
		{
			try
			{
				return (JDSymbol)Enum.Parse(typeof(JDSymbol), word.ToUpperInvariant());
			}
			catch (ArgumentException)
			{
				return JDSymbol.UNKNOWN;
			}
		}

		private int number(string[] f, int i)
		{
			int n;
			if (i < f.Length && int.TryParse(f[i], out n))
				return n;
			error("number expected in '" + string.Join(" ", f) + "'.");
			return 0;
		}

		private void analyse_line(string line)
		{
			string[] f = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (f.Length == 0) return;
			switch (symbol(f[0]))
			{
				case JDSymbol.INPUT:
					input_documents[number(f, 1)] = string.Join(" ", f, 2, f.Length - 2);
					break;
				case JDSymbol.OUTPUT:
					int stream = number(f, 1);
					JDSymbol device = f.Length > 2 ? symbol(f[2]) : JDSymbol.LINEPRINTER;
					switch (device)
					{
						case JDSymbol.LINEPRINTER: output_devices[stream] = 0; break;
						case JDSymbol.CARDS: output_devices[stream] = 1; break;
						case JDSymbol.PAPER_TAPE_7:
						case JDSymbol.PAPER_TAPE_5: output_devices[stream] = 2; break;
						default: error("unknown output device '" + f[2] + "'."); break;
					}
					break;
				case JDSymbol.TAPE:
					tapes[number(f, 1)] = string.Join(" ", f, 2, f.Length - 2);
					break;
				case JDSymbol.COMPUTING:
				case JDSymbol.EXECUTION:
					int n = number(f, 1);
					JDSymbol unit = f.Length > 2 ? symbol(f[2]) : JDSymbol.SECONDS;
					computing_seconds = unit == JDSymbol.HOURS ? n * 3600 : unit == JDSymbol.MINUTES ? n * 60 : n;
					break;
				case JDSymbol.STORE:
					store_blocks = number(f, 1);
					break;
				case JDSymbol.COMPILER:
					compiler = f.Length > 1 ? f[1] : "ABL";
					break;
				default:
					error("'" + line.Trim() + "' not understood.");
					break;
			}
		}

		/// <summary>
		/// The spooled document holding an input document of the given title, or null.
		/// </summary>
		public string find_document(string document_title)
		{
			foreach (JobDescription jd in baseform.Jobs_in_queue)
				if (jd.jd_status == JDAnalysisResult.INPUT_DOCUMENT && jd.title == document_title)
					return jd.document_file;
			return null;
		}

		private void update_status()
		{
			if (jd_status != JDAnalysisResult.JOB_WAITING_FOR_INPUT && jd_status != JDAnalysisResult.JOB_READY_TO_RUN)
				return;
			foreach (string document in input_documents.Values)
				if (find_document(document) == null)
				{
					jd_status = JDAnalysisResult.JOB_WAITING_FOR_INPUT;
					return;
				}
			jd_status = JDAnalysisResult.JOB_READY_TO_RUN;
		}

		/// <summary>
		/// The source of the job's program: the job's own document, positioned after COMPILER.
		/// </summary>
		public Input Program_Input
		{
			get { return input; }
		}

		/// <summary>
		/// Extracode 1022 has moved a tape from one channel to another.
		/// </summary>
		public void renumber_one_inch_tape(int from, int to)
		{
			string tape_title;
			if (tapes.TryGetValue(from, out tape_title))
			{
				tapes.Remove(from);
				tapes[to] = tape_title;
			}
		}

		/// <summary>
		/// Extracode 1140: puts the job's title (ba = 0) or the title of the input document on
		/// stream ba in store as characters from the address. Returns true when a breakpoint was
		/// written over.
		/// </summary>
		public bool read_jd_data(int ba, int address)
		{
			string text = ba == 0 ? title : (input_documents.ContainsKey(ba) ? input_documents[ba] : "");
			bool breakpoint = false;
			int i = 0;
			ChSet shift = ChSet.INNER;
			foreach (char ch in text)
			{
				AtlasChar c = AtlasChar.find(ch);
				if (c.Set != ChSet.BOTH && c.Set != shift)
				{
					shift = c.Set;
					BaseForm.store.setChar(address + i++, shift == ChSet.OUTER ? AtlasChar.SHIFT_OUTER : AtlasChar.SHIFT_INNER);
				}
				BaseForm.store.setChar(address + i++, c.IntCode);
			}
			breakpoint |= BaseForm.store.isbreakpoint(address);
			BaseForm.store.setChar(address + i, AtlasChar.SPACE);
			return breakpoint;
		}
	}
}
