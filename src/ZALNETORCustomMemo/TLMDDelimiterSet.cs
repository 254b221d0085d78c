namespace ZALNETOR.Vcl.ZALNETORCustomMemo
{
	/// <summary>
	/// The memo asks its Delimiters (the edit's 32-byte character set) for a character's place:
	/// the character code when the set holds it, else -1.
	/// </summary>
	internal static class TLMDDelimiterSet
	{
		public static int IndexOf(this byte[] aSet, char c)
		{
			int b = (byte)c;
			return aSet != null && (b >> 3) < aSet.Length && (aSet[b >> 3] & (1 << (b & 7))) != 0 ? b : -1;
		}
	}
}
