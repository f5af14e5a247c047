namespace atlas
{
	/// <summary>
	/// KNOWN has an address now; UNKNOWN is resolved at the end.
	/// </summary>
	public enum ABL_LabelType
	{
		KNOWN,                  //known address computed
		UNKNOWN,                //forwards address, to be resolved at end
		OPTIONAL,               //label is optional
	}
}
