namespace atlas
{
	//--------------------------------------------------------------
	// ABL_forwardref --- A use of a label not known yet, to be filled in at the end.
	//

	public class ABL_forwardref
	{
		private ABL_SourceToken token;
		private HalfWord location;
		private ABL_FwdRefType type;
		private int linenumber;
		private ABL_libraryobj preservedcurrentlibrary;
		private ABL_routineobj preservedcurrentroutine;
		private ABL_SourceLine sl;

		public ABL_forwardref(ABL_SourceToken token, HalfWord location, ABL_FwdRefType type, int linenumber,
			ABL_libraryobj preservedcurrentlibrary, ABL_routineobj preservedcurrentroutine, ABL_SourceLine sl)
		{
			this.token = token;
			this.location = location;
			this.type = type;
			this.linenumber = linenumber;
			this.preservedcurrentlibrary = preservedcurrentlibrary;
			this.preservedcurrentroutine = preservedcurrentroutine;
			this.sl = sl;
		}

		public ABL_SourceToken Token
		{
			get { return token; }
		}

		public HalfWord Location
		{
			get { return location; }
		}

		public ABL_FwdRefType Type
		{
			get { return type; }
		}

		public int LineNumber
		{
			get { return linenumber; }
		}

		public ABL_SourceLine Sl
		{
			get { return sl; }
		}

		public ABL_libraryobj PreservedCurrentLibrary
		{
			get { return preservedcurrentlibrary; }
		}

		public ABL_routineobj PreservedCurrentRoutine
		{
			get { return preservedcurrentroutine; }
		}
	}
}
