/*
 * Message type whose only payload is an array of chapter IDs.
 */
using System;

public class S_RECV_PLAY_BACK_SCENARIO_READY_DATA : JSONPack								/* 再生済みシナリオ一覧取得通知 */
{
public Int32[] CHAPTER_ID;								/* チャプターID */

}
