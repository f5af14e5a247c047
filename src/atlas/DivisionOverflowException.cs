namespace atlas
{
	public class DivisionOverflowException : AtlasRunTimeException
	{
		public DivisionOverflowException(string message) : base(message, 2) { }
	}
}
