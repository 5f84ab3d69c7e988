/*
 * Reports the current screen width and height and a fixed scale of 1, and builds an Android asset
 * file URL from a relative path.
 */
using UnityEngine;

public class UniWebViewHelper
{
	public UniWebViewHelper()
	{
	}

	public static int screenHeight { get { return Screen.height; } }
	public static int screenWidth { get { return Screen.width; } }
	public static int screenScale { get { return 1; } }

	public static string streamingAssetURLForPath(string path)
	{
		return "file:///android_asset/" + path;
	}
}
