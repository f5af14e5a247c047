namespace atlas
{
	//--------------------------------------------------------------
	// ABL_global --- A list of global names.
	//

	public class ABL_global : ABL_LabelList
	{
	}
}
