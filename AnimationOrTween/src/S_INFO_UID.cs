/// <summary>
/// Wraps a ulong unique ID with an extra TO_BREAK flag that plays no part in equality, hashing or
/// arithmetic. Equals, GetHashCode and the == operators compare only the ID, so two instances with
/// the same ID are equal. The arithmetic operators return new instances, and the comparison
/// operators also accept a raw ulong.
/// </summary>
public class S_INFO_UID
{
	public S_INFO_UID(){ ID = 0; }
	public S_INFO_UID( ulong _nUID ){ ID = _nUID; }
	public S_INFO_UID(ulong _nUID, bool _bToBreak){ ID = _nUID; TO_BREAK = _bToBreak; }
	/// <summary>
	/// A negative int is cast without a check, so -1 becomes ulong.MaxValue.
	/// </summary>
	public S_INFO_UID( int _nUID ){ ID = (ulong)_nUID; }

	private ulong m_nUniqueID;
	public ulong ID{
		get{ return m_nUniqueID; }
		set{ m_nUniqueID = value; }
	}

	private bool m_bToBreak;

	public static S_INFO_UID ZERO {
		get {
			// Creates a new instance on each call, so compare it with == or IsZero rather than by
			// reference.
			return new S_INFO_UID(0);
		}
	}

	public bool TO_BREAK {
		get {
			return m_bToBreak;
		}
		set {
			m_bToBreak = value;
		}
	}

	public override bool Equals(object _rObject)
	{
		if( _rObject == null )
			return false;

		S_INFO_UID rS_INFO_UID = _rObject as  S_INFO_UID;
		if( (object)rS_INFO_UID == null )
			return false;

		return m_nUniqueID == rS_INFO_UID.m_nUniqueID;
	}

	public bool Equals( S_INFO_UID _rS_INFO_UID )
	{
		if( (object)_rS_INFO_UID == null )
			return false;

		return m_nUniqueID == _rS_INFO_UID.m_nUniqueID;
	}

	public override int GetHashCode()
	{
		// The modulo is applied first and the result is then XORed with 17: ID 12345678 gives
		// 2345678 ^ 17 = 2345695. Equal IDs always give equal hashes.
		return (int)( m_nUniqueID % 10000000 ^ 17 );
	}

	public bool IsZero()
	{
		return ( 0L == m_nUniqueID );
	}

	// 加算
	public static S_INFO_UID operator +( S_INFO_UID x, S_INFO_UID y )
	{
		// Arithmetic is on ulong in the default unchecked context, so subtracting a larger ID
		// wraps around, and / or % by a zero ID throws DivideByZeroException.
		return new S_INFO_UID( x.ID + y.ID );
	}
	// 減算
	public static S_INFO_UID operator -( S_INFO_UID x, S_INFO_UID y )
	{
		return new S_INFO_UID( x.ID - y.ID );
	}
	// 乗算
	public static S_INFO_UID operator *( S_INFO_UID x, S_INFO_UID y )
	{
		return new S_INFO_UID( x.ID * y.ID );
	}
	// 除算
	public static S_INFO_UID operator /( S_INFO_UID x, S_INFO_UID y )
	{
		return new S_INFO_UID( x.ID / y.ID );
	}
	// 剰余算
	public static S_INFO_UID operator %( S_INFO_UID x, S_INFO_UID y )
	{
		return new S_INFO_UID( x.ID % y.ID );
	}

	// ブール演算子
	public static bool operator ==( S_INFO_UID x, S_INFO_UID y )
	{
		// Two nulls are equal, and a null compared with a non-null is not.
		if( ReferenceEquals( x, y ) )
			return true;

		if( ( (object)x == null ) || ( (object)y == null ) )
			return false;

		return  ( x.ID == y.ID );
	}

	public static bool operator !=( S_INFO_UID x, S_INFO_UID y )
	{
		return !( x == y );
	}

	public static bool operator >( S_INFO_UID x, S_INFO_UID y )
	{
		// The ordering operators read ID from both operands, so neither may be null.
		return ( x.ID > y.ID );
	}

	public static bool operator <( S_INFO_UID x, S_INFO_UID y )
	{
		return ( x.ID < y.ID );
	}

	public static bool operator >=( S_INFO_UID x, S_INFO_UID y )
	{
		return ( x.ID >= y.ID );
	}

	public static bool operator <=( S_INFO_UID x, S_INFO_UID y )
	{
		return ( x.ID <= y.ID );
	}

	public static bool operator ==( S_INFO_UID x, ulong y )
	{
		if( (object)x == null )
			return false;

		return ( x.ID == y );
	}

	public static bool operator !=( S_INFO_UID x, ulong y )
	{
		return !( x == y );
	}

	public static bool operator >( S_INFO_UID x, ulong y )
	{
		return ( x.ID > y );
	}

	public static bool operator <( S_INFO_UID x, ulong y )
	{
		return ( x.ID < y );
	}

	public static bool operator >=( S_INFO_UID x, ulong y )
	{
		return ( x.ID >= y );
	}

	public static bool operator <=( S_INFO_UID x, ulong y )
	{
		return ( x.ID <= y );
	}

}
