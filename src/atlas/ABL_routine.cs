using System.Collections;

namespace atlas
{
	public class ABL_routine : ArrayList
	{

		//--------------------------------------------------------------
		// ABL_routine::Add --- Add a new routine to a library.
		//

		public ABL_routineobj Add(int routinenumber)
		{
			var ob = new ABL_routineobj(routinenumber);
			Add(ob);
			return ob;
		}


		//--------------------------------------------------------------
		// ABL_routine::Get --- List lookup by routine number.
		//

		public ABL_routineobj this [int index]
		{
			get
			{
				// This uses ABL_searchobj's == against an int, which compares the routine's Id. A
				// number with no routine gives null.
				foreach (ABL_routineobj item in this)
					if (item == index)
						return item;
				return null;
			}
		}
	}
}
