namespace atlas
{
	/// <summary>
	/// A tape instruction named a channel with no tape or disc on it.
	/// </summary>
	public class TapeNotDefinedException : AtlasRunTimeException
	{
		public TapeNotDefinedException(int channel) : base("TAPE " + channel + " NOT DEFINED.", 114) { }
	}
}
