/*
 * Declares three data packs that carry the same system fields and the same village arrays, and
 * differ only in the fields declared first. Each class has GET_SYSTEM and GET_VILLAGE, which build
 * a new S_UT_SYSTEM or S_UT_VILLAGE by assigning the pack's own fields in an object initializer,
 * with nothing computed, checked or cached. The fields declared before the system block go into
 * neither result, so callers read them from the pack itself. The blocks and getters are repeated
 * in each class, so a layout change must be made in all three.
 */
using UnityEngine;

//From S

public class S_RECV_VILLAGE_MOVE_DATA : JSONPack {

	/// <summary>
	/// Not copied by either getter, and it stays 0 unless assigned, because the constructor sets
	/// nothing.
	/// </summary>
	public byte		ACTION;

	// system
	public string		SYSTEM_SERVER_TIME;		/* unix timestamp */	// サーバ時刻
	/// <summary>
	/// Held as a byte rather than a bool, so readers test it as a number, for example against 0.
	/// </summary>
	public byte			SYSTEM_SERIAL_ENABLE;	/* bool */				// ユーザ用セリアル利用可否
	public byte			SYSTEM_CPU_32BIT_LIMIT;	/* bool */				// 32bit機での高負荷機能を封印(遠征マシマシ海戦数を1にし、輸送船を別処理にする)
	// /system

	// village
	public byte[]		VILLAGE_INDEX;							// ムラの番号(右利き配列EX.フトロン港→0,プトロン港→1)
	/// <summary>
	/// Nothing here checks that the six village arrays are non-null or equal in length, and an
	/// array that is never set is assigned into the GET_VILLAGE result as null.
	/// </summary>
	public byte[]		VILLAGE_BUILD_ID;						// ムラの現在のビルドID(建造物の種類)
	public byte[]		VILLAGE_BUILD_LV;						// ムラの現在のビルドLV(建造物の レベル)
	public string[]		VILLAGE_ACTIVE_TIME;	 /* timestamp */// 起動した時準備完了時間（各ムラごと）
	public byte[]		VILLAGE_STATE;	/* case KJCONST::BUILD_STATE */	// ムラの状態
	public string[]		VILLAGE_ACTON_TIME; /* timestamp */		// ムラの状態によって変わる時間（NO_WORK時 NO_BUILD_TIME/WORK_BUILD_END_TIME)
	// /village

	public S_RECV_VILLAGE_MOVE_DATA() {
	}

	/// <summary>
	/// Builds a new S_UT_SYSTEM on each call, so two calls never return the same instance.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM() {
		return new S_UT_SYSTEM() {
			SERVER_TIME		= this.SYSTEM_SERVER_TIME,
			SERIAL_ENABLE		= this.SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT		= this.SYSTEM_CPU_32BIT_LIMIT,
		};
	}

	public S_UT_VILLAGE GET_VILLAGE() {
		return new S_UT_VILLAGE() {
			INDEX		= this.VILLAGE_INDEX,
			BUILD_ID		= this.VILLAGE_BUILD_ID,
			BUILD_LV		= this.VILLAGE_BUILD_LV,
			ACTIVE_TIME		= this.VILLAGE_ACTIVE_TIME,
			STATE		= this.VILLAGE_STATE,
			ACTON_TIME		= this.VILLAGE_ACTON_TIME,
		};
	}
}

public class S_RECV_VILLAGE_BUILD_READY_DATA : JSONPack {

	/// <summary>
	/// INDEX and BUILD_LIST exist only in this class and go into neither getter result.
	/// </summary>
	public byte			INDEX;					// 入港機能を開放したムラのINDEX
	public byte[]		BUILD_LIST;				// 選んだ港で準備できる船の種類

	// system
	public string		SYSTEM_SERVER_TIME;		/* unix timestamp */	// サーバ時刻
	public byte			SYSTEM_SERIAL_ENABLE;	/* bool */				// ユーザ用セリアル利用可否
	public byte			SYSTEM_CPU_32BIT_LIMIT;	/* bool */				// 32bit機での高負荷機能を封印(遠征マシマシ海戦数を1にし、輸送船を別処理にする)
	// /system

