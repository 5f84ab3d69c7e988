/*
 * Plays a repeating flash sweep on this child window. OnCreate raises m_bStartFlashEffect, and the
 * next Update starts the CoFuncFlash coroutine once and clears the flag so it is not started again
 * each frame. The coroutine makes a flash sprite at scale 2 and loops forever through two linear
 * moves and a hidden pause.
 */
using System.Collections;
using UnityEngine;

public class GVChildGliter : ChildBase
{
	private bool m_bStartFlashEffect;

	/// <summary>
	/// Length of one frame at 24 frames per second, so 8f * FPS is 1/3 second.
	/// </summary>
	private static float FPS = 1f / 24f;

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
		if (m_bStartFlashEffect)
		{
			StartCoroutine("CoFuncFlash");
			m_bStartFlashEffect = false;
		}
	}

	public override void OnCreate()
	{
		m_bStartFlashEffect = true;
		base.OnCreate();
	}

	private IEnumerator CoFuncFlash()
	{
		IWProductCGC infoFlash = new IWProductCGC(E_SYS_PRODCUTCG.RARE_FLASH, 0, 0, this);
		WndBase rFlash = MgrWnd.CreateSpr(infoFlash);
		rFlash.SetScale((float)2);
		int nOX = 158;
		int nOY = 100;

		while (true)
		{
			rFlash.SetAlpha(1f);
			rFlash.SetPos(new Vector2((float)(nOX - 294), (float)nOY));
			rFlash.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(308f, 0f), 8f * FPS);
			yield return new WaitForSeconds(8f * FPS);

			rFlash.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(266f, 0f), 12f * FPS);
			yield return new WaitForSeconds(12f * FPS);

			rFlash.SetAlpha(0f);
			// One cycle is 8 + 12 + 88 = 108 frames, which is 4.5 seconds; the flash is hidden for
			// 88 of them, about 3.67 seconds.
			yield return new WaitForSeconds(88f * FPS);
		}
	}
}
