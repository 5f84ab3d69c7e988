/// <summary>
/// 自ギルド情報
/// </summary>
public class S_RECV_GUILD_INFO_DATA : JSONPack {
	
	public int GUILD_INFO_GUILD_ID;
	public string GUILD_INFO_GUILD_NAME;
	public int GUILD_INFO_GUILD_POLICY;
	public int GUILD_INFO_GUILD_LV;
	public int GUILD_INFO_GUILD_LEADER;
	/// <summary>
	/// The member ID, level and name arrays are three separate fields, and nothing here checks that
	/// their lengths agree.
	/// </summary>
	public int[] GUILD_INFO_MEMBER_ID;
	public int[] GUILD_INFO_MEMBER_LV;
	public string[] GUILD_INFO_MEMBER_NAME;
	
	

	public S_RECV_GUILD_INFO_DATA () {
	}

	/// <summary>
	/// Builds a new S_UT_GUILD_INFO by copying all eight GUILD_INFO_ fields to their names without
	/// that prefix. The arrays are assigned, not copied, in this method.
	/// </summary>
	public S_UT_GUILD_INFO GET_GUILD_INFO () {

		return new S_UT_GUILD_INFO () {
			GUILD_ID = this.GUILD_INFO_GUILD_ID, 
			GUILD_NAME = this.GUILD_INFO_GUILD_NAME, 
			GUILD_POLICY = this.GUILD_INFO_GUILD_POLICY, 
			GUILD_LV = this.GUILD_INFO_GUILD_LV, 
			GUILD_LEADER = this.GUILD_INFO_GUILD_LEADER, 
			MEMBER_ID = this.GUILD_INFO_MEMBER_ID, 
			MEMBER_LV = this.GUILD_INFO_MEMBER_LV, 
			MEMBER_NAME = this.GUILD_INFO_MEMBER_NAME, 
		};
	}
}
