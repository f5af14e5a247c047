using System.Collections;

namespace atlas
{
	public class ABL_library : ArrayList
	{

		//--------------------------------------------------------------
		// ABL_library::Add --- Add a new library to the list.
		//

		public ABL_libraryobj Add(int librarynumber)
		{
			var ob = new ABL_libraryobj(librarynumber);
			Add(ob);
			return ob;
		}


		//--------------------------------------------------------------
		// ABL_library::Get --- List lookup by library number.
		//

		public ABL_libraryobj this [int index]
		{
			get
			{
				// this[int] looks up by library number, not by position. Libraries stay in
				// insertion order, and an unknown number gives null.
				foreach (ABL_libraryobj item in this)
					if (item.Id == index)
						return item;
				return null;
			}
		}
	}
}
