using System;

namespace atlas
{
	/// <summary>
	/// An input document read past its last line.
	/// </summary>
	public class InputEndedException : Exception
	{
		public InputEndedException() : base("Input ended.") { }
	}
}
