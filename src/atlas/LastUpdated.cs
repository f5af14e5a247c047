/*
 * Records which b_reg numbers, accumulator, carry and store flags and store location have been
 * marked as updated, and which input, output and one-inch tape numbers were accessed, until clear
 * resets them, with -1 meaning none.
 */
namespace atlas
{
	public class LastUpdated
	{
		public int[] b_reg;
		public int b_reg_count;

		public bool acc_updated;
		public bool bcarry_updated;
		public bool store_updated;
		public int updated_store_location;

		public int accessed_input_stream;
		public int accessed_output_stream;
		public int accessed_one_inch_tape;

		public LastUpdated()
		{
			b_reg = new int[8];
			clear();
		}

		public void clear()
		{
			b_reg_count = 0;
			acc_updated = false;
			bcarry_updated = false;
			store_updated = false;
			accessed_input_stream = -1;
			accessed_output_stream = -1;
			accessed_one_inch_tape = -1;
		}

		/// <summary>
		/// Only the first b_reg_count entries are checked; any left beyond that count by earlier
		/// use are ignored.
		/// </summary>
		public bool this_b_reg_changed(int b_reg_num)
		{
			for (int i = 0; i < b_reg_count; ++i)
				if (b_reg_num == b_reg[i])
					return true;
			return false;
		}
	}
}
