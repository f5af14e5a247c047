namespace atlas
{
	/// <summary>
	/// The 128 B-lines (index registers) B0 to B127 plus the B-test register B128. Each holds 24
	/// bits; B0 always reads zero. B127 is the main control register and B126 the extracode
	/// control register. Every write is traced and recorded in LastUpdated for the display.
	/// </summary>
	public class B_Lines
	{
		private int[] bline = new int[129];
		private LastUpdated last_updated;

		public B_Lines(LastUpdated last_updated)
		{
			this.last_updated = last_updated;
		}

		public int this[int n]
		{
			get { return bline[n]; }
			set
			{
				if (n == 0) return;
				bline[n] = value & 0xFFFFFF;
				Trace.b_reg(n, value);
				if (last_updated != null && last_updated.b_reg_count < last_updated.b_reg.Length)
					last_updated.b_reg[last_updated.b_reg_count++] = n;
			}
		}

		public HalfWord B126
		{
			get { return new HalfWord(bline[126]); }
		}
	}
}
