/*
 * Base for library, routine and label entries, holding a numeric id that list lookups such as
 * ABL_routine's indexer match with == against an int; a null entry equals no number.
 */
using System;

namespace atlas
{
	public class ABL_searchobj
	{
		protected int id = 0;
		public static bool operator == (ABL_searchobj a, int b)
		{
			if ((object)a == null)
				return false;
			return a.id == b;
		}

		public static bool operator != (ABL_searchobj a, int b)
		{
			return !(a.id == b);
		}

		public override bool Equals(Object a)
		{
			return base.Equals(a);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public int Id
		{
			get { return id; }
		}
	}
}
