/*
 * Builds a scrolling explanation page for the current guild boss event and sizes itself to fit.
 * OnCreate lays out content top to bottom with a running _baseH: the first event text with
 * campaign dates filled in, one titled row of card cells per killer card entry, then the second
 * event text and 50 pixels of padding. The final height sizes a transparent input layer and the
 * window itself, and the layer forwards drag and press commands to this window's ID for scrolling.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVChildGuildBossExplain : ChildBase
{
	int ID_LAYER = MgrWnd.GetNewWindowID();

	// テキストエリア作成のための一時置き
	int			CHAR_COUNT	=			41;

	// カード見出し
	int CELL_W = 197 + 58;
	int CELL_H = 124;

	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		int _ofs = 10;
		int _baseH = 10;
		
		{
			// 説明書き
			string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EV_TERM_2);
			string mes2 = MgrGVFix.FindDataGuildBossEventInfo(MgrGVPlayer.GUILD_BOSS.EVENT_ID).EXPLAIN01;

			S_FIX_GUILD_BOSS_KILLER_CARD clearCard = MgrGVFix.FindDataGuildBossKillerCard(MgrGVPlayer.GUILD_BOSS.EVENT_ID);

			S_INFO_CAMPAIGN eventDate = MgrGVPlayer.CAMPAIGN_LIST.GetGuildBossActiveInfo();

			// Fills {0} with the begin time, both {1} and {2} with the end time and {3} with the
			// final time, each as yyyy/MM/dd HH:mm.
			mes2 = ReplaceMes(mes2, "{0}", eventDate.BEGIN.ToString("yyyy/MM/dd HH:mm"));
			mes2 = ReplaceMes(mes2, "{1}", eventDate.END.ToString("yyyy/MM/dd HH:mm"));
			mes2 = ReplaceMes(mes2, "{2}", eventDate.END.ToString("yyyy/MM/dd HH:mm"));
			mes2 = ReplaceMes(mes2, "{3}", eventDate.FINAL.ToString("yyyy/MM/dd HH:mm"));

			InfoWndLbl info = new InfoWndLbl(mes2, DefsCol.UI, 7, _baseH, MgrSystem.FS_W16, this);
			WndLbl winfo = MgrWnd.CreateLbl(info);

			// 解除カード
			_baseH += winfo.INIT_INFO.HEIGHT;

			List<S_FIX_GUILD_BOSS_KILLER_CARD> kCards = MgrGVFix.GetArrayGuildBossKillerCard().FindListByEventID(MgrGVPlayer.GUILD_BOSS.EVENT_ID);

			int kCardCount = 0;
			foreach (S_FIX_GUILD_BOSS_KILLER_CARD kCard in kCards)
			{
				string name = string.Empty;

				int _x1 = 0;
				int _y1 = 0;

				int _x = 14;

				// Each entry is one round, titled with its 1-based number, and its card row starts
				// under the title.
				InfoWndLbl _lbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_ROUND,(kCardCount+1).ToString()), DefsCol.UI, _x, _baseH, MgrSystem.FS_W16, this);
				WndLbl _title = MgrWnd.CreateLbl(_lbl);

				_baseH += _title.INIT_INFO.HEIGHT;

				for(int index = 0; index <5; index++)
				{
					// Reads slots 0, 3, 6, 9 and 12 of KILLER_CARDS; a zero slot is skipped and
					// leaves no gap, because _x advances only for drawn cards.
					int card = kCard.KILLER_CARDS[index * 3];
					if (card == 0)
					{
						continue;
					}

					InfoWnd ii = null;

					int ID_CELL = MgrWnd.GetNewWindowID();

					ii = new InfoWnd(ID_CELL, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE,
					                 _x, _baseH,
					                 CELL_W, CELL_H, 
					                 this);
					WndBase cellInfo = MgrWnd.CreateWindow<WndBase>(ii);

					// これを、WndBaseImageDivdeにしたら、反映はするが、画像結合のからみでうまくいかず、
					// やはり「壁」対応が必要になるのだった・・・
					if((index+kCardCount) % 2 != 0)
					{
						// Shading alternates by slot index plus round number, so a skipped slot
						// still shifts the pattern for the cards after it.
						cellInfo.SetColor(DefsCol.SEL_ODD, true);
					}

					S_FIX_CARD data = MgrGVFix.FindDataCard(card);
					name = data.GetName();
					InfoWndLbl ilbl = new InfoWndLbl(name, DefsCol.UI, _x1 + 5, _y1, MgrSystem.FS_W16, cellInfo);
					ilbl.Y += 5;
					WndLbl wlbl = MgrWnd.CreateLbl(ilbl);

					WndBase ffaceWnd = GVWndFFace.CreateFunc(new InfoWnd(5, wlbl.INIT_INFO.HEIGHT + 3, 80, 80, cellInfo) {PARAM = new GVWPFFace(data.IMAGE_ID, data.GetRareRank(), 0, wlbl.INIT_INFO.HEIGHT + 3, false, false)});
					_x += CELL_W;
				}
				
				// Each round adds CELL_H plus _ofs, 124 + 10 = 134 pixels, whether or not any card
				// was drawn.
				_baseH += CELL_H + _ofs;
				
				kCardCount++;
			}
			_baseH += _ofs;


		
			// 説明書き
			string mes3 = MgrGVFix.FindDataGuildBossEventInfo(MgrGVPlayer.GUILD_BOSS.EVENT_ID).EXPLAIN02;
			
			InfoWndLbl info2 = new InfoWndLbl(mes3, DefsCol.UI, 7, _baseH, MgrSystem.FS_W16, this);
			WndLbl winfo2 = MgrWnd.CreateLbl(info2);
			_baseH += winfo2.INIT_INFO.HEIGHT;
			

			_baseH += 50;
		}

		// The layer and Resize both use the final content height, so together they cover all the
		// content, while the width stays 855.
		MakeLayer(_baseH);
		
		Resize(new Vector2(CalcWidth(), _baseH), E_RESIZE_MODE.CENTER);

        base.OnCreate();
    }

	// スクロールのため
	public int GetScrollHeight()
	{
		return m_infoInit.HEIGHT;
	}

	public static int CalcWidth()
	{
		return 855;
	}
	
	public static int CalcHeight()
	{
		return 1200;
	}

	private static string ReplaceMes(string _mes, string _bfr, string _aft)
	{
		string k = _mes;
		
		// Replace swaps every occurrence; a message without the placeholder is returned unchanged.
		if (_mes.Contains(_bfr))
		{
			k = _mes.Replace(_bfr, _aft);
		}
		
		return k;
	}

	protected void MakeLayer(int nY)
	{
		// A button with an empty frame sits two Z steps above this window across the full width
		// and content height, catching input over the text and cards.
		InfoWnd info = new InfoWnd(ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 
		                           7, MY, m_infoInit.WIDTH, nY, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ() + 2 };
		                   
		MgrWnd.CreateBtn(info);
		RegCommand(ID_LAYER, FUNC_TEXTAREA);
	}

	protected bool FUNC_TEXTAREA(int _type, object _param)
	{
		// Drag and press are passed on to this window's own ID for the scrolling owner; other
		// command types return false.
		if (_type == (int)E_COMMAND_TYPE.DRAG || _type == (int)E_COMMAND_TYPE.PRESS)
		{
			PostCommand(ID, _type, _param);
			return true;
		}
		return false;
	}
}
