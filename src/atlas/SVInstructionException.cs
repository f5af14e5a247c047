namespace atlas
{
	/// <summary>
	/// An instruction fetched from the supervisor's half of store under user control.
	/// </summary>
	public class SVInstructionException : AtlasRunTimeException
	{
		public SVInstructionException(SVOperandException cause)
			: base("SV INSTRUCTION: supervisor store obeyed by a user program.", cause.TrapNumber) { }
	}
}
