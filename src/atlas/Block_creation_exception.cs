using System;

namespace atlas
{
	/// <summary>
	/// A block at or above the trapped creation limit (extracode 1135) was about to be made.
	/// </summary>
	public class Block_creation_exception : Exception
	{
		public Block_creation_exception() : base("Trapped block creation.") { }
	}
}
