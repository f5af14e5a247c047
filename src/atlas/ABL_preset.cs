namespace atlas
{
	//--------------------------------------------------------------
	// ABL_preset --- A list of global names for presets.
	//

	public class ABL_preset : ABL_LabelList
	{
	}
}
