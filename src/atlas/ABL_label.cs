namespace atlas
{
	//--------------------------------------------------------------
	// ABL_label --- A list of labels in a routine.
	//

	public class ABL_label : ABL_LabelList
	{
	}
}
