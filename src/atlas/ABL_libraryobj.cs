using System.IO;

namespace atlas
{
	/// <summary>
	/// A library holds its routines, its source text (also as a reader) and whether it has been
	/// compiled.
	/// </summary>
	public class ABL_libraryobj : ABL_searchobj
	{
		private ABL_routine rtl = null;
		private bool havecompiled = false;
		private ABL_SourceText contents;
        private StringReader contents_file;

		//--------------------------------------------------------------
		// ABL_libraryobj::Constructor
		//

		public ABL_libraryobj(int id)
		{
			// The routine list is created here, so Routine is never null. Contents stays unset and
			// Contents_file stays null until assigned.
			rtl = new ABL_routine();
			this.id = id;
			havecompiled = false;
            contents_file = null;
		}


		//--------------------------------------------------------------
		// ABL_libraryobj::Routine --- Access a routine list.
		//

		public ABL_routine Routine
		{
			get { return rtl; }
		}

		//--------------------------------------------------------------
		// ABL_libraryobj::Contents --- Access the library's text.
		//

		public ABL_SourceText Contents
		{
			get { return contents; }
			set { contents = value; }
		}

		//--------------------------------------------------------------
		// ABL_libraryobj::Contents --- Access the library's text as a file.
		//

		public StringReader Contents_file
		{
			get { return contents_file; }
			set { contents_file = value; }
		}

		//--------------------------------------------------------------
		// ABL_libraryobj::HaveCompiled --- Whether the library has been compiled.
		//

		public bool HaveCompiled
		{
			get { return havecompiled; }
			set { havecompiled = value; }
		}
	}
}
