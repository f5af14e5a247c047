using System;

namespace atlas
{
	/// <summary>
	/// A remark on the ABL source that does not count as an error.
	/// </summary>
	public class ABL_CompileTimeWarning : Exception
	{
		public ABL_CompileTimeWarning(string message, ABL_SourceLine sl, int librarynumber)
			: base(ABL_CompileTimeError.format("Warning", message, sl, librarynumber)) { }
	}
}
