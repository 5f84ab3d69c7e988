/*
 * Carries one MSG string, which stays null until assigned.
 */
using UnityEngine;

public class S_SEND_INPUT_SELF_INTRODUCTION_DATA:JSONPack
{
	public string MSG;
}
