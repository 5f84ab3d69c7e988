/*
 * Plays a fashion-creation reveal that is driven frame by frame rather than by tweens. OnCreate
 * reads an S_FASHION parameter and builds six pieces, all hidden and at the same Z: two effect
 * backgrounds, a text sprite, two rings and a GVChildFashionItem popup. It then starts CoFunc by
 * name. Each frame, CoFunc advances m_fSec by Time.deltaTime and recomputes every piece's alpha
 * and scale from that elapsed time, so the fields are the only link between setup and animation.
 * The text grows in first and the popup widens in; then the backgrounds cycle every 24*FPS while
 * the two rings expand and fade one after the other.
 */
using System.Collections;
using UnityEngine;

public class GVProductFashionCreate : GVProductBase//IWGVProduct.
{
    //---------------------.
    //	Members variable.	.
    //---------------------.
    WndBase m_rWndEff1;     //ウィンドウエフェクトにしたエフェクト背景1.
    WndBase m_rWndEff2;     //ウィンドウエフェクトにしたエフェクト背景2.
    WndBase m_rWndStr;      //ウィンドウエフェクトにした文字CGたち.
    WndBase m_rWndFashion;  //ぷろだくとに入れるファッションポップアップ.
    WndBase m_rWndRing1;    //ウィンドウエフェクトにしたリング1.
    WndBase m_rWndRing2;    //ウィンドウエフェクトにしたリング2.

