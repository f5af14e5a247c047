/*
 * Holds one routine's number and its own label list, which is created with the routine, so Label
 * is never null.
 */
namespace atlas
{
	public class ABL_routineobj : ABL_searchobj
	{
		private ABL_label lab = null;

		//--------------------------------------------------------------
		// ABL_routineobj::Constructor
		//

		public ABL_routineobj(int id)
		{
			this.id = id;
			lab = new ABL_label();
		}


		//--------------------------------------------------------------
		// ABL_routineobj::Label --- Access the label list.
		//

		public ABL_label Label
		{
			get { return lab; }
		}
	}
}
