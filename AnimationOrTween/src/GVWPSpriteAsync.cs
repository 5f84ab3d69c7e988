/*
 * Describes an image window to open: a key ID with an optional sub key, the window kind, a screen
 * anchor and a scaling rule. All of these are fixed at construction and read back through
 * properties. The three constructors differ only in how many of these values the caller supplies.
 */
using UnityEngine;

public class GVWPSpriteAsync {
	/// <summary>
	/// ウィンドウタイプ
	/// </summary>
	public enum E_WND_TYPE {
		/// <summary>
		/// INVALID is 0, so an unset E_WND_TYPE reads as INVALID.
		/// </summary>
		INVALID = 0,
		CHART,			//!< 海図
		OFFICER,		//!< 提督顔
		OFFICER_FACE,	//!< 提督顔
		SHIP,			//!< 船
		TRADE,			//!< 交易リザルト時の獲得アイテム
		SHIP_PART,
	};

	/// <summary>
	/// 指定位置
	/// </summary>
	public enum E_BASE_POS {
		NORMAL = 0,         //!< スクリーンの真ん中を基準に描画.
		RIGHT,              //!< スクリーンの右を基準に描画.
		BOTTOM,             //!< スクリーンの下を基準に描画.
		RIGHT_BOTTOM,       //!< スクリーンの右下を基準に描画.
		CENTER,				//!< 任意位置
	};

	/// <summary>
	/// ウィンドウのサイズタイプ
	/// </summary>
	public enum E_WND_SIZE {
		VALIABLE = 0,   //!< ウィンドウの拡大率を画面解像度に対応させる.
		FIXED,          //!< ウィンドウの拡大率を初期化値から変更させない.
	};

	private E_WND_TYPE		m_eType;
	private E_BASE_POS		m_ePos;
	private E_WND_SIZE		m_eSizeType;
	private int				m_nKeyID;
	private	int				m_nSubKeyID;

	//! コンストラクタ
	public GVWPSpriteAsync(	int					_param,
							E_WND_TYPE			_eType,
							E_BASE_POS			_ePos)
	{
		m_nKeyID					= _param;
		// The two shorter constructors default SUB_ID to 0 and SIZE_TYPE to VALIABLE, which scales
		// the window with screen resolution.
		m_nSubKeyID					= 0;
		m_eType						= _eType;
		m_ePos						= _ePos;
		m_eSizeType					= E_WND_SIZE.VALIABLE;
	}

	//! コンストラクタ
	public GVWPSpriteAsync(	int					_param,
							int					_paramSub,
							E_WND_TYPE			_eType,
							E_BASE_POS			_ePos)
	{
		m_nKeyID					= _param;
		m_nSubKeyID					= _paramSub;
		m_eType						= _eType;
		m_ePos						= _ePos;
		m_eSizeType					= E_WND_SIZE.VALIABLE;
	}

	//! コンストラクタ
	public GVWPSpriteAsync(	int					_param,
							int					_paramSub,
							E_WND_TYPE			_eType,
							E_BASE_POS			_ePos,
							E_WND_SIZE			_eSize)
	{
		m_nKeyID					= _param;
		m_nSubKeyID					= _paramSub;
		m_eType						= _eType;
		m_ePos						= _ePos;
		// Only this constructor lets a caller choose FIXED, which keeps the window's initial
		// scale.
		m_eSizeType					= _eSize;
	}

	public int ID {
		get{ return m_nKeyID; }
	}

	public int SUB_ID {
		get{ return m_nSubKeyID; }
	}

	public E_WND_TYPE TYPE {
		get{ return m_eType; }
	}

	public E_BASE_POS POS {
		get{ return m_ePos; }
	}

	public E_WND_SIZE SIZE_TYPE {
		get{ return m_eSizeType; }
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
}
