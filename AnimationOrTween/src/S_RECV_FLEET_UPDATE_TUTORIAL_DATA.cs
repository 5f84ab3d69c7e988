/*
 * Empty JSONPack subclass; it adds no fields or methods.
 */
using UnityEngine;
using System.Security.Cryptography;

/// <summary>
/// チュートリアル特殊処理
/// </summary>
public class S_RECV_FLEET_UPDATE_TUTORIAL_DATA : JSONPack
{
    public S_RECV_FLEET_UPDATE_TUTORIAL_DATA() : base()
    {
    }
}
