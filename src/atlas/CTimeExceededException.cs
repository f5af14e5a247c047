namespace atlas
{
	/// <summary>
	/// The job has used the computing time its job description allowed.
	/// </summary>
	public class CTimeExceededException : AtlasRunTimeException
	{
		public CTimeExceededException() : base("COMPUTING TIME EXCEEDED.", -1) { }
	}
}
