/*
 * Draws a line between two points as a window whose width is their distance and whose height is
 * the thickness, placed around their midpoint and rotated about z. The overloads fill in a new ID,
 * white and thickness 4.
 */
using UnityEngine;

public class WndLine : WndBase
{
	public void Start()
	{}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}
		
	
	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateLine(_info);
	}
	
	
	public static WndBase CreateLine(int nID, Vector2 vFrom, Vector2 vTo, Color _col, int nSize, WndBase _parent)
	{
		Vector2 vCenter		= Vector2.Lerp(vFrom, vTo, 0.5f);
		int nWidth			= (int)(Vector2.Distance(vFrom, vTo));
		int nHeight			= nSize;
		
		// X and y are the box's corner, half the width and half the height away from the midpoint.
		InfoWndLine info	= new InfoWndLine(nID, (int)vCenter.x - nWidth / 2,
										(int)vCenter.y - nHeight / 2, nWidth, nHeight, _parent);
		
		WndBase wndLine		= MgrWnd.CreateLine(info);
		
		float fDy			= vTo.y -vFrom.y;
		float fDx			= vTo.x - vFrom.x;
		if(fDx != 0.0f)
		{
			float fTheta	= 0.0f;
			
			// From (10, 0) to (0, 10): dx = -10, dy = 10, theta = atan(1) = pi/4, so the rotation
			// is 45 degrees.
			fTheta			= Mathf.Atan(-fDy / fDx);
			if(fDx > 0)
			{
				fTheta		= -1.0f * fTheta;
				fTheta		+= Mathf.PI;
			}
			
			if( !float.IsNaN(fTheta))
			{
				float fRotZ = fTheta * 360.0f / (2.0f * Mathf.PI);
			
				if(vFrom.x < vTo.x) fRotZ *= -1;
			
				wndLine.SetRotLocal(0.0f, 0.0f, fRotZ);
			}
			else
			{
				wndLine.SetRotLocal(0.0f, 0.0f, 90.0f);
			}
		}
		else
		{
			// Vertical lines get 90 or -90 by the sign of dy. Equal points give -90 with zero
			// width.
			if(fDy > 0)
			{
				wndLine.SetRotLocal(0.0f, 0.0f, 90.0f);
			}
			else 
			{
				wndLine.SetRotLocal(0.0f, 0.0f, -90.0f);
			}
		}
		
		wndLine.SetColor(_col, true);
		
		return wndLine;
	}
	
	
	public static WndBase CreateLine(Vector2 vFrom, Vector2 vTo, WndBase _parent)
	{
		return CreateLine(MgrWnd.GetNewWindowID(), vFrom, vTo, Color.white, 4, _parent);
	}
	
	
	public static WndBase CreateLine(Vector2 vFrom, Vector2 vTo, Color _col, WndBase _parent)
	{
		return CreateLine(MgrWnd.GetNewWindowID(), vFrom, vTo, _col, 4, _parent);
	}
	
	
	public static WndBase CreateLine(Vector2 vFrom, Vector2 vTo, Color _col, int nSize, WndBase _parent)
	{
		return CreateLine(MgrWnd.GetNewWindowID(), vFrom, vTo, _col, nSize, _parent);
	}
}
