/*
 * Carries two bytes, COMMAND and FIELD_CHOICE, each ranging from 0 to 255.
 */
using UnityEngine;

public class S_SEND_INVEST_DATA:JSONPack
{
	public byte COMMAND;
	public byte FIELD_CHOICE;
}
