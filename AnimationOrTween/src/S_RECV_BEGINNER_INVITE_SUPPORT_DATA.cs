/*
 * Holds one int field, RECV_FLAG, on a JSONPack subclass, with no methods.
 */
using UnityEngine;
using Ionic.Zlib;

public class S_RECV_BEGINNER_INVITE_SUPPORT_DATA : JSONPack
{
// 変数宣言コード
	public int RECV_FLAG;
}
