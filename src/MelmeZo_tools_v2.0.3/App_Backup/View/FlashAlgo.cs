/*
 * Groups four lists of 32-bit entries, one per failure kind, under a single byte value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace fae_tool
{
    internal struct BadBlockData
    {
        public byte Phy_ce;
        /// <summary>
        /// A default instance leaves all four lists null, so create each one before adding entries.
        /// </summary>
        public List<UInt32> Early_bad_List;
        public List<UInt32> Read_fail_List;
        public List<UInt32> Program_fail_List;
        public List<UInt32> Erase_fail_List;
    };
}
