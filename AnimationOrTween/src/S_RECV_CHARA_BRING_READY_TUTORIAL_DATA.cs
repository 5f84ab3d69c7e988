/*
 * Empty JSONPack subclass that adds no fields or methods of its own.
 */
using UnityEngine;
using System.Security.Cryptography;

/// <summary>
/// 雇用　チュートリアル
/// </summary>
public class S_RECV_CHARA_BRING_READY_TUTORIAL_DATA : JSONPack
{
    public S_RECV_CHARA_BRING_READY_TUTORIAL_DATA() : base()
    {
    }
}
