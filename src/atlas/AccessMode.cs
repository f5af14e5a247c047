namespace atlas
{
	public enum AccessMode          // The read/write modes for accessing an operand
	{                               // VAR/FIXED:  a variable or fixed address operand
                                    // F/B:        scan mode forwards/backwards (read mode)
		READ_FORWARDS_VARIABLE=0,       //source:   (VAR/SCAN F)
		/// <summary>
		/// Each mode is shifted left by 3, leaving the low three bits free to be combined with
		/// other values.
		/// </summary>
		READ_BACKWARDS_VARIABLE=1<<3,   //source:   (VAR/SCAN B)
		WRITE_VARIABLE=2<<3,            //dest:     (VAR/DIRECT)
        /// <summary>
        /// For operands that write more than one word to store.
        /// </summary>
        BLOCK_ACCESS=3<<3,              //block:    (VAR/DIRECT) -- used where >1 word is written to store
		READ_FORWARDS_FIXED=4<<3,       //source:   (FIXED/SCAN F)
		READ_BACKWARDS_FIXED=5<<3,      //source:   (FIXED/SCAN B)
	}
}
