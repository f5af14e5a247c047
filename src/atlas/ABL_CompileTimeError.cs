using System;

namespace atlas
{
	/// <summary>
	/// An error in the ABL source. The message names the line it was found in, and ends with a
	/// new line so that messages can be appended to the compiler report one after another.
	/// </summary>
	public class ABL_CompileTimeError : Exception
	{
		public ABL_CompileTimeError(string message, ABL_SourceLine sl, int librarynumber)
			: base(ABL_CompileTimeError.format("Error", message, sl, librarynumber)) { }

		internal static string format(string kind, string message, ABL_SourceLine sl, int librarynumber)
		{
			if (sl == null)
				return kind + ": " + message + (message.EndsWith("\n") ? "" : "\r\n");
			return kind + " in line " + sl.LineNumber + (librarynumber != 0 ? " of library L" + librarynumber : "") +
				" '" + (sl.Currentline == null ? "" : sl.Currentline.Trim()) + "'.  " + message + "\r\n";
		}
	}
}
