namespace atlas
{
	public class ExponentOverflowException : AtlasRunTimeException
	{
		public ExponentOverflowException(string message) : base(message, 1) { }
	}
}
