/*
 * Reads a raw code dump buffer as a log structure, turns its assert count and each assert entry
 * into text lines, and overwrites the given file with them, showing a message box if the write
 * fails.
 */
using System;
using System.Windows.Forms;

namespace fae_tool
{
    partial class Parse
    {
        public static void Code_Dump_5012(String file_path, Byte[] code_dump_buffer, uint code_dump_size)
        {
            int i;
            Code_Dump_Log_5012 code_dump_log_5012 = new Code_Dump_Log_5012();
            UInt16 cpu;
            String[] print;

            code_dump_log_5012 = Common.Byte_To_Struct<Code_Dump_Log_5012>(code_dump_buffer);

            cpu = 0;
            // One extra slot holds the count header line ahead of the per-assert lines.
            print = new string[code_dump_log_5012.assert_count + 1];
            print[0] = "Assert Count, " + code_dump_log_5012.assert_count;
            for (i = 0; i < code_dump_log_5012.assert_count; i++)
            {
                // Bit 15 picks the CPU and the low 15 bits give the assert number, so 0x8003
                // prints as CPU 1, Assert Number 3.
                cpu = (UInt16)((code_dump_log_5012.assert_id[i] >> 15) & 0x0001);
                print[i + 1] = "Assert ID " + i + ", CPU " + cpu + ", Assert Number " + (code_dump_log_5012.assert_id[i] & 0x7FFF);
            }

            try
            {
                // The file is emptied first so that the append that follows replaces any earlier
                // contents.
                System.IO.File.WriteAllText(file_path, String.Empty);
                System.IO.File.AppendAllLines(file_path, print);
            }
            catch (Exception e)
            {
                MessageBox.Show("Save Code Dump Fail, " + e.ToString());
            }
        }
    }
}
