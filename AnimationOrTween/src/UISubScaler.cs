using UnityEngine;

/// <summary>
/// Sits on the camera of a sub UI (WndSys/NGUI_SUB). MgrWnd gives it the sub UI's layer mask and its
/// parameters; from then on it keeps the camera on the rect the parameters hold (960x600 design pixels,
/// y pointing down) at the scale of the main UI (a design pixel is a pixel), so moving or resizing a sub
/// UI is done by changing rParam's CAM_RECT, and it lets the camera draw the sub UI's layer.
/// </summary>
public class UISubScaler : MonoBehaviour
{
	public	int				CULLING	= 0;		// サブUIレイヤのマスク
	public	WndParamSubUI	rParam	= null;		// サブUIのパラメータ

	void LateUpdate()
	{
		if( rParam == null )
		{
			return;
		}
		Camera cam = GetComponent<Camera>();
		if( cam == null )
		{
			cam = GetComponentInChildren<Camera>();
		}
		if( cam == null )
		{
			return;
		}

		// MgrWnd.CreateInSubUI と同じ正規化
		Rect rc = rParam.CAM_RECT;
		cam.rect = new Rect(
			rc.x / 960.0f * MgrSystem.GetRealRatioW() + MgrSystem.GetRealOffsetXRatio(),
			1.0f - MgrSystem.GetRealOffsetYRatio() - ( rc.y / 600.0f * MgrSystem.GetRealRatioH() + rc.height / 600.0f * MgrSystem.GetRealRatioH() ),
			rc.width / 960.0f * MgrSystem.GetRealRatioW(),
			rc.height / 600.0f * MgrSystem.GetRealRatioH() );
		// The UI root maps 600 design pixels to the height 2; the view keeps that scale on its
		// smaller rect, so a sub UI's windows keep their size in pixels.
		cam.orthographicSize = rc.height / 600.0f;
		cam.cullingMask = CULLING;
	}
}
