namespace atlas
{
	/// <summary>
	/// An operand address in the supervisor's half of store (J4 upwards) used under user control.
	/// </summary>
	public class SVOperandException : AtlasRunTimeException
	{
		public SVOperandException() : base("SV OPERAND: supervisor store addressed by a user program.", 132) { }
	}
}
