/*
 * 60-byte pad and slew setting block: twenty one-byte settings, the ODT word at offset 20, two
 * flag bytes, six reserved bytes, and a DLL offset at 32.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_PAD_CONFIG                                 // 5025, V1.00
    {
        public byte padale;
        public byte padcle;
        public byte padre;
        public byte padwe;
        public byte padrdy;
        public byte padwp;
        public byte paddqs;
        public byte padfd;
        public byte padce;
        public byte slrdy;
        public byte slwp;
        public byte slale;
        public byte slcle;
        public byte slwe;
        public byte slre;
        public byte sldqs;
        public byte slfd;
        public byte slce;
        public byte slreb;
        public byte slqsb;
        public UInt32 odt;
        public byte odt_en;
        public byte padsetting_valid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] rsvd1;
        public UInt32 dll_sdll_offset;

        /// <summary>
        /// Six UInt32 entries take 24 bytes rather than six, bringing the struct from 36 to 60
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] rsvd2;
    } // Pad Config
}
