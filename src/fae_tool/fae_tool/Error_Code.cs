/*
 * Translates status code strings into a display message and a color, using a fixed table filled in
 * the constructor. Each row holds the code, a color name and a message. Both lookups scan the rows
 * in order and return on the first row whose code matches exactly. Codes not in the table yield an
 * empty message and white.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace fae_tool
{
    class Error_Code
    {
        /// <summary>
        /// Each row is [code, color name, message]; the getters read positions 0 to 2, so every row
        /// needs three entries.
        /// </summary>
        private List<List<string>> error_table; 
        
        public string Get_Error_Message(string error_code)
        {
            foreach (var item in error_table)
            {
                // The comparison is case-sensitive, so "pass" does not match "PASS".
                if (String.Compare(error_code, item[0], false) == 0)
                    return item[2];
            }

            // PASS also has an empty message, so an empty result alone does not tell an unknown
            // code apart from PASS.
            return "";
        }

        public Color Get_Error_Color(string error_code)
        {
            foreach (var item in error_table)
            {
                if (String.Compare(error_code, item[0], false) == 0)
                {
                    // If a matching row's color is neither GREEN nor RED, nothing is returned here
                    // and the scan goes on.
                    if (String.Compare("GREEN", item[1], false) == 0)
                        return Color.Green;

                    if (String.Compare("RED", item[1], false) == 0)
                        return Color.Red;
                }
            }

            // Reached for codes not in the table, for example "I_x99" gives white.
            return Color.White;
        }

        public Error_Code()
        {
            error_table = new List<List<string>>();
            // PASS is the only GREEN row; all others are RED.
            error_table.Add(new List<string> {"PASS", "GREEN", "" });
            /* Internal Error Code */
            error_table.Add(new List<string> {"I_B01", "RED", "Not Running At Boot Mode" });
            error_table.Add(new List<string> {"I_B02", "RED", "Not Running At Burner Mode" });
            error_table.Add(new List<string> {"I_B03", "RED", "Not Running At FW Mode" });
            error_table.Add(new List<string> {"I_B04", "RED", "Running Mode Error" });
            error_table.Add(new List<string> {"I_x01", "RED", "Clean SMART Fail" });
            error_table.Add(new List<string> {"I_x02", "RED", "Format NVM Fail" });
            error_table.Add(new List<string> {"I_x03", "RED", "Dump Infoblock Fail" });
            error_table.Add(new List<string> {"I_x04", "RED", "Dump Standard SMART Fail" });
            error_table.Add(new List<string> {"I_x05", "RED", "Dump Vendor SMART Fail" });
            error_table.Add(new List<string> {"I_x06", "RED", "Dump Systme Info Fail" });
            error_table.Add(new List<string> {"I_x07", "RED", "Identify Fail" });
            error_table.Add(new List<string> {"I_x08", "RED", "Dump DBT Fail" });
            error_table.Add(new List<string> {"I_x09", "RED", "Isp Jump Boot Fail" });
            error_table.Add(new List<string> {"I_x10", "RED", "Get Device Status Fail" });
            error_table.Add(new List<string> {"I_x11", "RED", "Program Burner Fail" });
            error_table.Add(new List<string> {"I_x12", "RED", "Isp Jump Burner Fail" });
            error_table.Add(new List<string> {"I_x13", "RED", "Dump Variable Table Fail" });

            /* Author Error Code */
            error_table.Add(new List<string> {"A_x01", "RED", "Save Bin File Fail" });
            error_table.Add(new List<string> {"A_x02", "RED", "Save CSV File Fail" });
            error_table.Add(new List<string> {"A_x03", "RED", "Encrypt_Data Fail" });

        }
    }
}
