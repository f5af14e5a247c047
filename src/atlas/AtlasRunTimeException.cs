using System;

namespace atlas
{
	/// <summary>
	/// A fault found while obeying an instruction. TrapNumber selects the entry in the program's
	/// trap table; ValueOfB91 is the interrupt address handed to B91 (the control register at the
	/// moment of the fault).
	/// </summary>
	public class AtlasRunTimeException : Exception
	{
		private int trapnumber;
		private int valueofb91;

		public AtlasRunTimeException(string message, int trapnumber) : base(message)
		{
			this.trapnumber = trapnumber;
			Register reg = BaseForm.store == null || BaseForm.store.Baseform == null ? null : BaseForm.store.Baseform.reg;
			valueofb91 = reg == null ? 0 : reg.BRegisters[reg.controlregisternumber];
		}

		public int TrapNumber
		{
			get { return trapnumber; }
		}

		public int ValueOfB91
		{
			get { return valueofb91; }
		}
	}
}
