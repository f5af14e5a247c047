using System;

namespace atlas
{
	/// <summary>
	/// A label or parameter used where it must be set and is not, or set again where it must not
	/// be. The library and routine numbers may be filled in by the catcher (a negative number means
	/// the current one), so the message is built when it is read.
	/// </summary>
	public class ABL_LabelException : Exception
	{
		public int librarynumber;
		public int routinenumber;
		private int labelnumber;
		private char labeltype;
		private bool undefined;
		private ABL_SourceLine sl;
		private int currentlibrary;

		public ABL_LabelException(int librarynumber, int routinenumber, int labelnumber,
			bool undefined, ABL_SourceLine sl, int currentlibrary)
		{
			this.labeltype = 'A';
			this.librarynumber = librarynumber;
			this.routinenumber = routinenumber;
			this.labelnumber = labelnumber;
			this.undefined = undefined;
			this.sl = sl;
			this.currentlibrary = currentlibrary;
		}

		public ABL_LabelException(char labeltype, int labelnumber, bool undefined, ABL_SourceLine sl, int currentlibrary)
			: this(-1, -1, labelnumber, undefined, sl, currentlibrary)
		{
			this.labeltype = labeltype;
		}

		public override string Message
		{
			get
			{
				string name = labeltype + labelnumber.ToString();
				if (labeltype == 'A' && (routinenumber >= 0 || librarynumber >= 0))
					name += "/" + (routinenumber < 0 ? "" : routinenumber.ToString()) +
						(librarynumber < 0 ? "" : "L" + librarynumber);
				return ABL_CompileTimeError.format("Error", "Label " + name +
					(undefined ? " not set." : " already set."), sl, currentlibrary);
			}
		}
	}
}
