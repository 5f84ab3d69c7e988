/*
 * Reply to a sub-event save; it adds no fields to JSONPack.
 */
using System;

public class S_RECV_EVENT_SUB_EVENT_SAVE_DATA : JSONPack								/* サブイベントセーブ通知 */
{

}
