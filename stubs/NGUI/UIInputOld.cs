// Stand-in for the NGUI UI library: the older text field the game's edit boxes use; bMultiLine
// makes Return insert a new line instead of submitting.
using UnityEngine;

public class UIInputOld : UIInput
{
	public bool bMultiLine = false;

	protected override bool returnIsNewLine
	{
		get { return bMultiLine; }
	}
}
