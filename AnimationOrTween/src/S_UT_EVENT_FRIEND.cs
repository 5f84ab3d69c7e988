/*
 * Holds friend names, points and rankings as arrays, plus the player's own rank as one number;
 * Print logs each field.
 */
using UnityEngine;

public class S_UT_EVENT_FRIEND
{
    public string[] NAME;
    public int[] POINT;
    public int[] RANKING;
    public int SELF_RANK;

    public void Print()
    {
        Debug.Log(this.NAME);
        Debug.Log(this.POINT);
        Debug.Log(this.RANKING);
        Debug.Log(this.SELF_RANK);
    }
}
