using System;

namespace atlas
{
	/// <summary>
	/// Thrown by the E(nter) directive (or the end of the source) to finish a compilation.
	/// </summary>
	public class EndOfProgramException : Exception
	{
		public HalfWord entrypoint;
		public int additionalerrors;
		public string errortext;

		public EndOfProgramException(HalfWord entrypoint, int additionalerrors, string errortext)
			: base("End of program.")
		{
			this.entrypoint = entrypoint;
			this.additionalerrors = additionalerrors;
			this.errortext = errortext;
		}
	}
}
