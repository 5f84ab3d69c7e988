/*
 * A WndBase subclass with no members beyond an empty constructor.
 */
using UnityEngine;

public class WndTrueNull : WndBase
{

	public WndTrueNull()
	{
	}

}
