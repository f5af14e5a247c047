using System;

namespace atlas
{
	/// <summary>
	/// Source text read past its last line.
	/// </summary>
	public class EndOfFileException : Exception
	{
		public EndOfFileException() : base("End of file.") { }
	}
}
