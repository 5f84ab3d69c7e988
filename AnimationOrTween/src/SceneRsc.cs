/*
 * Keeps one static table from scene numbers to resource path strings, which callers fill through
 * SCENE_TABLE. GetName indexes the Dictionary directly, so an unknown number throws
 * KeyNotFoundException.
 */
using UnityEngine;
using System.Collections.Generic;


//-------------------------------------------------------------------------
//	sceneリソースパスの管理

public class SceneRsc
{
	private static	Dictionary<int,string>	m_htScene	= new Dictionary<int,string>();

	public static	Dictionary<int,string>	SCENE_TABLE	{ get{ return m_htScene; } }

	public static	string	GetName( int nScene )
	{
		return	m_htScene[nScene];
	}
}
