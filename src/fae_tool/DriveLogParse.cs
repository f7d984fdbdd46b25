/*
 * Turns one raw binary drive-log record into a single comma-separated text line. DriveLogResult
 * pins the byte buffer, reads it as a DriveLog header, splits its first 64-bit word into time,
 * event, ubFUI and status, and appends three more 64-bit words in hex. It then looks for a
 * structure type in the fae_tool namespace whose name equals the event's enum name, reads a
 * 25-byte slice of the record as that type, and passes it to DriveLogResult_BitField. That helper
 * expands packed bit fields for the types it knows. When it declines, the caller appends the
 * type's plain public fields instead, so every line starts with the same seven header columns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Drawing;

namespace fae_tool
{
    /// <summary>
    /// Stateless helper class: both methods are static and share no fields, so calls from several
    /// places need no ordering between them.
    /// </summary>
    public class DriveLogParse
    {
        public const Int32 MAX_GR_NUMBER = 4;
        public const Int32 FTL_MAX_GC_SRC_UNIT_NUM = 8;
        public const Int32 RAIDECCMAP_BMP_NEEDED_BYTE_NUM_FOR_PLANES_PER_GROUP = 4;
        public const Int32 GR_TYPE_NUM = 4;
        #region =============== DriveLogResult ===============
        /// <summary>
        /// Builds the text line for one record: event name, time, ubFUI, status and three hex
        /// words, then event-specific columns. The record must be at least 32 bytes long because of
        /// the payload copy below. An event whose name has no matching type still yields the seven
        /// header columns and nothing more.
        /// </summary>
        public static string DriveLogResult(byte[] driveLogBuf)
        {
            // The array is pinned so the garbage collector cannot move it while its address is
            // used. The handle is released right after PtrToStructure has built the managed
            // DriveLog, which no longer refers to the array.
            GCHandle hObject_byteArray = GCHandle.Alloc(driveLogBuf, GCHandleType.Pinned);
            // PtrToStructure reads Marshal.SizeOf(typeof(DriveLog)) bytes from the address without
            // looking at the array's length, so the caller must pass at least that many bytes.
            DriveLog dl = (DriveLog)Marshal.PtrToStructure(hObject_byteArray.AddrOfPinnedObject(), typeof(DriveLog));
            hObject_byteArray.Free();

            // The first 64-bit word packs four values: bits 0-38 are the time, bits 39-47 the
            // event code, bits 48-55 ubFUI and bits 56-63 ubStatus. For example,
            // 0x0A05008000000010 gives time 16, event code 1, ubFUI 5 and ubStatus 0x0A.
            UInt64 time = (dl.BitFiled1_UInt64)& 0x7fffffffff;
            // The 9-bit code is cast to DriveLogEvent without any range check. A code with no
            // named enum member still converts, and its ToString below is then just the number.
            DriveLogEvent Event = (DriveLogEvent)((dl.BitFiled1_UInt64>>39) & 0x1ff);
            byte ubFUI = (byte)((dl.BitFiled1_UInt64 >> 48) & 0xff);
            byte ubStatus = (byte)((dl.BitFiled1_UInt64 >> 56) & 0xff);
            UInt64 uoPayload_2 = dl.uoPayload_2;
            UInt64 uoPayload_3 = dl.uoPayload_3;
            UInt64 uoPayload_4 = dl.uoPayload_4;
            // The event-specific structure is read from this 25-byte slice, not from the DriveLog
            // fields printed in hex.
            byte[] Payload = new byte[25];
            // Takes bytes 7 through 31 of the record. A buffer shorter than 32 bytes makes
            // Array.Copy throw ArgumentException before any text is built.
            Array.Copy(driveLogBuf, 7, Payload, 0, 25);
            
            // Column 1 is the enum member name. Its text is reused below to find the structure
            // type, so renaming an enum member changes which type is decoded.
            string sResult = Event.ToString();
            // Column 2 is the 39-bit time, converted to text by Common.Time_String.
            sResult += "," + Common.Time_String(time);
            sResult += "," + ubFUI.ToString();
            // "X2" and "X16" give upper-case hex padded to 2 and 16 digits. For example, status 10
            // prints as 0x0A and payload 255 prints as 0x00000000000000FF. The fixed width keeps
            // the columns aligned across lines.
            sResult += ",0x" + ubStatus.ToString("X2");
            sResult += ",0x" + uoPayload_2.ToString("X16");
            sResult += ",0x" + uoPayload_3.ToString("X16");
            sResult += ",0x" + uoPayload_4.ToString("X16");
            
            // The structure for an event must be declared in this namespace under exactly the enum
            // member's name, for example fae_tool.TRIM_LOG for the TRIM_LOG event.
            string i_nameSpace = "fae_tool";
            // Type.GetType with a name that has no assembly part searches only the calling
            // assembly and the core library. It returns null when nothing matches, including when
            // the event was an undefined number.
            Type t = Type.GetType(string.Format("{0}.{1}", i_nameSpace, Event.ToString()));
            // Without a matching type there is nothing more to decode, so only the seven header
            // columns are returned.
            if (t == null)
            { return sResult; }
            // A new handle pins the 25-byte slice. The header handle was already freed, so reusing
            // the variable does not leave any pin behind.
            hObject_byteArray = GCHandle.Alloc(Payload, GCHandleType.Pinned);
            // The runtime type t decides the layout, and obj is a boxed instance of that type.
            // DriveLogResult_BitField depends on this boxing when it casts obj back to specific
            // structures.
            object obj = Marshal.PtrToStructure(hObject_byteArray.AddrOfPinnedObject(), t);
            hObject_byteArray.Free();
            // The helper appends to sResult through ref. When it returns true, the line already
            // holds both the decoded bit fields and the plain fields, so the generic loop below
            // must not run again.
            if(DriveLogResult_BitField(t, obj, ref sResult))
                return sResult;

            // Fallback path for types the helper does not know, or where it added nothing. Only
            // public instance fields are listed. Private fields and properties never appear in the
            // output.
            FieldInfo[] Infos = t.GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo Info in Infos)
            {
                // The field value's ToString is used for both the check and the output. Arrays
                // print as their type name, such as System.UInt16[], which is how the "[]" test
                // below finds and skips them.
                string fName = Info.GetValue(obj).ToString();
                // Arrays are left out because their ToString carries no element values. Fields
                // whose names contain BitFiled are left out because their raw packed integer is
                // only meaningful once split by the helper.
                if (!fName.Contains("[]") && !Info.Name.Contains("BitFiled"))
                    sResult += "," + string.Format("{0}={1}", Info.Name, fName);
            }
            return sResult;
        }
        
        /// <summary>
        /// Expands packed bit fields for each structure type it recognises, then appends the type's
        /// plain fields. It returns false, leaving the string unchanged, when the type is not
        /// listed or nothing was added, so the caller's generic dump runs on the original text.
        /// </summary>
        static bool DriveLogResult_BitField(Type type, object obj, ref string bitFieldResult)
        {
            string oldResult = bitFieldResult;
            // Number of comma-separated columns before any additions. The check near the end
            // compares against it to detect whether any branch actually appended something.
            int colCount = oldResult.Split(new char[] { ',' }).Length;
            // Branches match on the exact runtime type with Equals, and the first match wins. A
            // type must therefore appear in only one branch, and derived or similar types are not
            // matched.
            if (type.Equals(typeof(HOST_NVME_CCEN0TO1_LOG)))
            {
                HOST_NVME_CCEN0TO1_LOG log1 = (HOST_NVME_CCEN0TO1_LOG)obj;
                // The byte splits into two 4-bit halves: the low nibble is PCIE_Gen and the high
                // nibble is PCIE_Len. For example, 0x43 gives PCIE_Gen=3 and PCIE_Len=4.
                bitFieldResult += "," + string.Format("{0}={1}", "PCIE_Gen", ((log1.BitFiled1_Byte >> 0) & 0xf).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "PCIE_Len", ((log1.BitFiled1_Byte >> 4) & 0xf).ToString());
            }

            else if (type.Equals(typeof(HOST_NVME_CCEN1TO0_LOG)))
            {
                HOST_NVME_CCEN1TO0_LOG log1 = (HOST_NVME_CCEN1TO0_LOG)obj;
                // Layout is bits 0-2 ubNVMCQNum, bit 3 btNRWValid, bit 4 btNRWAdminBit, bit 5
                // btLongestCmdAdminBit and bits 6-7 ubReserved2. For example, 0x2B (binary
                // 00101011) gives 3, 1, 0, 1 and 0.
                bitFieldResult += "," + string.Format("{0}={1}", "ubNVMCQNum", ((log1.BitFiled1_Byte >> 0) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log1.BitFiled1_Byte >> 3) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWAdminBit", ((log1.BitFiled1_Byte >> 4) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btLongestCmdAdminBit", ((log1.BitFiled1_Byte >> 5) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubReserved2", ((log1.BitFiled1_Byte >> 6) & 0x3).ToString());
            }

            else if (type.Equals(typeof(HOST_NVME_NORMAL_SHUTDOWN_LOG)))
            {
                HOST_NVME_NORMAL_SHUTDOWN_LOG log1 = (HOST_NVME_NORMAL_SHUTDOWN_LOG)obj;
                // Bit 0 is btNRWValid and bits 1-7 are uwReserved4, so 0x05 prints btNRWValid=1
                // and uwReserved4=2. The following shutdown, reset and write-protect branches use
                // the same split.
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwReserved4", ((log1.BitFiled1_Byte >> 1) & 0x7f).ToString());
            }

            else if (type.Equals(typeof(HOST_NVME_ABNORMAL_SHUTDOWN_LOG)))
            {
                HOST_NVME_ABNORMAL_SHUTDOWN_LOG log1 = (HOST_NVME_ABNORMAL_SHUTDOWN_LOG)obj;
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwReserved4", ((log1.BitFiled1_Byte >> 1) & 0x7f).ToString());
            }

            else if (type.Equals(typeof(HOST_NVME_NSSR_LOG)))
            {
                HOST_NVME_NSSR_LOG log1 = (HOST_NVME_NSSR_LOG)obj;
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwReserved4", ((log1.BitFiled1_Byte >> 1) & 0x7f).ToString());
            }

            else if (type.Equals(typeof(HOST_NVME_WRITE_PROTECT_EVENT_LOG)))
            {
                HOST_NVME_WRITE_PROTECT_EVENT_LOG log1 = (HOST_NVME_WRITE_PROTECT_EVENT_LOG)obj;
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwReserved4", ((log1.BitFiled1_Byte >> 1) & 0x7f).ToString());
            }

            else if (type.Equals(typeof(HOST_NVME_CMD_ERROR_LOG)))
            {
                HOST_NVME_CMD_ERROR_LOG log1 = (HOST_NVME_CMD_ERROR_LOG)obj;
                // Same 1-bit and 7-bit split as the shutdown branches, but the low bit is labelled
                // btAdminBit.
                bitFieldResult += "," + string.Format("{0}={1}", "btAdminBit", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubReserved", ((log1.BitFiled1_Byte >> 1) & 0x7f).ToString());
            }

            else if (type.Equals(typeof(HOST_APU_E3D4K_ERROR_PART2_LOG)))
            {
                HOST_APU_E3D4K_ERROR_PART2_LOG log1 = (HOST_APU_E3D4K_ERROR_PART2_LOG)obj;
                // Two single-bit flags in bits 0 and 1, and the remaining six bits printed as
                // ubReserved. For example, 0x06 gives 0, 1 and 1.
                bitFieldResult += "," + string.Format("{0}={1}", "btPreReadActivated", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btRCacheActivated", ((log1.BitFiled1_Byte >> 1) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubReserved", ((log1.BitFiled1_Byte >> 2) & 0x3f).ToString());
            }

            else if (type.Equals(typeof(HOST_FW_COMPLETE_NORMAL_SHUTDOWN_LOG)))
            {
                HOST_FW_COMPLETE_NORMAL_SHUTDOWN_LOG log1 = (HOST_FW_COMPLETE_NORMAL_SHUTDOWN_LOG)obj;
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwReserved4", ((log1.BitFiled1_Byte >> 1) & 0x7f).ToString());
            }

            else if (type.Equals(typeof(HOST_FW_SAVE_LOG_BY_TIME_LOG)))
            {
                HOST_FW_SAVE_LOG_BY_TIME_LOG log1 = (HOST_FW_SAVE_LOG_BY_TIME_LOG)obj;
                // Bits 0-4 are five separate flags, and bits 5-7 are printed together as Empty.
                // For example, 0x29 (binary 00101001) gives btLPMActive=1, btHCmdValid=1 and
                // Empty=1.
                bitFieldResult += "," + string.Format("{0}={1}", "btLPMActive", ((log1.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btLPMWakeForDoingBG", ((log1.BitFiled1_Byte >> 1) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btNowSanitize", ((log1.BitFiled1_Byte >> 2) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btHCmdValid", ((log1.BitFiled1_Byte >> 3) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btHCmdAdmin", ((log1.BitFiled1_Byte >> 4) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log1.BitFiled1_Byte >> 5) & 0x7).ToString());
            }
            // =============== TABLE_EVENT_START ===========
            else if ( type.Equals(typeof(TABLE_EVENT_START_LOG)) ||
                      type.Equals(typeof(TABLE_EVENT_END_LOG)) ||
                      type.Equals(typeof(TABLE_EVENT_SYNC_TABLE_EVENT_LOG)) ||
                      type.Equals(typeof(TABLE_EVENT_CMD_PARTIAL_DONE_TABLE_EVENT_LOG)) ||
                      type.Equals(typeof(STANDBY_WAIT_FTL_TABLE_UPDATE_DOING_EVENT_LOG)) )
            {
                // These five types are all decoded with the TABLE_EVENT_START_LOG layout. obj is
                // written to unmanaged memory and read back as that type, which reinterprets the
                // same bytes without a cast between unrelated structures.
                int objsize = Marshal.SizeOf(obj);
                IntPtr ptr = Marshal.AllocHGlobal(objsize);
                Marshal.StructureToPtr(obj, ptr, true);
                TABLE_EVENT_START_LOG log_start = (TABLE_EVENT_START_LOG)Marshal.PtrToStructure(ptr, typeof(TABLE_EVENT_START_LOG));
                // The temporary block is released as soon as the reinterpreted copy exists.
                // log_start is a managed value and no longer refers to ptr.
                Marshal.FreeHGlobal(ptr);

                TableEventForDriveLog_t Event = log_start.TableEvent;
                TableEventSyncInfo_t[] Info = Event.SyncInfo;
                // The loop runs over however many SyncInfo entries the marshalled array holds.
                // Each entry adds four columns.
                for (int i = 0; i < Info.Length; i++)
                {
                    // The format puts the field name before the index, so columns look like
                    // SyncInfoSyncGRListUnitIdx-0=3. Per entry, bits 0-2 are SyncGRListUnitIdx,
                    // bits 3-7 SyncSectorsInPlane, bits 8-25 SyncPlaneIdx and bits 26-31 Empty.
                    // For example, 0x12B gives 3, 5 and 1.
                    bitFieldResult += "," + string.Format("SyncInfo{0}-{1}={2}", "SyncGRListUnitIdx", i, ((Info[i].BitFiled1_UInt32 >> 0) & 0x7).ToString());
                    bitFieldResult += "," + string.Format("SyncInfo{0}-{1}={2}", "SyncSectorsInPlane", i, ((Info[i].BitFiled1_UInt32 >> 3) & 0x1f).ToString());
                    bitFieldResult += "," + string.Format("SyncInfo{0}-{1}={2}", "SyncPlaneIdx", i, ((Info[i].BitFiled1_UInt32 >> 8) & 0x3ffff).ToString());
                    bitFieldResult += "," + string.Format("SyncInfo{0}-{1}={2}", "Empty", i, ((Info[i].BitFiled1_UInt32 >> 26) & 0x3f).ToString());
                }
                bitFieldResult += "," + string.Format("{0}={1}", "ulSyncTimeStamp", Event.ulSyncTimeStamp.ToString());
                // The 16-bit word splits into bits 0-3 Event, bit 4 btIsNeedSync, bits 5-10
                // SyncCaller and bits 11-15 Empty. For example, 0x0055 gives Event=5,
                // btIsNeedSync=1 and SyncCaller=2.
                bitFieldResult += "," + string.Format("{0}={1}", "Event", ((Event.BitFiled1_Uint16 >> 0) & 0xf).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btIsNeedSync", ((Event.BitFiled1_Uint16 >> 4) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncCaller", ((Event.BitFiled1_Uint16 >> 5) & 0x3f).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((Event.BitFiled1_Uint16 >> 11) & 0x1f).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwGRDataCnt", Event.uwGRDataCnt.ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "TrimCmdJournalCnt", Event.TrimCmdJournalCnt.ToString());
            }
            // === TABLE_SYNC_ADDFREE_VC_ZERO === TABLE_SYNC_ADDFREE_GC_SRC_VC_ZERO ===
            else if ( type.Equals(typeof(TABLE_SYNC_ADDFREE_VC_ZERO_LOG)) ||
                      type.Equals(typeof(TABLE_SYNC_ADDFREE_GC_SRC_VC_ZERO_LOG)) ||
                      type.Equals(typeof(TABLE_SYNC_ADDFREE_GC_VC_ZERO_LOG)) ||
                      type.Equals(typeof(TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_CLEAR_LOG)) ||
                      type.Equals(typeof(GC_STATIC_CLEAR_UNIT_LOG)) ||
                      type.Equals(typeof(WL_STATIC_CLEAR_UNIT_LOG)) ||
                      type.Equals(typeof(INIT_POWER_CYCLE_GC_SRC_ADD_FREE_STATIC_CLEAR_LOG))  )
            {
                // The seven types in this group share the TABLE_SYNC_ADDFREE_VC_ZERO_LOG layout.
                // They go through the same unmanaged round trip, so only its uwStaticClearUnit
                // array is printed, one numbered column per element.
                int objsize = Marshal.SizeOf(obj);
                IntPtr ptr = Marshal.AllocHGlobal(objsize);
                Marshal.StructureToPtr(obj, ptr, true);
                TABLE_SYNC_ADDFREE_VC_ZERO_LOG log_vczero = (TABLE_SYNC_ADDFREE_VC_ZERO_LOG)Marshal.PtrToStructure(ptr, typeof(TABLE_SYNC_ADDFREE_VC_ZERO_LOG));
                Marshal.FreeHGlobal(ptr);
                for (int i = 0; i < log_vczero.uwStaticClearUnit.Length; i++)
                {
                    // Column names are the array name plus the index, for example
                    // uwStaticClearUnit0=17. Each column holds the element's decimal value.
                    bitFieldResult += "," + string.Format("uwStaticClearUnit{0}={1}", i, (log_vczero.uwStaticClearUnit[i]).ToString());
                }
            }
            // === TABLE_S.C_ADD ===TABLE_S.C_GC .. .
            else if ( type.Equals(typeof(TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_SETUP_LOG)) ||
                      type.Equals(typeof(TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_TARGET_LOG)) ||
                      type.Equals(typeof(TABLE_UPDATE_SET_STATIC_BIT_FOR_GR_LIST_LOG)) ||
                      type.Equals(typeof(TABLE_UPDATE_SET_STATIC_BIT_FOR_TABLE_LIST_LOG)) ||
                      type.Equals(typeof(TABLE_UPDATE_FLUSH_PGD_VC_SET_STATIC_BIT_LOG)) ||
                      type.Equals(typeof(WL_FREE_RESOURCE_LOG)) ||
                      type.Equals(typeof(INIT_POWER_CYCLE_GC_SRC_ADD_FREE_STATIC_SETUP_LOG))   )
            {
                // The seven types in this group are reinterpreted as
                // TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_SETUP_LOG, so they all print the
                // same static-setup units and the same ulFirstUnitVC breakdown.
                int objsize = Marshal.SizeOf(obj);
                IntPtr ptr = Marshal.AllocHGlobal(objsize);
                Marshal.StructureToPtr(obj, ptr, true);
                TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_SETUP_LOG log_gcsrcsetup = (TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_SETUP_LOG)Marshal.PtrToStructure(ptr, typeof(TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_SETUP_LOG));
                Marshal.FreeHGlobal(ptr);
               
                E13_ValidCount_t st_ulfirstUnitVC = log_gcsrcsetup.ulFirstUnitVC;
                for (int i = 0; i < log_gcsrcsetup.uwStaticSetupUnit.Length; i++)
                {
                    bitFieldResult += "," + string.Format("uwStaticSetupUnit{0}={1}", i, (log_gcsrcsetup.uwStaticSetupUnit[i]).ToString());
                }
                // ulFirstUnitVC has six single flags in bits 0-5, a 24-bit ulValidCount in bits
                // 6-29, and flags in bits 30 and 31. For example, 0x80000045 gives btNoPTEBMP=1,
                // btStatic=1, ulValidCount=1 and btFastPage=1.
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.btNoPTEBMP", ((st_ulfirstUnitVC.BitFiled1_UInt32 >> 0) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.btGCSource", ((st_ulfirstUnitVC.BitFiled1_UInt32 >> 1) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.btStatic",   ((st_ulfirstUnitVC.BitFiled1_UInt32 >> 2) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.btTableUnit",((st_ulfirstUnitVC.BitFiled1_UInt32 >> 3) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.btSys",      ((st_ulfirstUnitVC.BitFiled1_UInt32 >> 4) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.ubNoUse",    ((st_ulfirstUnitVC.BitFiled1_UInt32 >> 5) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.ulValidCount",((st_ulfirstUnitVC.BitFiled1_UInt32 >> 6) & 0x00ffffff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.btD1",       ((st_ulfirstUnitVC.BitFiled1_UInt32 >> 30) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ulFirstUnitVC.btFastPage", ((st_ulfirstUnitVC.BitFiled1_UInt32 >> 31) & 0x00000001).ToString());
                
            }
            else if (type.Equals(typeof(TABLE_EVENT_ADD_EVENT_LOG)))        //only need to output ulTableEvent
            {
                TABLE_EVENT_ADD_EVENT_LOG log = (TABLE_EVENT_ADD_EVENT_LOG)obj;
                // The (int) cast makes the column a plain decimal number, whatever type
                // ulTableEvent is declared as.
                bitFieldResult += "," + string.Format("{0}={1}", "ulTableEvent", ((int)log.ulTableEvent).ToString());
            }
            else if (type.Equals(typeof(TABLE_EVENT_UPDATE_PMD_LOG)))
            {
                TABLE_EVENT_UPDATE_PMD_LOG log = (TABLE_EVENT_UPDATE_PMD_LOG)obj;
                bitFieldResult += "," + string.Format("{0}={1}", "btMode", ((log.BitFiled1_Byte >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log.BitFiled1_Byte >> 1) & 0x7f).ToString());
            }
            else if (type.Equals(typeof(TABLE_EVENT_MISC_INFO_LOG)))
            {
                TABLE_EVENT_MISC_INFO_LOG log = (TABLE_EVENT_MISC_INFO_LOG)obj;
                // One column per array element, named ubGRListUnitIdx0, ubGRListUnitIdx1 and so
                // on.
                for (int i = 0; i < log.ubGRListUnitIdx.Length; i++)
                {
                    bitFieldResult += "," + string.Format("ubGRListUnitIdx{0}={1}", i, (log.ubGRListUnitIdx[i]).ToString());
                }
                // ST1Flags has four single-bit flags in bits 0-3, and bits 4-7 are printed as
                // ST1Flags.Empty. For example, 0x05 gives btDataInDSA=1 and btFlushST1=1.
                bitFieldResult += "," + string.Format("{0}={1}", "ST1Flags.btDataInDSA",        ((log.ST1Flags >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ST1Flags.btNeedInsertDSA",    ((log.ST1Flags >> 1) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ST1Flags.btFlushST1",         ((log.ST1Flags >> 2) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ST1Flags.btFlushST1Done",     ((log.ST1Flags >> 3) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ST1Flags.Empty",              ((log.ST1Flags >> 4) & 0xf).ToString());
            }
            else if (type.Equals(typeof(TABLE_EVENT_MISC_INFO_GR_PLANE_IDX_LOG)))
            {
                TABLE_EVENT_MISC_INFO_GR_PLANE_IDX_LOG log = (TABLE_EVENT_MISC_INFO_GR_PLANE_IDX_LOG)obj;
                for (int i = 0; i < log.ulGRPlaneIdx.Length; i++)
                {
                    // Each element prints in decimal under its index. The plain fields are added
                    // later by the common loop at the end of the method.
                    bitFieldResult += "," + string.Format("ulGRPlaneIdx{0}={1}", i, (log.ulGRPlaneIdx[i]).ToString());
                }
            }
            else if (type.Equals(typeof(TABLE_EVENT_MISC_INFO_GR_CURRENT_SYNC_PTR_LOG)))
            {
                TABLE_EVENT_MISC_INFO_GR_CURRENT_SYNC_PTR_LOG log = (TABLE_EVENT_MISC_INFO_GR_CURRENT_SYNC_PTR_LOG)obj;
                for (int i = 0; i < log.ulGRCurrentSyncPtr.Length; i++)
                {
                    // Sync pointers pack bits 0-2 GRListUnitIdx, bits 3-20 PlaneIdx, bits 21-25
                    // SectorsInPlane and bits 26-31 SyncCaller. This order differs from the
                    // SyncInfo layout above. Here the index comes before the name, as in
                    // ulGRCurrentSyncPtr0-PlaneIdx.
                    bitFieldResult += "," + string.Format("ulGRCurrentSyncPtr{0}-{1}={2}", i, "GRListUnitIdx", ((log.ulGRCurrentSyncPtr[i].BitFiled1_UInt32 >> 0) & 0x00000007).ToString());
                    bitFieldResult += "," + string.Format("ulGRCurrentSyncPtr{0}-{1}={2}", i, "PlaneIdx", ((log.ulGRCurrentSyncPtr[i].BitFiled1_UInt32 >> 3) & 0x0003ffff).ToString());
                    bitFieldResult += "," + string.Format("ulGRCurrentSyncPtr{0}-{1}={2}", i, "SectorsInPlane", ((log.ulGRCurrentSyncPtr[i].BitFiled1_UInt32 >> 21) & 0x0000001f).ToString());
                    bitFieldResult += "," + string.Format("ulGRCurrentSyncPtr{0}-{1}={2}", i, "SyncCaller", ((log.ulGRCurrentSyncPtr[i].BitFiled1_UInt32 >> 26) & 0x0000003f).ToString());
                }
            }
            else if (type.Equals(typeof(TABLE_EVENT_MISC_INFO_LATEST_SAFE_SYNC_PTR_LOG)))
            {
                TABLE_EVENT_MISC_INFO_LATEST_SAFE_SYNC_PTR_LOG log = (TABLE_EVENT_MISC_INFO_LATEST_SAFE_SYNC_PTR_LOG)obj;
                for (int i = 0; i < log.ulLatestSafeSyncPtr.Length; i++)
                {
                    // Same four-part sync-pointer split as ulGRCurrentSyncPtr. For example,
                    // 0x04200019 gives GRListUnitIdx=1, PlaneIdx=3, SectorsInPlane=1 and
                    // SyncCaller=1.
                    bitFieldResult += "," + string.Format("ulLatestSafeSyncPtr{0}-{1}={2}", i, "GRListUnitIdx", ((log.ulLatestSafeSyncPtr[i].BitFiled1_UInt32 >> 0) & 0x00000007).ToString());
                    bitFieldResult += "," + string.Format("ulLatestSafeSyncPtr{0}-{1}={2}", i, "PlaneIdx", ((log.ulLatestSafeSyncPtr[i].BitFiled1_UInt32 >> 3) & 0x0003ffff).ToString());
                    bitFieldResult += "," + string.Format("ulLatestSafeSyncPtr{0}-{1}={2}", i, "SectorsInPlane", ((log.ulLatestSafeSyncPtr[i].BitFiled1_UInt32 >> 21) & 0x0000001f).ToString());
                    bitFieldResult += "," + string.Format("ulLatestSafeSyncPtr{0}-{1}={2}", i, "SyncCaller", ((log.ulLatestSafeSyncPtr[i].BitFiled1_UInt32 >> 26) & 0x0000003f).ToString());
                }
            }
            else if (type.Equals(typeof(TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_LOG)))
            {
                TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_LOG log = (TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_LOG)obj;
                // Prints only the caller code as a number. All other public fields come from the
                // common loop after the branches.
                bitFieldResult += "," + string.Format("{0}={1}", "ulCaller", ((int)log.ulCaller).ToString());
            }
            else if (type.Equals(typeof(TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_OLD_SYNC_PTR_LOG)))
            {
                TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_OLD_SYNC_PTR_LOG log = (TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_OLD_SYNC_PTR_LOG)obj;
                for (int i = 0; i < log.ulOldSyncPTR.Length; i++)
                {
                    // The old and new sync-pointer branches repeat the same bit split, so a change
                    // to the pointer layout has to be made in all four sync-pointer loops.
                    bitFieldResult += "," + string.Format("ulOldSyncPTR{0}-{1}={2}", i, "GRListUnitIdx", ((log.ulOldSyncPTR[i].BitFiled1_UInt32 >> 0) & 0x00000007).ToString());
                    bitFieldResult += "," + string.Format("ulOldSyncPTR{0}-{1}={2}", i, "PlaneIdx", ((log.ulOldSyncPTR[i].BitFiled1_UInt32 >> 3) & 0x0003ffff).ToString());
                    bitFieldResult += "," + string.Format("ulOldSyncPTR{0}-{1}={2}", i, "SectorsInPlane", ((log.ulOldSyncPTR[i].BitFiled1_UInt32 >> 21) & 0x0000001f).ToString());
                    bitFieldResult += "," + string.Format("ulOldSyncPTR{0}-{1}={2}", i, "SyncCaller", ((log.ulOldSyncPTR[i].BitFiled1_UInt32 >> 26) & 0x0000003f).ToString());
                }
            }
            else if (type.Equals(typeof(TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_NEW_SYNC_PTR_LOG)))
            {
                TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_NEW_SYNC_PTR_LOG log = (TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_NEW_SYNC_PTR_LOG)obj;
                for (int i = 0; i < log.ulNewSyncPTR.Length; i++)
                {
                    bitFieldResult += "," + string.Format("ulNewSyncPTR{0}-{1}={2}", i, "GRListUnitIdx", ((log.ulNewSyncPTR[i].BitFiled1_UInt32 >> 0) & 0x00000007).ToString());
                    bitFieldResult += "," + string.Format("ulNewSyncPTR{0}-{1}={2}", i, "PlaneIdx", ((log.ulNewSyncPTR[i].BitFiled1_UInt32 >> 3) & 0x0003ffff).ToString());
                    bitFieldResult += "," + string.Format("ulNewSyncPTR{0}-{1}={2}", i, "SectorsInPlane", ((log.ulNewSyncPTR[i].BitFiled1_UInt32 >> 21) & 0x0000001f).ToString());
                    bitFieldResult += "," + string.Format("ulNewSyncPTR{0}-{1}={2}", i, "SyncCaller", ((log.ulNewSyncPTR[i].BitFiled1_UInt32 >> 26) & 0x0000003f).ToString());
                }
            }

            else if (type.Equals(typeof(TABLE_GC_START_LOG)))
            {
                TABLE_GC_START_LOG log = (TABLE_GC_START_LOG)obj;
                for (int i = 0; i < log.uwGCSrc.Length; i++)
                {
                    // Only the uwGCSrc elements get their own columns. The scalar fields of
                    // TABLE_GC_START_LOG are appended at the end.
                    bitFieldResult += "," + string.Format("uwGCSrc{0}={1}", i, (log.uwGCSrc[i]).ToString());
                }
            }

            else if (type.Equals(typeof(STANDBY_WAIT_ALL_CMD_DONE_LOG)))
            {
                STANDBY_WAIT_ALL_CMD_DONE_LOG log = (STANDBY_WAIT_ALL_CMD_DONE_LOG)obj;
                // Bits 0-2 are ubNVMCQNum, bit 3 btNRWValid, bit 4 btAdminBit and bits 5-7
                // ubReserved2. For example, 0x1A gives 2, 1, 1 and 0.
                bitFieldResult += "," + string.Format("{0}={1}", "ubNVMCQNum", ((log.BitFiled1_Byte >> 0) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log.BitFiled1_Byte >> 3) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btAdminBit", ((log.BitFiled1_Byte >> 4) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubReserved2", ((log.BitFiled1_Byte >> 5) & 0x7).ToString());
            }
            
            else if (type.Equals(typeof(STANDBY_WAIT_FTL_LOG)))
            {
                STANDBY_WAIT_FTL_LOG log = (STANDBY_WAIT_FTL_LOG)obj;
                // These columns carry a WaitFTL. prefix so they stay distinct from similarly named
                // fields in the plain-field dump. Bits 0-2 are flags and bits 3-7 are Empty.
                bitFieldResult += "," + string.Format("WaitFTL.{0}={1}", "btIsTablePendingQueueEmpty", ((log.WaitFTL >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("WaitFTL.{0}={1}", "btIsTablePausingQueueEmpty", ((log.WaitFTL >> 1) & 0x1).ToString());
                bitFieldResult += "," + string.Format("WaitFTL.{0}={1}", "btNowReadErrorHandle", ((log.WaitFTL >> 2) & 0x1).ToString());
                bitFieldResult += "," + string.Format("WaitFTL.{0}={1}", "Empty", ((log.WaitFTL >> 3) & 0x1f).ToString());
            }

            else if (type.Equals(typeof(GC_SET_SRC_INFO_LOG)))
            {
                GC_SET_SRC_INFO_LOG log = (GC_SET_SRC_INFO_LOG)obj;
                for (int i = 0; i < log.uwSrcUnit.Length; i++)
                {
                    // One column per source unit, named uwSrcUnit0, uwSrcUnit1 and so on.
                    bitFieldResult += "," + string.Format("uwSrcUnit{0}={1}", i, (log.uwSrcUnit[i]).ToString());
                }
            }

            else if (type.Equals(typeof(GC_STANDBY_LOG)))
            {
                GC_STANDBY_LOG log = (GC_STANDBY_LOG)obj;
                for (int i = 0; i < log.ubGCState.Length; i++)
                {
                    // One column per GC state byte, in array order.
                    bitFieldResult += "," + string.Format("ubGCState{0}={1}", i, (log.ubGCState[i]).ToString());
                }
            }

            else if (type.Equals(typeof(ERROR_HANDLE_PROGRAM_LOG)))
            {
                ERROR_HANDLE_PROGRAM_LOG log = (ERROR_HANDLE_PROGRAM_LOG)obj;
                // OtherFlag bits 0-2 are btUpdateVBRMP, btRecursionFail and btMarkBad, and bits
                // 3-7 are Empty. For example, 0x06 gives 0, 1 and 1.
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "btUpdateVBRMP", ((log.OtherFlag >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "btRecursionFail", ((log.OtherFlag >> 1) & 0x1).ToString());
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "btMarkBad", ((log.OtherFlag >> 2) & 0x1).ToString());
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "Empty", ((log.OtherFlag >> 3) & 0x1f).ToString());
            }

            else if (type.Equals(typeof(INIT_SCAN_VT_DONE_LOG)))
            {
                INIT_SCAN_VT_DONE_LOG log = (INIT_SCAN_VT_DONE_LOG)obj;
                // NormalPowerOff holds three flags in bits 0-2 and five Empty bits. For example,
                // 0x03 gives btSaveState=1 and btSPOR=1.
                bitFieldResult += "," + string.Format("NormalPowerOff.{0}={1}", "btSaveState", ((log.NormalPowerOff >> 0) & 0x1).ToString());
                bitFieldResult += "," + string.Format("NormalPowerOff.{0}={1}", "btSPOR", ((log.NormalPowerOff >> 1) & 0x1).ToString());
                bitFieldResult += "," + string.Format("NormalPowerOff.{0}={1}", "btWakeupFromLPM3", ((log.NormalPowerOff >> 2) & 0x1).ToString());
                bitFieldResult += "," + string.Format("NormalPowerOff.{0}={1}", "Empty", ((log.NormalPowerOff >> 3) & 0x1f).ToString());
            }


            else if (type.Equals(typeof(CMD_OVER_THRESHOLD_LOG)))
            {
                CMD_OVER_THRESHOLD_LOG log = (CMD_OVER_THRESHOLD_LOG)obj;
                // Same low three bits and next two flags as the CCEN1TO0 branch, with bit 5
                // labelled btCmdAdminBit and bits 6-7 ubReserved2.
                bitFieldResult += "," + string.Format("{0}={1}", "ubNVMCQNum", ((log.BitFiled1_Byte >> 0) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWValid", ((log.BitFiled1_Byte >> 3) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btNRWAdminBit", ((log.BitFiled1_Byte >> 4) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btCmdAdminBit", ((log.BitFiled1_Byte >> 5) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubReserved2", ((log.BitFiled1_Byte >> 6) & 0x3).ToString());

            }

            else if (type.Equals(typeof(DRIVE_LOG_POWER_DROP_LOG)))
            {
                DRIVE_LOG_POWER_DROP_LOG log = (DRIVE_LOG_POWER_DROP_LOG)obj;
                // Two 4-bit counters: FlashCnt in the low nibble and CoreCnt in the high nibble.
                // For example, 0x21 gives FlashCnt=1 and CoreCnt=2.
                bitFieldResult += "," + string.Format("{0}={1}", "FlashCnt", ((log.BitFiled1_Byte >> 0) & 0xf).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "CoreCnt", ((log.BitFiled1_Byte >> 4) & 0xf).ToString());

            }

            else if (type.Equals(typeof(UNC_LOG)))
            {
                UNC_LOG log = (UNC_LOG)obj;
                // In C#, >> binds tighter than &, so each expression shifts first and then masks.
                // OtherInfo = 0x0102050B gives btResult=1, ALUSel=1, L4KNum=1, FrameNum=5, RSV=0,
                // ubJobAttribute=2 and ubLevel=1.
                bitFieldResult += "," + string.Format("OtherInfo.{0}={1}", "btResult", (log.OtherInfo >> 0 & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("OtherInfo.{0}={1}", "ALUSel", (log.OtherInfo >> 1 & 0x00000003).ToString());
                bitFieldResult += "," + string.Format("OtherInfo.{0}={1}", "L4KNum", (log.OtherInfo >> 3 & 0x0000001f).ToString());
                bitFieldResult += "," + string.Format("OtherInfo.{0}={1}", "FrameNum", (log.OtherInfo >> 8 & 0x00000007).ToString());
                bitFieldResult += "," + string.Format("OtherInfo.{0}={1}", "RSV", (log.OtherInfo >> 11 & 0x0000001f).ToString());
                bitFieldResult += "," + string.Format("OtherInfo.{0}={1}", "ubJobAttribute", (log.OtherInfo >> 16 & 0x000000ff).ToString());
                bitFieldResult += "," + string.Format("OtherInfo.{0}={1}", "ubLevel", (log.OtherInfo >> 24 & 0x000000ff).ToString());
            }

            else if (type.Equals(typeof(RAIDECC_DECODE_LOG)))
            {
                RAIDECC_DECODE_LOG log = (RAIDECC_DECODE_LOG)obj;
                for (int i = 0; i < log.ulReadFailBMP.Length; i++)
                {
                    // Each bitmap word is printed in decimal, not hex, one column per array
                    // element.
                    bitFieldResult += "," + string.Format("ulReadFailBMP{0}={1}", i, (log.ulReadFailBMP[i]).ToString());
                }
                // OtherFlag bits 0-2 are three flags and bits 3-7 are Empty, using the same
                // shift-then-mask precedence as the UNC branch.
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "btIsParityPageErasedPage", (log.OtherFlag >> 0 & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "btIsFTLNowInitState", (log.OtherFlag >> 1 & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "btIsTargetUnitAnActiveUnit", (log.OtherFlag >> 2 & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("OtherFlag.{0}={1}", "Empty", (log.OtherFlag >> 3 & 0x0000001f).ToString());
            }

            else if (type.Equals(typeof(TRIM_LOG)))
            {
                TRIM_LOG log = (TRIM_LOG)obj;
                // Bits 0-8 are TrimQueueSize, bits 9-11 NSID, bits 12-14 TrimLogCaller and bit 15
                // btIsNeedCloseDSAWhenDone. For example, 0x8203 gives 3, 1, 0 and 1.
                bitFieldResult += "," + string.Format("{0}={1}", "TrimQueueSize", ((log.BitFiled1_UInt16 >> 0) & 0x1ff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "NSID", ((log.BitFiled1_UInt16 >> 9) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "TrimLogCaller", ((log.BitFiled1_UInt16 >> 12) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btIsNeedCloseDSAWhenDone", ((log.BitFiled1_UInt16 >> 15) & 0x1).ToString());
            }

            else if (type.Equals(typeof(TRIM_RAW_RANGE_LOG)))
            {
                TRIM_RAW_RANGE_LOG log = (TRIM_RAW_RANGE_LOG)obj;
                // Same first two fields as TRIM_LOG, but bit 12 is btIsNeedCloseDSAWhenDone and
                // bits 13-15 are Empty, so the two trim layouts cannot share code.
                bitFieldResult += "," + string.Format("{0}={1}", "TrimQueueSize", ((log.BitFiled1_UInt16 >> 0) & 0x1ff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "NSID", ((log.BitFiled1_UInt16 >> 9) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btIsNeedCloseDSAWhenDone", ((log.BitFiled1_UInt16 >> 12) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log.BitFiled1_UInt16 >> 13) & 0x7).ToString());
            }

            else if (type.Equals(typeof(TRIM_SYNC_LOG)))
            {
                TRIM_SYNC_LOG log = (TRIM_SYNC_LOG)obj;
                // Three packed words are decoded in turn. Word 1 covers callers, counts, the sync
                // queue state and two flags, and bits 30-31 are Empty.
                bitFieldResult += "," + string.Format("{0}={1}", "TrimSyncLogCaller", ((log.BitFiled1_UInt32 >> 0) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncTrimCmdJournalCnt", ((log.BitFiled1_UInt32 >> 3) & 0x7f).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubSyncRangeIdx", ((log.BitFiled1_UInt32 >> 10) & 0xff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btIsNeedAddSyncQueue", ((log.BitFiled1_UInt32 >> 18) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btIsNeedCloseDSAWhenDone", ((log.BitFiled1_UInt32 >> 19) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncQueueSize", ((log.BitFiled1_UInt32 >> 20) & 0xf).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncQueueHead", ((log.BitFiled1_UInt32 >> 24) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncQueueTail", ((log.BitFiled1_UInt32 >> 27) & 0x7).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log.BitFiled1_UInt32 >> 30) & 0x3).ToString());
                // Word 2 uses the same four-part split as the sync pointers: bits 0-2, 3-20, 21-25
                // and 26-31.
                bitFieldResult += "," + string.Format("{0}={1}", "SyncGRListUnitIdx", ((log.BitFiled2_UInt32 >> 0) & 0x00000007).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncPlaneIdx", ((log.BitFiled2_UInt32 >> 3) & 0x0003ffff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncSectorsInPlane", ((log.BitFiled2_UInt32 >> 21) & 0x0000001f).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "SyncCaller", ((log.BitFiled2_UInt32 >> 26) & 0x0000003f).ToString());
                // Word 3 is bits 0-8 CmdRangeNum, bits 9-17 TrimQueueSize, bits 18-21 TrimMode,
                // two flags at bits 22 and 23, and bits 24-31 Empty.
                bitFieldResult += "," + string.Format("{0}={1}", "CmdRangeNum", ((log.BitFiled3_UInt32 >> 0) & 0x000001ff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "TrimQueueSize", ((log.BitFiled3_UInt32 >> 9) & 0x000001ff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "TrimMode", ((log.BitFiled3_UInt32 >> 18) & 0xf).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btIsForceTrimConditional", ((log.BitFiled3_UInt32 >> 22) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btIsSendHostFlowDone", ((log.BitFiled3_UInt32 >> 23) & 0x1).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log.BitFiled3_UInt32 >> 24) & 0x00000ff).ToString());
            }

            else if (type.Equals(typeof(READ_DISTURB_LOG)))
            {
                READ_DISTURB_LOG log = (READ_DISTURB_LOG)obj;
                // Bits 0 and 1 are flags and bits 2-7 are Empty. For example, 0x02 gives
                // btReadVerifyUnit=0 and btForceSwapUnit=1.
                bitFieldResult += "," + string.Format("Type.{0}={1}", "btReadVerifyUnit", ((log.Type >> 0) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("Type.{0}={1}", "btForceSwapUnit", ((log.Type >> 1) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("Type.{0}={1}", "Empty", ((log.Type >> 2) & 0x0000003f).ToString());
            }

            else if (type.Equals(typeof(HMB_LOG)))
            {
                HMB_LOG log = (HMB_LOG)obj;
                // Only the low bit is meaningful. The other seven bits print together as Empty.
                bitFieldResult += "," + string.Format("{0}={1}", "btStopGC", ((log.BitFiled1_Byte >> 0) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log.BitFiled1_Byte >> 1) & 0x0000007f).ToString());
            }

            else if (type.Equals(typeof(SATA_INTERRUPT_EVENT_LOG)))
            {
                SATA_INTERRUPT_EVENT_LOG log = (SATA_INTERRUPT_EVENT_LOG)obj;
                // Each of the eight bits is a separate flag, from btHRST at bit 0 to btICRCError
                // at bit 7. For example, 0x21 sets btHRST and btUNCError.
                bitFieldResult += "," + string.Format("{0}={1}", "btHRST", ((log.BitFiled1_Byte >> 0) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btSRST", ((log.BitFiled1_Byte >> 1) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btLinkLost", ((log.BitFiled1_Byte >> 2) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btNCQError", ((log.BitFiled1_Byte >> 3) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btCmdError", ((log.BitFiled1_Byte >> 4) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btUNCError", ((log.BitFiled1_Byte >> 5) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btE3DError", ((log.BitFiled1_Byte >> 6) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btICRCError", ((log.BitFiled1_Byte >> 7) & 0x00000001).ToString());
            }

            else if (type.Equals(typeof(SATA_ERROR_HANDLE_LOG)))
            {
                SATA_ERROR_HANDLE_LOG log = (SATA_ERROR_HANDLE_LOG)obj;
                // Two flags in bits 0 and 1, with the rest as Empty.
                bitFieldResult += "," + string.Format("{0}={1}", "btSendSDB", ((log.BitFiled1_Byte >> 0) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btSendD2H", ((log.BitFiled1_Byte >> 1) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log.BitFiled1_Byte >> 2) & 0x0000003f).ToString());
            }

            else if (type.Equals(typeof(SATA_NRW_CMD_LOG)))
            {
                SATA_NRW_CMD_LOG log = (SATA_NRW_CMD_LOG)obj;
                // The nested buffer-manager structure is decoded next to the command's own flags.
                // Its 16-bit word is bits 0-7 uwAllocateSize, bits 8-9 uwState, bit 10 btJob, bits
                // 11-14 uwLBID and bit 15 Empty.
                fw_allocate_buffer_t log_NRWBuf = log.NRWBufMgr;
                bitFieldResult += "," + string.Format("{0}={1}", "btFUA", ((log.BitFiled1_Byte >> 0) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btErr", ((log.BitFiled1_Byte >> 1) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log.BitFiled1_Byte >> 2) & 0x0000003f).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwAllocateSize", ((log_NRWBuf.BitFiled1_UInt16 >> 0) & 0x000000ff).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwState", ((log_NRWBuf.BitFiled1_UInt16 >> 8) & 0x00000003).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btJob", ((log_NRWBuf.BitFiled1_UInt16 >> 10) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "uwLBID", ((log_NRWBuf.BitFiled1_UInt16 >> 11) & 0x0000000f).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Empty", ((log_NRWBuf.BitFiled1_UInt16 >> 15) & 0x00000001).ToString());
                // uwLBOffset is a whole field of the nested structure and is printed without
                // masking.
                bitFieldResult += "," + string.Format("{0}={1}", "uwLBOffset", (log_NRWBuf.uwLBOffset).ToString());
            }

            else if (type.Equals(typeof(DRIVE_LOG_IOR_PUSH_APU_IOT_LOG)))
            {
                DRIVE_LOG_IOR_PUSH_APU_IOT_LOG log = (DRIVE_LOG_IOR_PUSH_APU_IOT_LOG)obj;
                // IOT packs bits 0-10 Size, bit 11 btMultiTrigger, bits 12-14 GroupIdx, bit 15
                // btHold, bits 16-25 Offset, bits 26-30 CTag and bit 31 btCmd. For example,
                // 0x84010005 gives Size=5, Offset=1 and btCmd=1.
                bitFieldResult += "," + string.Format("{0}={1}", "Size", (log.IOT >> 0 & 0x000007FF).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btMultiTrigger", (log.IOT >> 11 & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "GroupIdx", (log.IOT >> 12 & 0x00000007).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btHold", (log.IOT >> 15 & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "Offset", (log.IOT >> 16 & 0x000003FF).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "CTag", (log.IOT >> 26 & 0x0000001F).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btCmd", (log.IOT >> 31 & 0x00000001).ToString());
            }

            else if (type.Equals(typeof(INIT_POWER_CYCLE_REFRESH_LAST_GR_READ_UNC)))
            {
                INIT_POWER_CYCLE_REFRESH_LAST_GR_READ_UNC log = (INIT_POWER_CYCLE_REFRESH_LAST_GR_READ_UNC)obj;
                // Bit 0 is btBeforeSync, and bits 1-7 print together as btRSV.
                bitFieldResult += "," + string.Format("{0}={1}", "btBeforeSync", ((log.BitFiled1_Byte >> 0) & 0x00000001).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "btRSV", ((log.BitFiled1_Byte >> 1) & 0x0000007f).ToString());
            }

            else if (type.Equals(typeof(INIT_POWER_CYCLE_FIRST_TIMESTAMP_UNCORRECT)))
            {
                INIT_POWER_CYCLE_FIRST_TIMESTAMP_UNCORRECT log = (INIT_POWER_CYCLE_FIRST_TIMESTAMP_UNCORRECT)obj;
                for (int i = 0; i < log.ulGRTimeStamp.Length; i++)
                {
                    // One decimal column per timestamp element, named ulGRTimeStamp0 onward.
                    bitFieldResult += "," + string.Format("ulGRTimeStamp{0}={1}", i, (log.ulGRTimeStamp[i]).ToString());
                }
            }

            else if (type.Equals(typeof(HOST_FW_CREATE_SQ_LOG)))
            {
                HOST_FW_CREATE_SQ_LOG log = (HOST_FW_CREATE_SQ_LOG)obj;
                // Bits 0-1 are ubQprio and bits 2-7 are ubRsv. For example, 0x0E gives ubQprio=2
                // and ubRsv=3.
                bitFieldResult += "," + string.Format("{0}={1}", "ubQprio", ((log.BitFiled1_Byte >> 0) & 0x00000003).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubRsv", ((log.BitFiled1_Byte >> 2) & 0x0000003f).ToString());
            }

            else if (type.Equals(typeof(HOST_FW_CREATE_CQ_LOG)))
            {
                HOST_FW_CREATE_CQ_LOG log = (HOST_FW_CREATE_CQ_LOG)obj;
                bitFieldResult += "," + string.Format("{0}={1}", "ubIntEn", ((log.BitFiled1_Byte >> 0) & 0x00000003).ToString());
                bitFieldResult += "," + string.Format("{0}={1}", "ubRsv", ((log.BitFiled1_Byte >> 1) & 0x0000003f).ToString());
            }

            else
            {
                // An unlisted type returns before anything is appended, so the caller's generic
                // loop sees the string it passed in.
                return false;
            }

            // Only branches that print nothing but array elements can add no columns, which
            // happens when the array is empty. Returning false in that case lets the caller print
            // the plain fields, and the string is still the same as on entry.
            if (colCount == bitFieldResult.Split(new char[] { ',' }).Length)    //nothing was added above
            {
                return false;
            }

            // After the decoded columns, the plain fields are appended with the same filter as the
            // caller, skipping arrays and raw BitFiled words. Each line therefore has header
            // columns, then decoded bit fields, then scalar fields.
            FieldInfo[] Infos = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo Info in Infos)
            {
                string fName = Info.GetValue(obj).ToString();
                if (!fName.Contains("[]") && !Info.Name.Contains("BitFiled"))
                    bitFieldResult += "," + string.Format("{0}={1}", Info.Name, fName);
            }
            
            // true tells DriveLogResult that the line is complete and its own field loop must be
            // skipped to avoid duplicate columns.
            return true;
        }
        #endregion =============== DriveLogResult ===============  
    }
}
