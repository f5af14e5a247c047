using System.Collections;

namespace atlas
{
	/// <summary>
	/// A list searched linearly by Id. Add never checks for an existing entry, and the indexer
	/// returns the first match or null.
	/// </summary>
	public class ABL_LabelList : ArrayList
	{
		//--------------------------------------------------------------
		// ABL_LabelList::Add --- Add a new label to a list.
		//

		public ABL_labelobj Add(int number_param)
		{
			var ob = new ABL_labelobj(number_param);
			Add(ob);
			return ob;
		}


		//--------------------------------------------------------------
		// ABL_LabelList::Get --- Access by number.
		//

		public ABL_labelobj this [int index]
		{
			get
			{
				foreach (ABL_labelobj item in this)
					if (item.Id == index)
						return item;
				return null;
			}
		}

	}
}
