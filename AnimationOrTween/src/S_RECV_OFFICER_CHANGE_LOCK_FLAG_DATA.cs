using UnityEngine;

/// <summary>
/// Carries an unsigned 64-bit UID and a one-byte lock flag.
/// </summary>
public class S_RECV_OFFICER_CHANGE_LOCK_FLAG_DATA : JSONPack
{
    public ulong UID = 0;
    /// <summary>
    /// Holds 0 to 255 and defaults to 0.
    /// </summary>
    public byte LOCK_FLAG = 0;
}
