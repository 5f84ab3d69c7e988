/// <summary>
/// Shows a 64-pixel face sprite that fades in after a short delay. OnCreate records the current
/// rental's card ID. Update counts m_fDelay down by frame time, then builds the face just once,
/// guarded by m_bBuild: the rental's own face, or the fixed default image, starting at alpha 0 and
/// tweened to 1.
/// </summary>
public class GVChildRentalMove : ChildBase
{
	int m_nCardID;
	int ID_CHILD_SPR = MgrWnd.GetNewWindowID();
	bool m_bBuild = false;

	float m_fDelay = 0.05f;

	public int CARD_ID { get { return this.m_nCardID; } }
	
	
	public GVChildRentalMove() {}
	void Start()
	{
		base.Start();
	}

	void Update()
	{
		if( !m_bBuild ){
			// Starting at 0.05, three steps of 0.02 leave -0.01, so the face is built on the third
			// update.
			m_fDelay -= MgrSystem.DeltaTime();
			if( m_fDelay < 0 && !m_bBuild ){
				if( MgrWnd.IS_RENTAL ){
					MakeRentalFace();
				}else{
					MakeDefaultFace();
				}
			}
		}

		base.Update();
	}

	public override void OnCreate()
	{
		if( MgrGVPlayer.RENTAL != null && MgrGVPlayer.RENTAL.BP != null ){
			m_nCardID = MgrGVPlayer.RENTAL.BP.ID;
		}
		base.OnCreate();
	}

	protected void MakeRentalFace()
	{
		if( MgrGVPlayer.RENTAL != null && MgrGVPlayer.RENTAL.BP != null ){
			int nImageID = 2014;	// 初期の場合、頭
			if ( MgrGVPlayer.RENTAL.BP.ID != 0 ) {
				S_INFO_CARD BP = MgrGVPlayer.RENTAL.BP;
				nImageID = BP.GetImageID();
			}
			int nSize = 64;
			int nOfs = 64;
			IWOfficerFaceSpr IW_SPR = new IWOfficerFaceSpr(ID_CHILD_SPR, nImageID, 0, 0, nSize, nOfs, this);
			WndBase Sprite = MgrWnd.CreateSpr(IW_SPR);
			Sprite.SetAlpha(0.0f);
			Sprite.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.3f);
		}
		// This is set even when there is no rental, so Update stops trying.
		this.m_bBuild = true;
	}

	protected void MakeDefaultFace()
	{
		int nSize = 64;
		int nOfs = 64;
		IWOfficerFaceSpr IW_SPR = new IWOfficerFaceSpr(ID_CHILD_SPR, 2014, 0, 0, nSize, nOfs, this);
		WndBase Sprite = MgrWnd.CreateSpr(IW_SPR);
		Sprite.SetAlpha(0.0f);
		Sprite.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.3f);
		this.m_bBuild = true;
	}

}
