using System;

namespace atlas
{
	/// <summary>
	/// The compiler was asked to place code in a block a user program may not use.
	/// </summary>
	public class ABL_CompilerAddressException : Exception
	{
		private int address;

		public ABL_CompilerAddressException(int address) : base("Compiler address out of range.")
		{
			this.address = address;
		}

		/// <summary>
		/// The block number that was refused.
		/// </summary>
		public int Address
		{
			get { return address; }
		}
	}
}
