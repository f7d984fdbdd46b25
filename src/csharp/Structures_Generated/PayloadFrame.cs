/*
 * Places a DeviceState, then a FirmwareImage, then 3072 inline payload bytes, with no padding
 * between them.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PayloadFrame
{
	public DeviceState State;
	public FirmwareImage Image;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3072)]
	public byte[] Payload;
}
