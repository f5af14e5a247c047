using System.Text;

namespace atlas
{
	/// <summary>
	/// The Atlas internal character code: 64 six-bit codes, each with a character in the inner
	/// set and one in the outer set (the same tables as Trace.in_character). Code 1 is space and
	/// code 2 tab in both sets; 4 shifts to the outer set and 5 back to the inner one. A new line
	/// read from an input stream is reported as 64, which is not a six-bit code.
	/// </summary>
	public class AtlasChar
	{
		public const int SPACE = 1;
		public const int TAB = 2;
		public const int SHIFT_OUTER = 4;
		public const int SHIFT_INNER = 5;
		public const int NEWLINE = 64;

		private const string inner = "        (),π?&*/0123456789<>=+-.\'ABCDEFGHIJKLMNOPQRSTUVWXYZ     ";
		private const string outer = "   £           :ϕ[]→≥≠_|²≈αβ½    abcdefghijklmnopqrstuvwxyz     ";

		private int intcode;
		private ChSet set;

		private AtlasChar(int intcode, ChSet set)
		{
			this.intcode = intcode;
			this.set = set;
		}

		/// <summary>
		/// The six-bit code.
		/// </summary>
		public int IntCode
		{
			get { return intcode; }
		}

		/// <summary>
		/// The set the character belongs to; BOTH for space and tab.
		/// </summary>
		public ChSet Set
		{
			get { return set; }
		}

		/// <summary>
		/// The code of a host character. Characters Atlas lacks are read as '?'.
		/// </summary>
		public static AtlasChar find(char c)
		{
			if (c == ' ') return new AtlasChar(SPACE, ChSet.BOTH);
			if (c == '\t') return new AtlasChar(TAB, ChSet.BOTH);
			int i = inner.IndexOf(c);
			if (i >= 8 && i < 59) return new AtlasChar(i, ChSet.INNER);
			i = outer.IndexOf(c);
			if (i >= 3 && i < 59) return new AtlasChar(i, ChSet.OUTER);
			if (c == '\u215E') return new AtlasChar(23, ChSet.OUTER);		// ⅞ shown as |
			return new AtlasChar(inner.IndexOf('?'), ChSet.INNER);
		}

		/// <summary>
		/// The host character for a code in the given set.
		/// </summary>
		public static char tochar(int code, ChSet set)
		{
			code &= 63;
			return set == ChSet.OUTER ? outer[code] : inner[code];
		}

		/// <summary>
		/// The four characters of a half word, read in the given set.
		/// </summary>
		public static string translate(HalfWord h, ChSet set)
		{
			StringBuilder s = new StringBuilder(4);
			for (int i = 0; i < 4; i++)
				s.Append(tochar(h.Integer >> (18 - i * 6), set));
			return s.ToString();
		}
	}
}