	// village
	public byte[]		VILLAGE_INDEX;							// ムラの番号(右利き配列EX.フトロン港→0,プトロン港→1)
	public byte[]		VILLAGE_BUILD_ID;						// ムラの現在のビルドID(建造物の種類)
	public byte[]		VILLAGE_BUILD_LV;						// ムラの現在のビルドLV(建造物の レベル)
	public string[]		VILLAGE_ACTIVE_TIME;	 /* timestamp */// 起動した時準備完了時間（各ムラごと）
	public byte[]		VILLAGE_STATE;	/* case KJCONST::BUILD_STATE */	// ムラの状態
	public string[]		VILLAGE_ACTON_TIME; /* timestamp */		// ムラの状態によって変わる時間（NO_WORK時 NO_BUILD_TIME/WORK_BUILD_END_TIME)
	// /village

	public S_RECV_VILLAGE_BUILD_READY_DATA() {
	}

	public S_UT_SYSTEM GET_SYSTEM() {
		return new S_UT_SYSTEM() {
			SERVER_TIME		= this.SYSTEM_SERVER_TIME,
			SERIAL_ENABLE		= this.SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT		= this.SYSTEM_CPU_32BIT_LIMIT,
		};
	}

	public S_UT_VILLAGE GET_VILLAGE() {
		return new S_UT_VILLAGE() {
			INDEX		= this.VILLAGE_INDEX,
			BUILD_ID		= this.VILLAGE_BUILD_ID,
			BUILD_LV		= this.VILLAGE_BUILD_LV,
			ACTIVE_TIME		= this.VILLAGE_ACTIVE_TIME,
			STATE		= this.VILLAGE_STATE,
			ACTON_TIME		= this.VILLAGE_ACTON_TIME,
		};
	}
}

public class S_RECV_VILLAGE_BUILD_DATA : JSONPack {

	/// <summary>
	/// Like ACTION and the leading fields of the class above, this field is outside both getter
	/// results.
	/// </summary>
	public byte			INDEX;					// 右利き配列で 起動した場所のINDEX

	// system
	public string		SYSTEM_SERVER_TIME;		/* unix timestamp */	// サーバ時刻
	public byte			SYSTEM_SERIAL_ENABLE;	/* bool */				// ユーザ用セリアル利用可否
	public byte			SYSTEM_CPU_32BIT_LIMIT;	/* bool */				// 32bit機での高負荷機能を封印(遠征マシマシ海戦数を1にし、輸送船を別処理にする)
	// /system

	// village
	public byte[]		VILLAGE_INDEX;							// ムラの番号(右利き配列EX.フトロン港→0,プトロン港→1)
	public byte[]		VILLAGE_BUILD_ID;						// ムラの現在のビルドID(建造物の種類)
	public byte[]		VILLAGE_BUILD_LV;						// ムラの現在のビルドLV(建造物の レベル)
	public string[]		VILLAGE_ACTIVE_TIME;	 /* timestamp */// 起動した時準備完了時間（各ムラごと）
	public byte[]		VILLAGE_STATE;	/* case KJCONST::BUILD_STATE */	// ムラの状態
	public string[]		VILLAGE_ACTON_TIME; /* timestamp */		// ムラの状態によって変わる時間（NO_WORK時 NO_BUILD_TIME/WORK_BUILD_END_TIME)
	// /village

	public S_RECV_VILLAGE_BUILD_DATA() {
	}

	public S_UT_SYSTEM GET_SYSTEM() {
		return new S_UT_SYSTEM() {
			SERVER_TIME		= this.SYSTEM_SERVER_TIME,
			SERIAL_ENABLE		= this.SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT		= this.SYSTEM_CPU_32BIT_LIMIT,
		};
	}

	/// <summary>
	/// Uses the same mapping as the two classes above: each VILLAGE_ prefix is dropped, so
	/// VILLAGE_STATE goes to STATE.
	/// </summary>
	public S_UT_VILLAGE GET_VILLAGE() {
		return new S_UT_VILLAGE() {
			INDEX		= this.VILLAGE_INDEX,
			BUILD_ID		= this.VILLAGE_BUILD_ID,
			BUILD_LV		= this.VILLAGE_BUILD_LV,
			ACTIVE_TIME		= this.VILLAGE_ACTIVE_TIME,
			STATE		= this.VILLAGE_STATE,
			ACTON_TIME		= this.VILLAGE_ACTON_TIME,
		};
	}
}