    public GVProductFashionCreate() : base() { }
    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    //	Initialize.	------------------------.
    public override void OnCreate()
    {
        // The parameter decides which message is shown and is also handed to the popup as its
        // PARAM.
        S_FASHION infoFashion = GetParam<S_FASHION>();

        int nZ = GetHighestZ();
        {
            IWProductCGC infoEff; //IWの所に入れるエフェクトのためのインフォ.
            infoEff = new IWProductCGC(E_SYS_PRODCUTCG.SKILL_BACK01, 0, -50, this);
            infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoEff.Z = nZ + 2;
            m_rWndEff1 = MgrWnd.CreateSpr(infoEff);
            m_rWndEff1.SetAlpha(0.0f);
        }
        {
            IWProductCGC infoEff; //IWの所に入れるエフェクトのためのインフォ.
            infoEff = new IWProductCGC(E_SYS_PRODCUTCG.SKILL_BACK02, 0, -50, this);
            infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoEff.Z = nZ + 2;
            m_rWndEff2 = MgrWnd.CreateSpr(infoEff);
            m_rWndEff2.SetAlpha(0.0f);
        }
        {
            // Text CG 33 is the default; the DISREPUTE intervention type switches it to 34.
            int nStr = 33;
            if (infoFashion.eType == S_INFO_FASHION.E_INTERVENTION_TYPE.DISREPUTE)
            {
                nStr = 34;
            }
            IWTextCGSprC infoStr;
            infoStr = new IWTextCGSprC(nStr, 0, -50, this);
            infoStr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoStr.Z = nZ + 2;
            m_rWndStr = MgrWnd.CreateSpr(infoStr);
            // Scale and alpha both start at 0, and CoFunc keeps them there until 2*FPS.
            m_rWndStr.SetScale(0.0f);
            m_rWndStr.SetAlpha(0.0f);
        }
        {
			//リングエフェクト(こちらその上下)
			IWProductCGC infoEff; //IWの所に入れるエフェクトのためのインフォ.
			// Both rings use the same image and start at scale 0; CoFunc starts ring 1 at 9*FPS
			// and ring 2 at 16*FPS.
			infoEff = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, -50, this);
			infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			infoEff.Z = nZ + 2;
			m_rWndRing1 = MgrWnd.CreateSpr(infoEff);
			m_rWndRing1.SetScale(0.0f);
			m_rWndRing1.SetAlpha(0.0f);
		}
		{
            IWProductCGC infoEff; //IWの所に入れるエフェクトのためのインフォ.
            infoEff = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, -50, this);
            infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoEff.Z = nZ + 2;
            m_rWndRing2 = MgrWnd.CreateSpr(infoEff);
            m_rWndRing2.SetScale(0.0f);
            m_rWndRing2.SetAlpha(0.0f);
        }
		{
			int nX = 0;
			int nY = 50;
			int nW = GVChildFashionItem.CalcWidth();
			int nH = GVChildFashionItem.CalcHeight();
			InfoWndC infoConfirm;
			// The popup sits at (0, 50) while the effects and text are at (0, -50), and it
			// receives the same S_FASHION value.
			infoConfirm = new InfoWndC(MgrWnd.GetNewWindowID(), nX, nY, nW, nH, this);
			infoConfirm.PARAM = infoFashion; infoConfirm.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			infoConfirm.Z = nZ + 2; ;

			m_rWndFashion = MgrWnd.CreateWindow<GVChildFashionItem>( 
				infoConfirm);
			m_rWndFashion.SetAlpha(0.0f);
		}

        m_eProduct = E_PRODUCT.SKILL_EMIT;

        // CoFunc is started only after every sprite exists, because its first frame, at m_fSec 0,
        // already touches all of them except m_rWndRing2.
        StartCoroutine("CoFunc");

        //	Derivation process.	------------.
        base.OnCreate();
    }


    //サイズを求めて返す--------------------.
    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }



    //	Stop coroutine.	----------------------------------.
    protected override void StopProductCoroutine()
    {
        StopCoroutine("CoFunc");
    }

    //	Coroutine function.	----------------------------------------------.
    IEnumerator CoFunc()
    {
        m_eState = E_STATE.PRODUCT;

        // m_fSec is the single clock: it is reset here and advanced at the end of each pass, so
        // every branch below depends only on elapsed time.
        m_fSec = 0.0f;
        while (true)
        {
			//文言処理.
			if(m_fSec < 2.0f * FPS) {
				m_rWndStr.SetAlpha(0.0f);
				m_rWndStr.SetScale(0.0f);
			}
			else if(m_fSec < 9.0f * FPS) {
				// This is a linear ramp from 0 at 2*FPS to 1 at 9*FPS, used for both alpha and
				// scale; for example, at 5.5*FPS, Va = 3.5 / 7 = 0.5.
				float Va = (m_fSec - 2.0f * FPS) / (7.0f * FPS);
				m_rWndStr.SetAlpha(Va);
				m_rWndStr.SetScale(Va);
			}
			else if(m_fSec < 11.0f * FPS) {
				m_rWndStr.SetAlpha(1.0f);
				m_rWndStr.SetScale(1.0f);
			}
			else if(m_fSec < 13.0f * FPS) {
				// The text pops to 1.05 from 11 to 13*FPS and returns to 1 until 14*FPS; after
				// that no branch touches the text, so it keeps its last values.
				m_rWndStr.SetScale(1.05f);
			}
			else if(m_fSec < 14.0f * FPS) {
				m_rWndStr.SetScale(1.0f);
			}

			//ファッション処理表示される.
			if(m_fSec < 10.0f * FPS) {
				m_rWndFashion.SetAlpha(0.0f);
			}
			else if(m_fSec < 13.0f * FPS) {
				// Alpha ramps from 0 to 1 over 10 to 13*FPS while the width scale is 0.3 + 0.7*Va
				// and the height stays at 1; at Va 0.5 the width is 0.65.
				float Va = (m_fSec - 10.0f * FPS) / (3.0f * FPS);
				m_rWndFashion.SetAlpha(Va);
				m_rWndFashion.SetScale(300.0f / 1000.0f+700.0f / 1000.0f*Va,1.0f);
			}
			else if(m_fSec < 14.0f * FPS) {
				m_rWndFashion.SetAlpha(1.0f);
				m_rWndFashion.SetScale(1.0f,1.0f);
			}

            //エフェクト処理１.
            if (m_fSec < 9.0f * FPS)
            {
                m_rWndEff1.SetAlpha(0.0f);
                m_rWndEff2.SetAlpha(0.0f);
                m_rWndRing1.SetAlpha(0.0f);
            }
            else
            {
                // This is the time since the effects began, wrapped into a 24*FPS cycle; for
                // example, 39*FPS gives 30*FPS and then 6*FPS. Exactly 24*FPS is not reduced
                // because the test is strictly greater.
                float fOverSec = m_fSec - 9.0f * FPS;
                while (fOverSec > 24.0f * FPS)
                {
                    fOverSec = fOverSec - 24.0f * FPS;
                }

                //エフェクト1.
                if (fOverSec < 14.0f * FPS)
                {
                    // Early in the cycle effect 1's alpha rises as fOverSec / 12*FPS, so at 6*FPS
                    // it is 0.5. From 14*FPS it uses 1 - (fOverSec - 12*FPS) / 12*FPS, so at
                    // 18*FPS it is again 0.5.
                    m_rWndEff1.SetAlpha(fOverSec / (12.0f * FPS));
                }
                else
                {
                    m_rWndEff1.SetAlpha(1.0f - (fOverSec - 12.0f * FPS) / (12.0f * FPS));
                }
                //エフェクト2.
                if (fOverSec < 18.0f * FPS)
                {
                    // Effect 2 starts opaque at the start of each cycle and fades as effect 1
                    // rises: at 6*FPS its alpha is 1 - 0.5 = 0.5.
                    m_rWndEff2.SetAlpha(1.0f - fOverSec / (12.0f * FPS));
                }
                else
                {
                    m_rWndEff2.SetAlpha(1.0f -  (fOverSec - 16.0f * FPS)/ (8.0f * FPS));
                }
                //リング1.
                if (m_fSec < 20.0f * FPS)
                {
                    // Ring 1 ignores the cycle and uses absolute time. From 9 to 20*FPS it grows
                    // from scale 1 to 7 while fading out; at 14.5*FPS, Va = 5.5 / 11 = 0.5, giving
                    // alpha 0.5 and scale 4. The cap at 1 keeps the scale at no more than 7.
                    float fMaxTime = 11.0f;     //最大の経過時間(消滅時間).
                    float Va = (m_fSec - 9.0f * FPS) / (fMaxTime * FPS);
                    if (Va > 1.0f)
                    {
                        Va = 1.0f;
                    }
                    m_rWndRing1.SetAlpha(1.0f - Va);
                    m_rWndRing1.SetScale(1.0f + 6.0f * Va);
                }
                else
                {
                    m_rWndRing1.SetAlpha(0.0f);
                }
                //リング2.
                if (m_fSec < 16.0f * FPS)
                {
                    m_rWndRing2.SetAlpha(0.0f);
                }
                else if (m_fSec < 27.0f * FPS)
                {
                    float fMaxTime = 11.0f;     //最大の経過時間(消滅時間).
                    // Ring 2 repeats ring 1's 11*FPS expansion, offset to run from 16 to 27*FPS.
                    float Va = (m_fSec - 16.0f * FPS) / (fMaxTime * FPS);
                    if (Va > 1.0f)
                    {
                        Va = 1.0f;
                    }
                    m_rWndRing2.SetAlpha(1.0f - Va);
                    m_rWndRing2.SetScale(1.0f + 6.0f * Va);
                }
                else if (m_fSec < 46.0f * FPS)
                {
                    // Ring 2 stays hidden until 46*FPS, and nothing changes between 46 and
                    // 100*FPS. Past 100*FPS the next branch sets PRODUCT_END on every frame, while
                    // the loop itself has no exit.
                    m_rWndRing2.SetAlpha(0.0f);
                }
                else if (m_fSec > 100.0f * FPS)
                {
                    //	Product end.	----------------.
                    m_eState = E_STATE.PRODUCT_END;
                }
            }

            // The clock is advanced after the frame's values are applied, so the first frame is
            // evaluated at exactly 0.
            m_fSec = m_fSec + Time.deltaTime;
            yield return null;
        }
    }
}
