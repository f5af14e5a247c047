using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace atlas
{
	/// <summary>
	/// One field of an ABL source line and the scanner state over it: the characters already
	/// used (nextcharindex) and the start of the current operand (firstcharindex). It decodes the
	/// simple elements (numbers, labels, function codes, modifiers) and the directives that
	/// place constants, text and routines; address expressions are decoded by ABL_SourceToken.
	/// </summary>
	public abstract class ABL_BasicSourceToken
	{
		/// <summary>
		/// The file, in the directory of the program being compiled, that holds the libraries
		/// asked for by L directives, each beginning with a line "Ln" and ending "ZL".
		/// </summary>
		public const string LIBRARY_FILE = "ABL_libraries.txt";

		protected string tokenstring;
		protected ABL_lookup parameters;
		protected ABL_SourceLine parentline;
		protected int nextcharindex;
		protected int firstcharindex;
		protected bool novalueyet;
		protected bool prefixminus;
		protected bool processingforwardrefs;

		public ABL_BasicSourceToken(string tokenstring, ABL_lookup parameters, ABL_SourceLine parentline)
		{
			this.tokenstring = tokenstring;
			this.parameters = parameters;
			this.parentline = parentline;
			nextcharindex = 0;
			firstcharindex = 0;
			novalueyet = false;
			prefixminus = false;
			processingforwardrefs = false;
		}

		public abstract int decode_address();

		/* ------ Properties */

		public char NextChar
		{
			get { return exausted() ? '\0' : tokenstring[nextcharindex]; }
		}

		public string Remains
		{
			get { return exausted() ? "" : tokenstring.Substring(nextcharindex); }
		}

		public int Nextcharindex
		{
			get { return nextcharindex; }
			set { nextcharindex = value; }
		}

		public bool NoValueYet
		{
			get { return novalueyet; }
			set { novalueyet = value; }
		}

		public ABL_SourceLine ParentLine
		{
			get { return parentline; }
			set { parentline = value; }
		}

		public string TokenString
		{
			get { return tokenstring; }
		}

		public void NextCharIndexPlusPlus()
		{
			nextcharindex++;
		}

		public bool exausted()
		{
			return nextcharindex >= tokenstring.Length;
		}

		protected ABL_CompileTimeError error(string message)
		{
			return new ABL_CompileTimeError(message, parentline, parameters.CurrentLibrary.Id);
		}

		/// <summary>
		/// Puts the token back to its start for another decoding in the forward reference pass,
		/// where every label it names must by now be set.
		/// </summary>
		public void reset()
		{
			nextcharindex = 0;
			firstcharindex = 0;
			novalueyet = false;
			prefixminus = false;
			processingforwardrefs = true;
		}

		/* ------ Elements */

		/// <summary>
		/// Decimal digits from the current character. With none there, 0 is returned, or if
		/// mustexist is set it is an error.
		/// </summary>
		public int decode_decimal(bool mustexist)
		{
			int start = nextcharindex;
			int value = 0;
			while (!exausted() && NextChar >= '0' && NextChar <= '9')
			{
				value = value * 10 + (tokenstring[nextcharindex++] - '0');
				if (value > 16777215)
					throw error("Decimal number too large.");
			}
			if (nextcharindex == start && mustexist)
				throw error("Decimal number expected.");
			return value;
		}

		/// <summary>
		/// Up to maxdigits octal digits. Left justified, a shorter number is filled with zeros on
		/// the right, so J17 is 17000000 octal.
		/// </summary>
		public int decodeoctal(int maxdigits, bool leftjustify)
		{
			int value = 0;
			int digits = 0;
			while (!exausted() && NextChar >= '0' && NextChar <= '7' && digits < maxdigits)
			{
				value = (value << 3) + (tokenstring[nextcharindex++] - '0');
				digits++;
			}
			if (digits == 0)
				throw error("Octal number expected.");
			if (!exausted() && NextChar >= '0' && NextChar <= '9')
				throw error(NextChar >= '8' ? "Invalid octal digit." : "Too many octal digits.");
			if (leftjustify)
				value <<= 3 * (maxdigits - digits);
			return value;
		}

		/// <summary>
		/// An optional '.' and one octal digit, the character within a word; 0 when absent.
		/// </summary>
		public int optionaloctalfraction()
		{
			if (exausted() || NextChar != '.')
				return 0;
			nextcharindex++;
			if (exausted() || NextChar < '0' || NextChar > '7')
				return 0;
			return tokenstring[nextcharindex++] - '0';
		}

		/// <summary>
		/// A label "n)" at the current character: the label An of the current routine. Returns
		/// null when there is none.
		/// </summary>
		public ABL_labelobj decode_label()
		{
			int i = nextcharindex;
			while (i < tokenstring.Length && tokenstring[i] >= '0' && tokenstring[i] <= '9')
				i++;
			if (i == nextcharindex || i >= tokenstring.Length || tokenstring[i] != ')')
				return null;
			int number = decode_decimal(true);
			nextcharindex++;
			firstcharindex = nextcharindex;
			ABL_labelobj label = parameters.Get(-1, -1, number);
			if (label == null)
				label = parameters.Add(-1, -1, number);
			return label;
		}

		/// <summary>
		/// Gives the labels declared ahead of the item now being placed the current value of '*'.
		/// </summary>
		public void addnewlabels(ArrayList declaredlabels)
		{
			foreach (ABL_labelobj label in declaredlabels)
				label.Location = new HalfWord(parameters.Star.Location.Integer);
			declaredlabels.Clear();
		}

		/// <summary>
		/// The function field of an instruction: up to four octal digits, at most 1777.
		/// </summary>
		public int decode_function_code()
		{
			string field = Remains;
			int value = 0;
			if (field.Length == 0 || field.Length > 4)
				throw error("Illegal function '" + field + "'.");
			foreach (char c in field)
			{
				if (c < '0' || c > '7')
					throw error("Illegal function '" + field + "'.");
				value = (value << 3) + (c - '0');
			}
			if (value > 1023)
				throw error("Illegal function '" + field + "'.");
			nextcharindex = tokenstring.Length;
			return value;
		}

		/// <summary>
		/// A Ba or Bm field: an address expression giving a whole B-line number, 0 to 127. One
		/// that names a label not yet set gives 0 for now, with NoValueYet set.
		/// </summary>
		public int decode_modifier(string which)
		{
			int value = decode_address();
			if (!exausted())
				throw error("'" + Remains + "' not understood in " + which + ".");
			if (novalueyet)
				return 0;
			if ((value & 7) != 0)
				throw error(which + " may not have an octal fraction.");
			if (value > 0x3F8)
				throw error(which + " too big.");
			return value >> 3;
		}

		/* ------ Directives */

		/// <summary>
		/// One constant of an H (half word), F (floating point) or S (character) line, or a
		/// directive letter changing the kind. Returns the kind, which carries on to the next
		/// constant of the line.
		/// </summary>
		public ABL_SourceMode processconstantsline(ArrayList declaredlabels, ABL_SourceMode mode)
		{
			switch (NextChar)
			{
				case 'H':
				case 'h':
					mode = ABL_SourceMode.HALFWORD;
					nextcharindex++;
					break;
				case 'F':
				case 'f':
					mode = ABL_SourceMode.FLOATINGPOINT;
					nextcharindex++;
					break;
				case 'S':
				case 's':
					mode = ABL_SourceMode.CHARACTER;
					nextcharindex++;
					break;
			}
			if (exausted())
				return mode;
			HalfWord star = parameters.Star.Location;
			switch (mode)
			{
				case ABL_SourceMode.HALFWORD:
					star.Integer = (star.Integer + 3) & 0xFFFFFC;
					addnewlabels(declaredlabels);
					novalueyet = false;
					int value = decode_address();
					if (!exausted())
						throw error("'" + Remains + "' not understood.");
					if (novalueyet)
						parameters.addfwdref((ABL_SourceToken)this, ABL_FwdRefType.HALFWORD, parentline.LineNumber, star.Integer, parentline);
					BaseForm.store.CompilerSetHalfWord(star.Integer, new HalfWord(value));
					star.Integer += 4;
					break;
				case ABL_SourceMode.FLOATINGPOINT:
					star.Integer = (star.Integer + 7) & 0xFFFFF8;
					addnewlabels(declaredlabels);
					double number;
					if (!double.TryParse(Remains, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						throw error("'" + Remains + "' is not a floating point number.");
					Word w = new Word(number);
					BaseForm.store.CompilerSetHalfWord(star.Integer, w.half_word[0]);
					BaseForm.store.CompilerSetHalfWord(star.Integer + 4, w.half_word[1]);
					star.Integer += 8;
					nextcharindex = tokenstring.Length;
					break;
				case ABL_SourceMode.CHARACTER:
					addnewlabels(declaredlabels);
					novalueyet = false;
					int code = decode_address();
					if (!exausted())
						throw error("'" + Remains + "' not understood.");
					if (novalueyet)
						parameters.addfwdref((ABL_SourceToken)this, ABL_FwdRefType.CHARACTER, parentline.LineNumber, star.Integer, parentline);
					BaseForm.store.CompilerSetChar(star.Integer, (code >> 3) & 0x3f);
					star.Integer += 1;
					break;
			}
			return mode;
		}

		/// <summary>
		/// C directive: the rest of the line after the C (and one space) is placed in store as
		/// characters from '*', with shift characters where the set changes.
		/// </summary>
		public void processtextstringdirective(ArrayList declaredlabels)
		{
			string raw = parentline.Currentline;
			int i = 0;
			while (true)
			{
				while (i < raw.Length && ", \t".IndexOf(raw[i]) >= 0) i++;
				int j = i;
				while (j < raw.Length && raw[j] >= '0' && raw[j] <= '9') j++;
				if (j > i && j < raw.Length && raw[j] == ')')
					i = j + 1;
				else
					break;
			}
			i++;                                         // past the C
			if (i < raw.Length && raw[i] == ' ') i++;
			string text = i < raw.Length ? raw.Substring(i).TrimEnd() : "";
			addnewlabels(declaredlabels);
			HalfWord star = parameters.Star.Location;
			ChSet shift = ChSet.INNER;
			foreach (char ch in text)
			{
				AtlasChar c = AtlasChar.find(ch);
				if (c.Set != ChSet.BOTH && c.Set != shift)
				{
					shift = c.Set;
					BaseForm.store.CompilerSetChar(star.Integer++, shift == ChSet.OUTER ? AtlasChar.SHIFT_OUTER : AtlasChar.SHIFT_INNER);
				}
				BaseForm.store.CompilerSetChar(star.Integer++, c.IntCode);
			}
			nextcharindex = tokenstring.Length;
		}

		/// <summary>
		/// R directive: Rn makes routine n of the current library current and returns null; RLn
		/// returns library n, whose text follows in the source (a private library).
		/// </summary>
		public ABL_libraryobj processroutinedirective()
		{
			nextcharindex++;
			if (NextChar == 'L' || NextChar == 'l')
			{
				nextcharindex++;
				int librarynumber = decode_decimal(true);
				ABL_libraryobj library = parameters.Libraries[librarynumber];
				if (library == null)
					library = parameters.Libraries.Add(librarynumber);
				return library;
			}
			int routinenumber = decode_decimal(true);
			ABL_routineobj routine = parameters.CurrentLibrary.Routine[routinenumber];
			if (routine == null)
				routine = parameters.CurrentLibrary.Routine.Add(routinenumber);
			parameters.CurrentRoutine = routine;
			return null;
		}

		/// <summary>
		/// L directive: Ln asks for library n, which is compiled at the E directive.
		/// </summary>
		public int processlibrarydirective(string basedirectory, RichTextBox errorreport)
		{
			nextcharindex++;
			int librarynumber = decode_decimal(true);
			if (librarynumber == 0)
				throw error("Library L0 is the program itself.");
			if (parameters.Libraries[librarynumber] == null)
				parameters.Libraries.Add(librarynumber);
			return 0;
		}

		/// <summary>
		/// Compiles each library asked for and not yet compiled: a private one from its own text,
		/// the others from LIBRARY_FILE in the base directory. Returns the number of errors.
		/// </summary>
		public int processoutstndinglibrarydirectives(string basedirectory, RichTextBox errorreport)
		{
			int errorcount = 0;
			ABL_libraryobj savedlibrary = parameters.CurrentLibrary;
			ABL_routineobj savedroutine = parameters.CurrentRoutine;
			foreach (ABL_libraryobj library in parameters.Libraries.ToArray())
			{
				if (library.Id == 0 || library.HaveCompiled)
					continue;
				library.HaveCompiled = true;
				ABL_SourceText text = library.Contents;
				if (text == null)
				{
					string file = basedirectory == null ? LIBRARY_FILE : Path.Combine(basedirectory, LIBRARY_FILE);
					if (!File.Exists(file))
					{
						errorreport.Text += "Library L" + library.Id + " not found: there is no " + file + ".\r\n";
						errorcount++;
						continue;
					}
					text = new ABL_SourceText(new Input(file, null, 0));
				}
				parameters.setlibrary(library.Id);
				try
				{
					errorcount += new ABL_Compile(text, errorreport, parameters, basedirectory, library.Id).compiler();
				}
				catch (ABL_CompileTimeError e)
				{
					errorcount++;
					errorreport.Text += e.Message;
				}
				catch (InvalidProgramException)
				{
					errorcount++;
				}
			}
			parameters.CurrentLibrary = savedlibrary;
			parameters.CurrentRoutine = savedroutine;
			return errorcount;
		}
	}
}
