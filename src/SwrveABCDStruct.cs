/// <summary>
/// Holds four unsigned 32-bit values, 128 bits in total, as a plain value type.
/// </summary>
internal struct SwrveABCDStruct
{
	public uint A;
	public uint B;
	public uint C;
	public uint D;
}
