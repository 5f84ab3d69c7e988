/*
 * Test screen for previewing sea rendering: it builds a sky, an ocean and up to two ships, then
 * lets the user cycle sky kinds, ocean regions, ship hulls, symbols and effects through
 * immediate-mode GUI buttons and sliders. OnCreate fills the arrays and colour tables, then
 * creates the sky, ocean and ships in that order. Update reads Space-key combinations and
 * reapplies colour overrides to ship slot 0 every frame. OnGUI draws the controls, feeds slider
 * values into the ocean and camera managers, and repositions the camera around ship slot 0.
 * Changing the sky or region rebuilds both the sky and the ocean, so their colours stay paired.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// インスペクター
/// </summary>
public class GVWndTesterView : GVWndViewBase
{
    #region enum
    /// <summary>
    /// Values are used directly as the second index of m_rColor.m_nColor and as the index of
    /// m_bOverrideColor, so they must stay 0-based and contiguous.
    /// </summary>
    public enum E_KIND
    {
        BODY = 0,       // 車体
        SAIL,           // 帆
    }

    public enum E_COLOR
    {
        RED = 0,
        GREEN,
        BLUE,
    }

    /// <summary>
    /// Space+E cycles this with "% 2", so the cycle covers exactly these two values.
    /// </summary>
    public enum E_DISP_MODE
    {
        NORMAL = 0,     // すべて
        ONLY_SHIP,      // 船のみ
    }

    /// <summary>
    /// SINGLE keeps only ship slot 0; ALL shows both slots.
    /// </summary>
    public enum E_DISP_SHIP_NUM
    {
        SINGLE = 0,     // 単体
        ALL,            // すべて
    }
    #endregion

    #region 定数
    /// <summary>
    /// Bounds for the camera distance slider; m_fCamLen starts at 200 inside them.
    /// </summary>
    private float CAM_MIN = 50f;
    private float CAM_MAX = 500f;
    private float CAM_ANGLE_MIN = 0f;
    private float m_fCamLen = 200f;
    private float CAM_ANGLE_MAX = 359f;
    /// <summary>
    /// Yaw around the ship in degrees (0 to 359 from the slider), converted to radians in
    /// SetCamPos.
    /// </summary>
    private float m_fCamAngle;
    private float CAM_POS_Y_MIN = -20f;
    private float CAM_POS_Y_MAX = 200f;
    /// <summary>
    /// Extra height added on top of the height that comes from the fixed 15 degree pitch.
    /// </summary>
    private float m_fCamPosY;
    #endregion

    #region フィールド
    /// <summary>
    /// Handles returned by MgrGVShip.CreateShip; slot 0 is the ship that colour overrides, camera,
    /// effects and the name label act on.
    /// </summary>
    private int[] m_nShipID;
    /// <summary>
    /// Master ship-data IDs per slot, kept in step by ShiftShipID and wrapped into 1..NUM.
    /// </summary>
    private int[] m_nShipKind;
    /// <summary>
    /// Symbol numbers per slot; CreateShip adds 200 to get the mapping ID.
    /// </summary>
    private int[] m_nShipSymbol;
    private bool[] m_bShipMove;

    /// <summary>
    /// Text-field contents from the previous GUI pass, one per kind/colour pair in loop order (kind
    /// outer, colour inner), used to tell typed edits from slider moves.
    /// </summary>
    public string[] arFieldTextStr = new string[] { "0", "0", "0", "0", "0", "0", "0" };

    private E_DISP_SHIP_NUM m_eDispShipNum = E_DISP_SHIP_NUM.ALL;

    /// <summary>
    /// Indexes m_arEffList; the bullet index below indexes m_arBulletList, and both wrap in
    /// ShiftEff/ShiftBulletEff.
    /// </summary>
    private int m_nEffIndex;                                // 現在のエフェクト選択番号
    private List<E_EFFECT> m_arEffList;                     // エフェクトリスト    
    private int m_nBulletEffIndex;                          // 現在のエフェクト選択番号
    private List<E_EFFECT> m_arBulletList;                  // 弾エフェクトリスト
    private E_DISP_MODE m_eDispMode = E_DISP_MODE.NORMAL;   // 非表示モード
    /// <summary>
    /// Per-kind override flags and RGB values (0 to 255) edited in OnGUI and applied to ship slot 0
    /// by UpdateShipColor.
    /// </summary>
    private S_INFO_DEBUG_SHIP_COLOR m_rColor;               // オーバーライドカラー

    // 各状態の海色
    private int SKY_MAX = Enum.GetValues( typeof( MgrGVSky.E_SKY_KIND ) ).Length;
    /// <summary>
    /// Valid m_eOcean values are 1..OCEAN_MAX; index 0 is excluded, which is why the colour tables
    /// below are read with m_eOcean - 1.
    /// </summary>
    private int OCEAN_MAX = Enum.GetValues( typeof( E_CULTURE_OCEAN ) ).Length - 1;             // 文化圏のEnumのうちNONEの分減らす
    private int OCEAN_COLMAX = Enum.GetValues( typeof( E_OCEAN_COLOR ) ).Length;
    /// <summary>
    /// Tables are [sky kind, ocean - 1] (the ocean table is [ocean colour, ocean - 1]) and are
    /// filled once by InitDefaultColor from the managers' arrays.
    /// </summary>
    private Color[,] m_rColFog;     // 空霧色
    private Color[,] m_rColSky;     // 空色
    private Color[,] m_rColLand;    // 滅灯色
    private Color[,] m_rColOcean;   // 海色

    private MgrGVSky.E_SKY_KIND m_eSkyKind;     // 空状態
    private E_CULTURE_OCEAN m_eOcean = E_CULTURE_OCEAN.NORTH_EUROPE;           // 海状態
    /// <summary>
    /// Derived from m_eSkyKind by OnChangeSky and used only to choose the row in GetOceanColor.
    /// </summary>
    private E_OCEAN_COLOR m_eOceanColor;        // 海色状態
    private bool b_UseNewSea = true;            // 海の描画方法。新しい表現・今まで、の切り替え（デバッグ用）
    
    /// <summary>
    /// Wave scale, speed, reflection and refraction slider values; CreateOcean reloads them from
    /// the ocean manager, so switching water mode resets them.
    /// </summary>
    float scaleTest;
    float speedTest;
    float reflectionRate;
    float refractionRate;
    #endregion

    #region プロパティ
    #endregion

    #region メソッド
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVWndTesterView()
    {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Start()
    {
        // Delegates startup to the base view; all scene setup happens in OnCreate.
        base.Start();
    }

    /// <summary>
    /// 更新
    /// </summary>
    private void Update()
    {
        // Every shortcut requires Space held plus a key pressed this frame, so holding the second
        // key does not repeat the action.
        if( Input.GetKey( KeyCode.Space ) && Input.GetKeyDown( KeyCode.E ) )
        {
            // Example: NORMAL (0) + 1 = 1 gives ONLY_SHIP; ONLY_SHIP (1) + 1 = 2, and 2 % 2 = 0
            // gives NORMAL.
            m_eDispMode = ( E_DISP_MODE )( ( (int)m_eDispMode + 1 ) % 2 );
        }

        #region タイトルに戻る
        // Logs out before requesting the title scene.
        if( Input.GetKey( KeyCode.Space ) && Input.GetKeyDown( KeyCode.Q ) )
        {
            MgrGVConnection.Inst.LogOut();
            MgrScene.SetNext( (int)E_SYS_SCENE.TITLE );
        }
        #endregion
        #region 敵/自船表示
        // Flips between showing both ships and only slot 0.
        if (Input.GetKey(KeyCode.Space) && Input.GetKeyDown(KeyCode.S))
        {
            m_eDispShipNum = ( m_eDispShipNum == E_DISP_SHIP_NUM.ALL ) ? E_DISP_SHIP_NUM.SINGLE : E_DISP_SHIP_NUM.ALL;
            if( m_eDispShipNum == E_DISP_SHIP_NUM.SINGLE )
            {
                // Going to SINGLE only destroys slot 1; slot 0 is left as is.
                ShipBase rShipTest = MgrGVShip.Find( m_nShipID[ 1 ] );
                if( rShipTest != null )
                {
                    MgrGVShip.Inst.Destroy( m_nShipID[ 1 ] );
                }
            }
            else
            {
                // Going back to ALL rebuilds both slots, which also destroys and recreates slot 0
                // with its current kind and symbol.
                CreateShip();
            }
        }
        #endregion
        // Same logout-then-switch sequence as the title shortcut, targeting the ocean tester
        // scene.
        if (Input.GetKey(KeyCode.Space) && Input.GetKeyDown(KeyCode.O))
        {
            MgrGVConnection.Inst.LogOut();
            MgrScene.SetNext((int)E_SYS_SCENE.TESTER_OCEAN);
        }


        // Base update runs after the shortcuts, and colours are pushed afterwards so the newest
        // override values reach the ship.
        base.Update();

        // Runs every frame, so an enabled override keeps repainting slot 0 even after CreateShip
        // replaces it.
        UpdateShipColor();
    }

    private void OnGUI()
    {
        // Styles are copied from the current skin on each call so font size and colour changes do
        // not affect the shared skin.
        var rLabelStyle = new GUIStyle( GUI.skin.label );
        var rToggleStyle = new GUIStyle( GUI.skin.toggle );
        rLabelStyle.fontSize = 
        rToggleStyle.fontSize = 16;
        rLabelStyle.normal.textColor =
        rToggleStyle.normal.textColor = Color.white;

        // In ONLY_SHIP mode no controls are drawn, but the camera still follows ship slot 0 using
        // the last slider values.
        if( m_eDispMode == E_DISP_MODE.ONLY_SHIP )
        {
            SetCamPos();
            return;
        }

        #region Infomation
        // Rects are in image space and converted by ImageToReal so the panels scale with the
        // screen.
        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( 0f, 0f, 500f, 500f ) ), rLabelStyle );
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label( "空" , rLabelStyle );
        GUILayout.Label( m_eSkyKind.ToString(), rLabelStyle );
        // Each button step rebuilds sky and ocean through OnChangeSky.
        if( GUILayout.Button( "＋" ) )
        {
            OnChangeSky( 1 );
        }
        if( GUILayout.Button( "－" ) )
        {
            OnChangeSky( -1 );
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label( "海域" , rLabelStyle );
        GUILayout.Label( "(" + (int)m_eOcean + ")" + m_eOcean.ToString() + "【" + GetOceanTypeNew( m_eOcean ) + "】", rLabelStyle );
        if( GUILayout.Button( "＋" ) )
        {
            OnChangeSea( 1 );
        }
        if( GUILayout.Button( "－" ) )
        {
            OnChangeSea( -1 );
        }
        GUILayout.EndHorizontal();

        #region 水関連デバッグパラメータ
        // Water tuning sliders appear only for the new water mode; each call pushes the current
        // value straight into MgrGVOcean.
        if( b_UseNewSea )
        {
            GUILayout.BeginHorizontal();
            GUILayout.Label("WaveScale:", rLabelStyle); 
            GUILayout.Label(scaleTest.ToString(), rLabelStyle);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            // The slider returns the new value, which is stored and then applied, so the ocean
            // sees a change on the same GUI pass.
            scaleTest = GUILayout.HorizontalSlider(scaleTest, 0.001f, 0.007f);
            MgrGVOcean.Inst.ChangeWaveScale(scaleTest);
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            GUILayout.Label("WaveSpeed:", rLabelStyle);
            GUILayout.Label(speedTest.ToString(), rLabelStyle);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            speedTest = GUILayout.HorizontalSlider(speedTest, 0.2f, 5.0f);
            MgrGVOcean.Inst.ChangeSpeed(speedTest);
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            GUILayout.Label("ReflectionRate:", rLabelStyle);
            GUILayout.Label(reflectionRate.ToString(), rLabelStyle);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            reflectionRate = GUILayout.HorizontalSlider(reflectionRate, 0.0f, 1.0f);
            MgrGVOcean.Inst.ChangeReflectionRate(reflectionRate);
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            GUILayout.Label("RefractionRate:", rLabelStyle);
            GUILayout.Label(refractionRate.ToString(), rLabelStyle);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            refractionRate = GUILayout.HorizontalSlider(refractionRate, 0.0f, 1.0f);
            MgrGVOcean.Inst.ChangeRefractionRate(refractionRate);
            GUILayout.EndHorizontal();
        }
        #endregion

        GUILayout.BeginHorizontal();
        // Both buttons set the mode and recreate the ocean, which also reloads the four slider
        // values from the new ocean.
        if (GUILayout.Button("今までの水表現"))
        {
            b_UseNewSea = false;
            CreateOcean();
        }
        if (GUILayout.Button("新しい水表現"))
        {
            b_UseNewSea = true;
            CreateOcean();
        }
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
        GUILayout.EndArea();

        // Help labels are stacked at fixed offsets of 200, 180 and 160 from the image bottom.
        GUILayout.BeginArea(MgrSystem.Inst.ImageToReal(new Rect(0f, MgrSystem.Inst.IMAGE_SIZE.y - 200, 600, 20)), rLabelStyle);
        GUILayout.BeginHorizontal( );
        GUILayout.Label("Space + S キー: 旗艦以外の船表示ON/OFF切替", rLabelStyle);
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( 0f, MgrSystem.Inst.IMAGE_SIZE.y - 180, 600, 20 ) ), rLabelStyle );
        GUILayout.BeginHorizontal();
        GUILayout.Label( "Space + E キー: GUI表示ON/OFF切替", rLabelStyle );
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

        GUILayout.BeginArea(MgrSystem.Inst.ImageToReal(new Rect(0f, MgrSystem.Inst.IMAGE_SIZE.y - 160, 600, 20)), rLabelStyle);
        GUILayout.BeginHorizontal();
        GUILayout.Label("Space + Q キー: デバッグ終了(タイトルに戻る)", rLabelStyle);
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

        // This label is placed in raw screen pixels rather than through ImageToReal.
        GUILayout.BeginArea(new Rect(0f, Screen.height - 140, 300, 200), rLabelStyle);
        GUILayout.BeginHorizontal();
        GUILayout.Label("Space + O キー: 海Testシーンへ飛ぶ", rLabelStyle);
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( MgrSystem.Inst.IMAGE_SIZE.x - 300, 200, 200, 120 ) ), rLabelStyle );
        GUILayout.BeginHorizontal();
        GUILayout.Label( "カメラ距離：", rLabelStyle );
        // Camera sliders only update fields; SetCamPos below turns them into a position.
        m_fCamLen = GUILayout.HorizontalSlider( m_fCamLen, CAM_MIN, CAM_MAX );
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( MgrSystem.Inst.IMAGE_SIZE.x - 300, 220, 200, 120 ) ), rLabelStyle );
        GUILayout.BeginHorizontal();
        GUILayout.Label( "カメラ高度：", rLabelStyle );
        m_fCamPosY = GUILayout.HorizontalSlider( m_fCamPosY, CAM_POS_Y_MIN, CAM_POS_Y_MAX );
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( MgrSystem.Inst.IMAGE_SIZE.x - 300, 240, 200, 120 ) ), rLabelStyle );
        GUILayout.BeginHorizontal();
        GUILayout.Label( "カメラＸ軸：", rLabelStyle );
        m_fCamAngle = GUILayout.HorizontalSlider( m_fCamAngle, CAM_ANGLE_MIN, CAM_ANGLE_MAX );
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

        // Camera is re-placed on every GUI pass so it follows a moving ship.
        SetCamPos();
        #endregion

        #region
        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( 0f, 500, 300, 100 ) ), rLabelStyle );
        GUILayout.BeginVertical();
        GUILayout.BeginHorizontal();
        // Shows slot 0's ship-data ID and its name from master data.
        GUILayout.Label( "船ID:" + m_nShipKind[ 0 ].ToString() , rLabelStyle );
        GUILayout.Label( GetShipName(), rLabelStyle );
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();

        if( GUILayout.Button( "＋" ) )
        {
            ShiftShipID( 1 );
        }
        if( GUILayout.Button( "－" ) )
        {
            ShiftShipID( -1 );
        }
        GUILayout.EndHorizontal();
        // Toggles both ships between sailing and reset; see MoveShip.
        if( GUILayout.Button( "MOVE" ) )
        {
            MoveShip();
        }
        GUILayout.BeginHorizontal();
        GUILayout.Label( "SYMBOL:" + m_nShipSymbol[ 0 ], rLabelStyle );
        if( GUILayout.Button( "＋" ) )
        {
            ShiftShipSymbolID( 1 );
        }
        if( GUILayout.Button( "－" ) )
        {
            ShiftShipSymbolID( -1 );
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        GUILayout.EndArea();       

        int nArrayIndex = 0;
        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( MgrSystem.Inst.IMAGE_SIZE.x - 300, 0f, 300, 200 ) ), rLabelStyle );
        GUILayout.BeginVertical();
        // Builds one override toggle and three RGB rows per kind, advancing nArrayIndex per row to
        // match arFieldTextStr.
        foreach( E_KIND eKind in Enum.GetValues( typeof( E_KIND ) ) )
        {
            // The toggle's return value is written straight into the override flag for this kind.
            GUILayout.BeginHorizontal();
            // フラグ
            m_rColor.m_bOverrideColor[ (int)eKind ] = GUILayout.Toggle( m_rColor.IsOverride( eKind ), S_INFO_DEBUG_SHIP_COLOR.GetColorLabel( eKind ) , rToggleStyle );
            GUILayout.EndHorizontal();

            foreach( E_COLOR eColor in Enum.GetValues( typeof( E_COLOR ) ) )
            {
                GUILayout.BeginHorizontal();
                GUILayout.Label( S_INFO_DEBUG_SHIP_COLOR.GetColorName( eColor ), rLabelStyle );
                // Value before this pass's slider; compared later to tell whether the slider
                // moved.
                int nColorDraw = m_rColor.m_nColor[ (int)eColor, (int)eKind ];
                int nColorTemp = nColorDraw;

                // Text from the previous pass, read before this pass overwrites the stored string.
                string sFieldTempStr = arFieldTextStr[ nArrayIndex ];
                bool bIsHitField = false;

                // Slider writes its result (cast to int) into the colour table first; the text
                // field below may overwrite it.
                m_rColor.m_nColor[ ( int )eColor, ( int )eKind ] = ( int )GUILayout.HorizontalSlider ( nColorDraw , 0f , 255f );
                // Field shows the value from before the slider, capped at 3 characters.
                string sFieldStr = GUILayout.TextField( nColorDraw.ToString() , 3 , GUILayout.Width ( 60f ) );
                byte bFieldValue = 0;

                arFieldTextStr[ nArrayIndex ] = sFieldStr;

                // Only whether the old text parses matters here; the parsed value is not used.
                bool bIsParseField = byte.TryParse( sFieldTempStr , out bFieldValue );

                // If the slider moved this pass and the old text was a valid byte, the slider wins
                // and the typed text is ignored.
                if( bIsParseField && nColorTemp != m_rColor.m_nColor[ (int)eColor, (int)eKind ] )
                {
                    bIsHitField = true;
                }
                // Otherwise a typed change is applied: e.g. editing "120" to "12" stores 12; an
                // empty field stores 0, because TryParse fails and leaves bValue at 0; "300" does
                // not fit a byte and is ignored.
                if( bIsHitField == false && arFieldTextStr[ nArrayIndex ] != nColorDraw.ToString() )
                {
                    byte bValue = 0;
                    bool bChecKNull = false;
                    bool bFieldParse = byte.TryParse( arFieldTextStr[ nArrayIndex ] , out bValue );

                    if( arFieldTextStr[ nArrayIndex ].Length < 1 )
                    {
                        bChecKNull = true;
                    }

                    if( bFieldParse || bChecKNull )
                    {
                        nColorDraw = bValue;
                        m_rColor.m_nColor[ ( int )eColor, ( int )eKind ] = nColorDraw;
                    }
                }

                GUILayout.EndHorizontal();

                nArrayIndex++;
            }
        }
        GUILayout.EndVertical();
        GUILayout.EndArea();
        #endregion

        #region エフェクト
        // Shows INVALID until InitEffectList has created the lists.
        E_EFFECT eEff = E_EFFECT.INVALID;
        if( m_arEffList != null )
        {
            eEff = m_arEffList[ m_nEffIndex ];
        }
        E_EFFECT eBulletEff = E_EFFECT.INVALID;
        if( m_arBulletList != null )
        {
            eBulletEff = m_arBulletList[ m_nBulletEffIndex ];
        }

        GUILayout.BeginArea( MgrSystem.Inst.ImageToReal( new Rect( MgrSystem.Inst.IMAGE_SIZE.x - 300, MgrSystem.Inst.IMAGE_SIZE.y - 150, 300, 150 ) ), rLabelStyle );
        GUILayout.BeginVertical();
        GUILayout.Label( "EFF:" + eEff.ToString(), rLabelStyle );
        GUILayout.BeginHorizontal();
        if( GUILayout.Button( "＋" ) )
        {
            ShiftEff( 1 );
        }
        if( GUILayout.Button( "－" ) )
        {
            ShiftEff( -1 );
        }
        GUILayout.EndHorizontal();
        // Plays the selected effect on ship slot 0.
        if( GUILayout.Button( "EMIT" ) )
        {
            Emit();
        }

        GUILayout.Label( "BULLET:" + eBulletEff.ToString(), rLabelStyle );
        GUILayout.BeginHorizontal();
        if( GUILayout.Button( "＋" ) )
        {
            ShiftBulletEff( 1 );
        }
        if( GUILayout.Button( "－" ) )
        {
            ShiftBulletEff( -1 );
        }
        GUILayout.EndHorizontal();
        // Fires a broadside from slot 0 carrying the selected bullet effect.
        if( GUILayout.Button( "CANNON-EMIT" ) )
        {
            EmitCannon();
        }
        GUILayout.EndVertical();
        GUILayout.EndArea();
        #endregion
    }

    /// <summary>
    /// 生成
    /// </summary>
    public override void OnCreate()
    {
        // Arrays must exist before CreateShip and SetCamPos index them; both slots start with
        // ship-data ID 32 and symbol 0.
        m_nShipID = new int[ 2 ];
        m_nShipKind = new int[] { 32,32 };
        m_nShipSymbol = new int[ 2 ];
        m_bShipMove = new bool[ 2 ];
        m_rColor = new S_INFO_DEBUG_SHIP_COLOR();

        // The sea camera has to be current before SetCamPos asks for it.
        MgrGVCamera.Inst.SetCurrentCamera( MgrGVCamera.E_KIND.SEA_MAIN );
        InitEffectList();
        // Colour tables must be filled before CreateSky and CreateOcean read them through the
        // getters.
        InitDefaultColor();
        CreateSky();
        CreateOcean();
        // Ships come before SetCamPos because the camera is aimed at slot 0.
        CreateShip();
        SetCamPos();

        base.OnCreate();
    }

    /// <summary>
    /// Fixed window size of 960 by 600.
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    public static int CalcHeight()
    {
        return 600;
    }

    /// <summary>
    /// Without ship slot 0 nothing happens; each part is recoloured only while its override toggle
    /// is on.
    /// </summary>
    protected void UpdateShipColor()
    {
        ShipBase rShip = MgrGVShip.Find( m_nShipID[ 0 ] );
        if( rShip == null )
        {
            return;
        }

        if( m_rColor.IsOverride( E_KIND.BODY ) )
        {
            rShip.SetBodyColor( m_rColor.GetColor( E_KIND.BODY ) );
        }
        if( m_rColor.IsOverride( E_KIND.SAIL ) )
        {
            rShip.SetSailColor( m_rColor.GetColor( E_KIND.SAIL ) );
        }
    }

    /// <summary>
    /// Sorts every E_EFFECT by its kind: CANNON goes to the bullet list, INVALID, FIRE, MISS and
    /// LAYER2D are dropped, and any other kind goes to the general list.
    /// </summary>
    protected void InitEffectList()
    {
        m_arEffList = new List<E_EFFECT>();
        m_arEffList.Clear();
        m_arBulletList = new List<E_EFFECT>();
        m_arBulletList.Clear();

        foreach( E_EFFECT eEff in Enum.GetValues( typeof( E_EFFECT ) ) )
        {
            E_EFFECT_KIND eKind = MgrGVEffect.GetKind( eEff );
            switch( eKind )
            {
            case E_EFFECT_KIND.INVALID:
            case E_EFFECT_KIND.FIRE:
            case E_EFFECT_KIND.MISS:
            case E_EFFECT_KIND.LAYER2D:
                break;
            case E_EFFECT_KIND.CANNON:
                m_arBulletList.Add( eEff );
                break;
            default:
                m_arEffList.Add( eEff );
                break;
            }
        }
    }

    /// <summary>
    /// The old sky is destroyed first, then a new one is built for the current weather and region
    /// and tinted from the colour tables.
    /// </summary>
    protected void CreateSky()
    {
        MgrGVSky.Inst.Destroy();
        // Sky kinds are converted to weather values before creation; see ChangeSkyToWeather.
        E_WEATHER eWeather = ChangeSkyToWeather(m_eSkyKind);
        MgrGVSky.Inst.Create(eWeather, m_eOcean, false);
        // 色変更
        MgrGVSky.Inst.ApplyFogColor( GetFogColor() );
        MgrGVSky.Inst.ApplySkyColor( GetSkyColor() );
        MgrGVSky.Inst.ApplyLightColor( GetLightColor() );        
    }

    /// <summary>
    /// Rebuilds the ocean in the chosen rendering mode (FIELD for the new water, OLD otherwise),
    /// applies the table colour, then copies the manager's current tuning values back into the
    /// sliders.
    /// </summary>
    protected void CreateOcean()
    {
        E_OCEAN eOceanType = E_OCEAN.OLD;
        if (b_UseNewSea)
        {
            eOceanType = E_OCEAN.FIELD;
        }

        MgrGVOcean.Inst.Destroy();
        // The colour mode is computed again from the sky kind here instead of read from
        // m_eOceanColor.
        E_OCEAN_COLOR eOceanColor = MgrGVOcean.GetColorMode(m_eSkyKind);
        MgrGVOcean.Inst.Create(eOceanType, Vector3.zero, m_eOcean, m_eSkyKind, eOceanColor); 
        MgrGVOcean.Inst.ApplyOceanColor( GetOceanColor() );

        scaleTest = MgrGVOcean.Inst.tempScaleTest;
        speedTest = MgrGVOcean.Inst.tempSpeedTest;
        reflectionRate = MgrGVOcean.Inst.tempReflTest;
        refractionRate = MgrGVOcean.Inst.tempRefrTest;
    }

    /// <summary>
    /// Wraps within 0..SKY_MAX-1: stepping +1 from SKY_MAX-1 gives SKY_MAX and wraps to 0; stepping
    /// -1 from 0 wraps to SKY_MAX-1.
    /// </summary>
    protected void OnChangeSky( int nShift )
    {
        int temp = (int)m_eSkyKind + nShift;

        if( temp < 0 )
        {
            temp = SKY_MAX - 1;
        }
        else if ( temp >= SKY_MAX )
        {
            temp = 0;
        }

        m_eSkyKind = ( MgrGVSky.E_SKY_KIND )temp;
        // 空から海色に反映
        m_eOceanColor = MgrGVOcean.GetColorMode( m_eSkyKind );
        CreateSky();
        CreateOcean();
    }

    /// <summary>
    /// Wraps within 1..OCEAN_MAX so value 0 is never selected: -1 from 1 gives 0 and wraps to
    /// OCEAN_MAX; +1 from OCEAN_MAX wraps to 1.
    /// </summary>
    protected void OnChangeSea( int nShift )
    {
        int temp = ( int )m_eOcean + nShift;

        if( temp <= 0 )
        {
            temp = OCEAN_MAX;
        }
        else if( temp > OCEAN_MAX )
        {
            temp = 1;
        }

        m_eOcean = ( E_CULTURE_OCEAN )temp;
        CreateSky();
        CreateOcean();
    }


    /// <summary>
    /// 海域のタイプを取得
    /// </summary>
    /// <param name="eOceanCulture">海域</param>
    /// <returns>海域のタイプ</returns>
    public string GetOceanTypeNew(E_CULTURE_OCEAN eOceanCulture)
    {
        // Returns a display label grouping the region into one of three water types; regions not
        // listed give an empty string.
        var type = string.Empty;

        switch (eOceanCulture)
        {
            case E_CULTURE_OCEAN.NORTH_EUROPE:          // 北ヨーロッパ
            case E_CULTURE_OCEAN.IBERIA:                // イベリア
            case E_CULTURE_OCEAN.AFRICA:                // アフリカ
            case E_CULTURE_OCEAN.CENTER_ASIA:           // 中央アジア
            case E_CULTURE_OCEAN.EAST_ASIA:             // 東アジア
            case E_CULTURE_OCEAN.CHINA:                 // 中国
            case E_CULTURE_OCEAN.JAPAN:                 // 日本
            case E_CULTURE_OCEAN.CARIBBEAN:             // カリブ海
                type = "普通";

                break;

            case E_CULTURE_OCEAN.MEDITERRANEAN:         // 地中海
            case E_CULTURE_OCEAN.MIDDLE_EAST:           // 中東
            case E_CULTURE_OCEAN.RUSSIA:                // ロシア
                type = "穏やか";

                break;

            case E_CULTURE_OCEAN.INDIA:                 // インドの海
            case E_CULTURE_OCEAN.PACIFIC:               // 太平洋
            case E_CULTURE_OCEAN.NORTH_AMERICA:         // 北アメリカ
                type = "外海";

                break;

            default:
                break;
        }

        return type;
    }

    /// <summary>
    /// Copies the managers' per-region colour arrays into local tables, shifting by one so region
    /// index 0 in the source is skipped.
    /// </summary>
    protected void InitDefaultColor()
    {
        m_rColFog = new Color[ SKY_MAX, OCEAN_MAX ];
        m_rColSky = new Color[ SKY_MAX, OCEAN_MAX ];
        m_rColLand = new Color[ SKY_MAX, OCEAN_MAX ];
        m_rColOcean = new Color[ OCEAN_COLMAX, OCEAN_MAX ];

        for( int sky = 0; sky < SKY_MAX; sky++ )
        {
            for( int ocean = 0; ocean < OCEAN_MAX; ocean++ )
            {
                var rFog = MgrGVSky.Inst.FOG_COLOR[ sky ];
                var rSky = MgrGVSky.Inst.SKY_COLOR[ sky ];
                var rLand = MgrGVSky.Inst.LAND_COLOR[ sky ];

                // Example: table column 0 holds source COLOR[1], which matches m_eOcean = 1
                // through the getters' "- 1".
                m_rColFog[ sky, ocean ] = rFog.COLOR[ ocean + 1 ];       // 0番目はない
                m_rColSky[ sky, ocean ] = rSky.COLOR[ ocean + 1 ];       // 0番目はない
                m_rColLand[ sky, ocean ] = rLand.COLOR[ ocean + 1 ];       // 0番目はない
            }
        }

        for( int color = 0; color < OCEAN_COLMAX; color++ )
        {
            for( int ocean = 0; ocean < OCEAN_MAX; ocean++ )
            {
                // Rows are ocean colour modes rather than sky kinds, indexed by m_eOceanColor in
                // GetOceanColor.
                var rOcean = MgrGVOcean.Inst.OCEAN_COLOR[ color ];

                m_rColOcean[ color, ocean ] = rOcean.COLOR[ ocean + 1 ]; ;                 // 0番目はない
            }
        }
    }

    /// <summary>
    /// These getters require m_eOcean &gt;= 1; OnChangeSea and the initial value keep it there.
    /// </summary>
    protected Color GetFogColor()
    {
        return m_rColFog[ (int)m_eSkyKind, (int)m_eOcean - 1 ];         // 海[0]はないので-1
    }

    protected Color GetSkyColor()
    {
        return m_rColSky[ (int)m_eSkyKind, (int)m_eOcean - 1 ];         // 海[0]はないので-1
    }

    protected Color GetLightColor()
    {
        return m_rColLand[ (int)m_eSkyKind, (int)m_eOcean - 1 ];       // 海[0]はないので-1
    }

    protected Color GetOceanColor()
    {
        return m_rColOcean[ (int)m_eOceanColor, (int)m_eOcean - 1 ];    // 海[0]はないので-1
    }

    /// <summary>
    /// For each slot, destroys any existing ship, then creates a fresh one from the slot's
    /// ship-data ID and symbol.
    /// </summary>
    protected void CreateShip()
    {
        int nShipNum = ( m_eDispShipNum == E_DISP_SHIP_NUM.ALL ) ? m_nShipID.Length : 1;
        for( int k = 0; k < m_nShipID.Length; k++ )
        {
            // Old instances are destroyed first so a slot never holds two ships.
            ShipBase rShip = MgrGVShip.Find( m_nShipID[ k ] );
            if( rShip != null )
            {
                MgrGVShip.Inst.Destroy( m_nShipID[ k ] );
            }
            // In SINGLE mode slot 1 is only destroyed, not recreated.
            if( m_eDispShipNum == E_DISP_SHIP_NUM.SINGLE && k > 0 )
            {
                return;
            }

            // Missing ship data ends creation for this and any later slot.
            var shipBase = MgrGVFix.FindDataShipBase( m_nShipKind[ k ] );
            if (shipBase == null)
            {
                return;
            }

            // Ships are created as MAP type using the model from master data and symbol + 200 as
            // the mapping ID.
            var infoCreate = new MgrGVShip.S_INFO_CREATE();

            infoCreate.TYPE = MgrGVShip.E_TYPE.MAP;

            // 船モデルID
            infoCreate.MODEL_ID = shipBase.MODEL_ID;
            // マッピングID
            infoCreate.SYMBOL_ID = m_nShipSymbol[ k ] + 200;

            // モデルID
            m_nShipID[ k ] = MgrGVShip.Inst.CreateShip( infoCreate );

            // Places slots apart: slot 0 at (0, 0), slot 1 at (-100, 100).
            ShipBase rShip2 = MgrGVShip.Find( m_nShipID[ k ] );
            if( rShip2 != null )
            {
                rShip2.SetPosForce( new Vector2( k * -100, k * 100 ) );
            }
        }
    }

    /// <summary>
    /// Orbits the camera around ship slot 0 at a fixed 15 degree pitch, using the distance, yaw and
    /// height sliders.
    /// </summary>
    protected void SetCamPos()
    {
        CameraBase rCamera = MgrGVCamera.Inst.GetCurrentCamera();
        if( rCamera == null )
        {
            Debug.LogError( "Camera is Null" );
            return;
        }
        ShipMap rShipMap = MgrGVShip.Find( m_nShipID[ 0 ] ) as ShipMap;
        if( rShipMap == null )
        {
            return;
        }

        // With both ships shown, camera and target shift 50 units along x toward slot 1's side.
        float diff_x = ( m_eDispShipNum == E_DISP_SHIP_NUM.SINGLE ) ? 0f : -50f;
        float fCameraDegree = 15f * Mathf.Deg2Rad;
        // Splits the distance into height and ground radius: for length 200, height = 200 * sin 15
        // ≈ 51.8 and radius = 200 * cos 15 ≈ 193.2.
        float fDegreeLenY = m_fCamLen * Mathf.Sin( fCameraDegree );
        float fLen = m_fCamLen * Mathf.Cos( fCameraDegree );
        // Yaw spreads the radius over x and z: at 0 degrees all 193.2 goes to z; at 90 degrees it
        // goes to x.
        float fDegreeLenYtoDegreeX = diff_x + ( fLen * Mathf.Sin( m_fCamAngle * Mathf.Deg2Rad ) );
        float fDegreeLenYtoDegreeZ = fLen * Mathf.Cos( m_fCamAngle * Mathf.Deg2Rad );
        float px = rShipMap.GetPos().x;
        float py = rShipMap.GetPos().y;

        // The ship's 2D position maps to world x and z; e.g. ship at (0, 0), ALL mode, yaw 0,
        // height 0 gives camera (-50, 51.8, 193.2) looking at (-50, 0, 0).
        Vector3 rCamPos = new Vector3( fDegreeLenYtoDegreeX + px, m_fCamPosY + fDegreeLenY, fDegreeLenYtoDegreeZ + py );
        Vector3 rRefPos = new Vector3( diff_x + px, 0f, 0f + py );
        rCamera.SetPosRef( rCamPos, rRefPos );
    }

    /// <summary>
    /// Shifts both slots' ship-data IDs together, wrapping within 1..NUM, then rebuilds the ships.
    /// </summary>
    protected void ShiftShipID( int nShift )
    {
        int nMin = 1;
        int nMax = MgrGVFix.GetArrayShipBase().NUM;

        for( int k = 0; k < m_nShipID.Length; k++ )
        {
            // Example with NUM = 40: 40 + 1 = 41 wraps to 1, and 1 - 1 = 0 wraps to 40.
            m_nShipKind[ k ] += nShift;
            if( m_nShipKind[ k ] > nMax )
            {
                m_nShipKind[ k ] = nMin;
            }
            else if( m_nShipKind[ k ] < nMin )
            {
                m_nShipKind[ k ] = nMax;
            }
        }

        CreateShip();
    }

    /// <summary>
    /// Same wrapping scheme for symbols within 1..GetSymbolNum; from the initial 0, "+" gives 1 and
    /// "-" gives -1, which wraps to the maximum.
    /// </summary>
    protected void ShiftShipSymbolID( int nShift )
    {
        int nMin = 1;
        int nMax = MgrGVFix.GetArrayShipParts().GetSymbolNum();

        for( int k = 0; k < m_nShipSymbol.Length; k++ )
        {
            m_nShipSymbol[ k ] += nShift;
            if( m_nShipSymbol[ k ] > nMax )
            {
                m_nShipSymbol[ k ] = nMin;
            }
            else if( m_nShipSymbol[ k ] < nMin )
            {
                m_nShipSymbol[ k ] = nMax;
            }
        }

        CreateShip();
    }

    /// <summary>
    /// Each press flips every slot between moving and reset; a missing ship ends the loop for it
    /// and any later slot.
    /// </summary>
    protected void MoveShip()
    {
        for( int k = 0; k < m_bShipMove.Length; k++ )
        {
            // Flags flip even when the ship lookup then fails.
            m_bShipMove[ k ] = !m_bShipMove[ k ];
            ShipMap rShipMap = MgrGVShip.Find( m_nShipID[ k ] ) as ShipMap;
            if( rShipMap == null )
            {
                return;
            }
            if( m_bShipMove[ k ] )
            {
                // Moving sets a local velocity of 25 along z and starts a trail.
                Vector3 rVelo = new Vector3( 0f, 0f, 25f );
                rShipMap.SetLocalVelocity( rVelo );
                rShipMap.SetTrail( 20f );
                rShipMap.StartTrail();
            }
            else
            {
                // Stopping puts the ship back at its spawn point from CreateShip, facing (1, 0),
                // and ends the trail.
                rShipMap.SetLocalVelocity( Vector3.zero );
                rShipMap.SetPosForce( new Vector2( k * -100, k * 100 ) );
                rShipMap.SetDirForce( new Vector2( 1f, 0f ) );
                rShipMap.StopTrail();
            }
        }
    }

    /// <summary>
    /// Wraps within 0..Count-1 of the general effect list.
    /// </summary>
    protected void ShiftEff( int nShift )
    {
        int nMin = 0;
        int nMax = m_arEffList.Count - 1;

        m_nEffIndex += nShift;
        if( m_nEffIndex < nMin )
        {
            m_nEffIndex = nMax;
        }
        else if( m_nEffIndex > nMax )
        {
            m_nEffIndex = nMin;
        }
    }

    protected void ShiftBulletEff( int nShift )
    {
        int nMin = 0;
        int nMax = m_arBulletList.Count - 1;

        m_nBulletEffIndex += nShift;
        if( m_nBulletEffIndex < nMin )
        {
            m_nBulletEffIndex = nMax;
        }
        else if( m_nBulletEffIndex > nMax )
        {
            m_nBulletEffIndex = nMin;
        }
    }

    /// <summary>
    /// Only STATE and BOMB kinds are played; other kinds in the general list do nothing here.
    /// </summary>
    protected void Emit()
    {
        ShipBase rShip = MgrGVShip.Find( m_nShipID[ 0 ] ) ;
        if( rShip == null )
        {
            return;
        }
        // クリックされたらエフェクト再生
        E_EFFECT eEff = m_arEffList[ m_nEffIndex ];
        E_EFFECT_KIND eKind = MgrGVEffect.GetKind( eEff );
        switch( eKind )
        {
        case E_EFFECT_KIND.STATE:
            rShip.EmitEffect( eEff, false );
            break;
        case E_EFFECT_KIND.BOMB:
            // Damage effects are sent with fixed arguments on the left side.
            rShip.EmitDamageEffect( eEff, 5, ShipBase.E_SHIP_SIDE.LEFT, 0f, 0.5f );
            break;
        }
    }

    /// <summary>
    /// EmitFireEffect returns one delay per shot; each delay gets a bullet object whose effect
    /// starts after that same delay.
    /// </summary>
    protected void EmitCannon()
    {
        ShipBase rShip = MgrGVShip.Find( m_nShipID[ 0 ] );
        if( rShip == null )
        {
            return;
        }

        float[] arDelay = rShip.EmitFireEffect( 10, ShipBase.E_SHIP_SIDE.LEFT );
        for( int k = 0; k < arDelay.Length; k++ )
        {
            // Each bullet starts at a random left-side muzzle and faces the muzzle's forward
            // direction.
            GameObject rObject = new GameObject( "TestBullet" );
            Transform rMuzzle = rShip.GetRandFirePosL();
            rObject.transform.localPosition = rMuzzle.position;
            rObject.transform.forward = rMuzzle.forward;
            rObject.transform.localScale = Vector3.one;
            TestBullet rTestBullet = rObject.AddComponent<TestBullet>();
            rTestBullet.fDelay = arDelay[ k ];
            // The currently selected bullet effect is attached to the bullet transform, so it
            // travels with it.
            E_EFFECT eEffect = m_arBulletList[ m_nBulletEffIndex ];
            MgrGVEffect.Emit( eEffect, rObject.transform, arDelay[ k ] );
        }
    }

    /// <summary>
    /// Plays an effect at the ship's status effect point.
    /// </summary>
    protected void EmitState( E_EFFECT eEff, ShipBase rShip )
    {
        Transform rPos = rShip.GetEffPos( ShipBase.E_EFF_POS.STATUS );
        MgrGVEffect.Emit( eEff, rPos, false );
    }

    /// <summary>
    /// Name of slot 0's ship data, or an empty string when the ID has no data.
    /// </summary>
    protected string GetShipName()
    {
        string sShipName = string.Empty;
        var index = m_nShipKind[0];
        var shipBase = MgrGVFix.FindDataShipBase(index);
        if (shipBase == null)
        {
            return sShipName;
        }

        sShipName = shipBase.NAME;

        return sShipName;
    }

    /// <summary>
    /// SkyからWeatherに変換
    /// </summary>
    protected E_WEATHER ChangeSkyToWeather(MgrGVSky.E_SKY_KIND eSkyKind)
    {
        // Sky kinds without a listed case map to SUNNY.
        switch (eSkyKind)
        {
            case MgrGVSky.E_SKY_KIND.SUNNY:
                return E_WEATHER.SUNNY;
            case MgrGVSky.E_SKY_KIND.CLOUDY:
                return E_WEATHER.CLOUD;
            case MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY:
                return E_WEATHER.SUNNY_CLOUDY;
            case MgrGVSky.E_SKY_KIND.STORM:
                return E_WEATHER.STORM;
            default:
                return E_WEATHER.SUNNY;
        }
    }
    #endregion
}
