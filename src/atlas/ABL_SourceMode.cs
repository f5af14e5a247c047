namespace atlas
{
	/// <summary>
	/// NONE comes first and UNSET last, so the working modes occupy values 1 to 11.
	/// </summary>
	public enum ABL_SourceMode  // use normal ops (range 1-11)
	{
		NONE,
		FUNCTION,               //function mode
		HALFWORD,               //halfword mode
		FLOATINGPOINT,          //floating point mode
		TEXTSTRING,             //text string mode
		CHARACTER,              //single character mode
		ROUTINE,                //start routine mode
		ENDROUTINE,             //end routine mode
		LIBRARY,                //library mode
		ENTER,                  //start file mode
		TITLE,                  //title of program
		PARAMETER,              //principal parameter of program
		UNSET,
	}
}
