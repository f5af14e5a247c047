namespace atlas
{
	/// <summary>
	/// Kinds of address that a forward reference may patch once its label is known.
	/// </summary>
	public enum ABL_FwdRefType  //forwards reference types
	{
		HALFWORD,               //fully qualified half word address
		CHARACTER,              //fully qualified character address
		BAFIELD,                //Ba field only
		BMFIELD,                //Bm field only
	}
}
