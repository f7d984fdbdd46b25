using Classes;
using BIG2FBXcs;

namespace fae_tool
{
	// the parsers' helpers: SystemUtils (fae_tool/fae_tool/Helper.cs) holds them under other names
	static class Common
	{
		public static T Byte_To_Struct<T>(byte[] bytes) where T : struct => SystemUtils.BytesToStruct<T>(bytes);
		public static string ByteArrayToString(byte[] bytes) => SystemUtils.BytesToHexString(bytes);
		/// <summary>
		/// Fractions of a millisecond are dropped; negative or oversized values throw
		/// OverflowException.
		/// </summary>
		public static string Time_String(decimal ms) => SystemUtils.FormatDuration((ulong)ms);
	}
}
