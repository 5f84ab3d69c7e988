/*
 * Carries one byte KIND, so at most 256 distinct values fit.
 */
using UnityEngine;

//SEND : ランキング報酬を受け取る

public class S_SEND_RANKING_REWARD_DATA:JSONPack
{
	public byte KIND ;
}
