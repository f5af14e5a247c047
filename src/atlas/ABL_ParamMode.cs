namespace atlas
{
	/// <summary>
	/// How a reference tests a routine's attribute when matching routines.
	/// </summary>
	public enum ABL_ParamMode //states an indexicals on principal parameter
	{
		MUST_EXIST,             //only routines with this attrib satisfy this reference
		MUST_NOT_EXIST,         //only routines lacking this attrib satisfy this ref
		MAY_EXIST,              //all routines satisfy, whether attrib present or absent
	}
}
