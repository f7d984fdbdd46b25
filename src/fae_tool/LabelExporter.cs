/*
 * Writes one device report as a comma-separated row into a per-path text file, in one of three
 * column layouts, creating the file with a header line the first time. Each writer builds the row
 * from a FullDeviceReport, and the Logger's Text picks optional columns and receives error
 * messages through ReportError. If the zone's record key is empty the row is appended; otherwise
 * every existing line whose seventh field equals that key is replaced and the file is rewritten,
 * or the row is appended when none match. The two larger layouts then copy the file and the drive
 * photo to a folder read from an ini setting.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;

    internal sealed partial class LabelExporter 
{


        /// <summary>
        /// Returns true once the row is stored and false after reporting a write error; exceptions
        /// thrown before the try block, such as while creating the header, are not caught here and
        /// reach the caller.
        /// </summary>
        private static bool WriteLabelRecord(byte zone, string pathName, FullDeviceReport db, Logger form)
        {
            // The header is written only when the file does not exist yet, so a later change to
            // the Text flags does not change the header of an existing file.
            if (!File.Exists(pathName))
            {
                // written once
                string txt1 = "daisy" + "name,";
                
                // With "ESP05" in the Text an "EOL," column name follows "daisyname,", giving
                // "daisyname,EOL,".
                if (form.Text.Contains("ESP05"))
                {
                    txt1 = txt1 + "EOL,";
                }
                
                txt1 = txt1 + "\n";
                
                File.WriteAllText(pathName, txt1);
            }
        
            // line with data
            if (db.Identity.Side.ToUpper() != "FRONT")
            {
                // Any side other than "FRONT" in any letter case becomes "BACK", and the change is
                // made on the shared report object itself, so callers and the later writers see
                // "BACK" too.
                db.Identity.Side = "BACK";
            }
            // Six base fields in fixed order; the values are joined as they are, so a comma inside
            // one of them adds extra fields to the row.
            string lineTXT = db.Identity.Id + "," + db.Identity.Side
                            + "," + db.Identity.StartTime + "," + db.Identity.EndTime
                            + "," + db.Identity.TestResult + "," + db.Identity.DefectCode;  
                            
            // With "ESP08" in the Text, three more values follow, so the seventh field becomes the
            // product code.
            if (form.Text.Contains("ESP08"))
            {
                lineTXT = lineTXT + "," + db.Product.ProductCode + "," + db.Identity.EolStatus + "," + db.Identity.EolResult;
            }                      

            try
            {
                // An empty key for this zone means no earlier row is looked up, and the row is
                // appended to the end.
                if (db.Drive.RecordKeys[zone] == string.Empty)
                {
                    using (StreamWriter sw = new StreamWriter(pathName, true))
                    {
                        sw.WriteLine(lineTXT);
                    }
                }
                else
                {
                    bool lineExists = false;
    
                    // The whole file is read into memory, and every line whose seventh field,
                    // trimmed, equals the key is replaced, so two matching lines both become the
                    // same new row.
                    string[] allLines = File.ReadAllLines(pathName);
                    for (int i = 0; i < allLines.Count(); i++)
                    {
                        string[] x = allLines[i].Split(',');
                        // Lines with fewer than seven fields, such as a short header, cannot match
                        // and stay unchanged.
                        if (x.Length >= 7)
                        {
                            if (db.Drive.RecordKeys[zone] == x[6].Trim())
                            {
                                allLines[i] = lineTXT;
                                lineExists = true;
                            }
                        }
                    }
        
                    // A match rewrites the whole file from the edited array; no match appends, so
                    // each key ends up stored with its latest row.
                    if (lineExists == true)
                    {
                        File.WriteAllLines(pathName, allLines);
                    }
                    else
                    {
                        using (StreamWriter sw = new StreamWriter(pathName, true))
                        {
                            sw.WriteLine(lineTXT);
                        }
                    }
                }
            }
            catch (Exception ficEx)
            {
                // The header, if just created, stays on disk even though false is returned.
                form.ReportError(zone, "OPERATOR file write error: " + ficEx.Message);
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Same upsert as WriteLabelRecord but with a long fixed layout and no Text-dependent
        /// columns, then a copy to the network folder; returns false if either the local write or
        /// the copy fails.
        /// </summary>
        private static bool WriteExtendedRecord(byte zone, string pathName, FullDeviceReport db, Logger form)
        {
            if (!File.Exists(pathName))
            {
                // written once
                string txt1 = "laserID,TLPID";

                // Each pass adds four names for one code index, for example i = 0 adds
                // ",DataMatrix0,DM(bin)0,Status0,kodIndeks0", so 64 passes add 256 names after
                // "laserID,TLPID".
                for (int i = 0; i < 64; i++)
                {
                    txt1 += string.Format(",DataMatrix{0},DM(bin){0},Status{0},kodIndeks{0}", i);
                }

                txt1 = txt1 + "\n";
                
                File.WriteAllText(pathName, txt1);
            }
        
            // line with data
            string lineTXT;

            // Only ModuleCode has its commas removed here; every other value is joined unchanged,
            // and Side holds whatever value it had on arrival.
            lineTXT = db.Identity.Id
                      + "," + db.Identity.Side
                      + "," + db.Identity.ModuleCode.Replace(",", string.Empty)
                      + "," + db.Identity.ModuleType
                      + "," + db.Drive.DriveId
                      + "," + db.Identity.Operator
                      + "," + db.Identity.Station
                      + "," + db.Identity.Shift
                      + "," + db.Identity.StartTime
                      + "," + db.Identity.EndTime
                      + "," + db.Identity.TestResult
                      + "," + db.Identity.DefectCode
                      + "," + db.Title
                      + "," + db.Identity.Comment
                      + "," + db.Identity.MeasureA
                      + "," + db.Identity.MeasureB
                      + "," + db.Identity.MeasureC
                      + "," + db.Identity.MeasureD
                      + "," + db.Identity.MeasureE
                      + "," + db.Identity.LineName
                      + "," + db.Identity.Batch
                      + "," + db.Drive.Capacity.ToString()
                      + "," + db.Edited
                      + "," + db.Identity.CountA.ToString()
                      + "," + db.Identity.CountB.ToString()
                      + "," + db.Drive.ReadCount.ToString()
                      + "," + db.Drive.WriteCount.ToString()
                      + "," + db.Drive.ErrorCount.ToString()
                      + "," + db.Version
                      + "," + db.Identity.RetryCount.ToString()
                      + "," + db.Identity.ErrorCount.ToString()
                      + "," + db.Drive.Temperature.ToString()
                      + "," + db.Revision
                      + "," + db.Template
                      + "," + db.LastAuthor
                      + "," + db.Hyperlink
                      + "," + db.Language;
           
            // Exactly 64 code values are appended in index order, so Codes must hold at least 64
            // entries; an index error here comes before the try block and is not reported through
            // the form.
            for (int i = 0; i < 64; i++)
            {
                lineTXT = lineTXT + "," + db.Drive.Codes[i]; 
            }

            try
            {
                // Same key rule as the other writers: an empty key appends, and a key matched
                // against the trimmed seventh field replaces every matching line.
                if (db.Drive.RecordKeys[zone] == string.Empty)
                {
                    using (StreamWriter sw = new StreamWriter(pathName, true))
                    {
                        sw.WriteLine(lineTXT);
                    }
                }
                else
                {
                    bool lineExists = false;

                    string[] allLines = File.ReadAllLines(pathName);

                    for (int i = 0; i < allLines.Count(); i++)
                    {
                        string[] x = allLines[i].Split(',');
                        if (x.Length >= 7)
                        {
                            if (db.Drive.RecordKeys[zone] == x[6].Trim())
                            {
                                allLines[i] = lineTXT;
                                lineExists = true;
                            }
                        }
                    }

                    if (lineExists == true)
                    {
                        File.WriteAllLines(pathName, allLines);
                    }
                    else
                    {
                        using (StreamWriter sw = new StreamWriter(pathName, true))
                        {
                            sw.WriteLine(lineTXT);
                        }
                    }
                }

            }
            catch (Exception ficEx)
            {
                form.ReportError(zone, "OPERATOR file write error: " + ficEx.Message);
                return false;
            }
            
            // The target folder comes from the ini setting; an empty value turns off the copy and
            // the method still returns true.
            string remotePath = SystemUtils.ReadIniValue("CQPRODUCTION", "NEWFC", GetIniPath());
            string sideFile = Path.GetFileName(pathName);
            string fScr1 = Path.Combine(remotePath, sideFile);
           
            // The photo keeps its file name and goes into the same remote folder as the data file.
            string fScr2 = Path.Combine(remotePath, Path.GetFileName(db.Drive.PhotoPath));
            
            // lets copy - if someone broke the net, the local is fine :)
            try 
            { 
               
                // The folder is created if it is missing, then each file is copied only if it
                // exists locally, overwriting any copy of the same name.
                if (remotePath != string.Empty)
                {
                    if (!Directory.Exists(remotePath))
                    {
                        Directory.CreateDirectory(remotePath);
                    }
                    
                    if (File.Exists(pathName))
                    {
                        // The whole local file is copied, not just the new row, so the remote copy
                        // matches the local file after each call.
                        File.Copy(pathName, fScr1, true);
                    }
                    
                    if (File.Exists(db.Drive.PhotoPath))
                    {
                        File.Copy(db.Drive.PhotoPath, fScr2, true);
                    }
                }         
            }
            catch (Exception ficEx)
            {
                // The local file has already been updated when this path returns false, so a false
                // result does not mean the row is missing.
                form.ReportError(zone, "Net copy error " + ficEx.Message);
                return false;
            }


            return true;

        }

        /// <summary>
        /// Widest layout: extra identity and document fields, the 64 codes, then two optional
        /// blocks chosen by the Text, followed by the same upsert and network copy as
        /// WriteExtendedRecord.
        /// </summary>
        private static bool WriteRecordWithExtras(byte zone, string pathName, FullDeviceReport db, Logger form)
        {
            if (!File.Exists(pathName))
            {
                // written once
                string txt1 = StringTable2.Get(2026787143);

                for (int i = 0; i < 64; i++)
                {
                    txt1 += string.Format(",DataMatrix{0},DM(bin){0},Status{0},kodIndeks{0}", i);
                }

                // When the Text contains the string looked up from the table, two more header
                // parts are added; the row gets its matching block further below.
                if (form.Text.Contains(StringTable2.Get(2026719176)))
                {
                    txt1 += StringTable2.Get(2026786667);
                    txt1 += StringTable2.Get(2026785954);
                }

                // The header gains "EOL," under "ESP08", even when the Text check above has
                // already added its parts.
                if (form.Text.Contains("ESP08"))
                {
                    txt1 += "EOL,";
                }

                txt1 = txt1 + "\n";

                File.WriteAllText(pathName, txt1);
            }

            // line with data
            string lineTXT;

            // This row adds ModuleVariant, Author, MeasureF, MeasureG, Category, Header, Path and
            // Folder to the WriteExtendedRecord fields; only ModuleCode has its commas removed.
            lineTXT = db.Identity.Id
                      + "," + db.Identity.Side
                      + "," + db.Identity.ModuleCode.Replace(",", string.Empty)
                      + "," + db.Identity.ModuleType
                      + "," + db.Identity.ModuleVariant
                      + "," + db.Drive.DriveId
                      + "," + db.Identity.Operator
                      + "," + db.Identity.Station
                      + "," + db.Identity.Shift
                      + "," + db.Identity.StartTime
                      + "," + db.Identity.EndTime
                      + "," + db.Identity.TestResult
                      + "," + db.Identity.DefectCode
                      + "," + db.Title
                      + "," + db.Identity.Comment
                      + "," + db.Author
                      + "," + db.Identity.MeasureA
                      + "," + db.Identity.MeasureB
                      + "," + db.Identity.MeasureC
                      + "," + db.Identity.MeasureD
                      + "," + db.Identity.MeasureE
                      + "," + db.Identity.MeasureF
                      + "," + db.Identity.MeasureG
                      + "," + db.Identity.LineName
                      + "," + db.Identity.Batch
                      + "," + db.Drive.Capacity.ToString()
                      + "," + db.Edited
                      + "," + db.Identity.CountA.ToString()
                      + "," + db.Identity.CountB.ToString()
                      + "," + db.Drive.ReadCount.ToString()
                      + "," + db.Drive.WriteCount.ToString()
                      + "," + db.Drive.ErrorCount.ToString()
                      + "," + db.Version
                      + "," + db.Identity.RetryCount.ToString()
                      + "," + db.Identity.ErrorCount.ToString()
                      + "," + db.Drive.Temperature.ToString()
                      + "," + db.Category
                      + "," + db.Revision
                      + "," + db.Template
                      + "," + db.LastAuthor
                      + "," + db.Hyperlink
                      + "," + db.Language
                      + "," + db.Header
                      + "," + db.Path
                      + "," + db.Folder;

            for (int i = 0; i < 64; i++)
            {
                lineTXT = lineTXT + "," + db.Drive.Codes[i];
            }

            // Twelve more values are added: three codes, the EOL station and result, and four
            // drive values.
            if (form.Text.Contains(StringTable2.Get(2026719176)))
            {
                lineTXT = lineTXT + "," + db.Drive.CodeA + "," + db.Drive.CodeB + "," + db.Drive.CodeC
                          + "," + db.Identity.EolStation + "," + db.Identity.EolResult;
                lineTXT = lineTXT + "," + db.Drive.ValueA + "," + db.Drive.ValueB
                          + "," + db.Drive.ValueC + "," + db.Drive.ValueD;
            }

            // This block is checked on its own, so with both conditions true the row holds both
            // blocks in this order, and EolResult appears twice.
            if (form.Text.Contains("ESP08"))
            {
                lineTXT = lineTXT + "," + db.Product.ProductCode + "," + db.Identity.EolStatus + "," + db.Identity.EolResult;
            }

            try
            {
                // The key is matched against the trimmed seventh field, which in this layout holds
                // DriveId, so a row is replaced only when that field equals the key.
                if (db.Drive.RecordKeys[zone] == string.Empty)
                {
                    using (StreamWriter sw = new StreamWriter(pathName, true))
                    {
                        sw.WriteLine(lineTXT);
                    }
                }
                else
                {
                    bool lineExists = false;

                    string[] allLines = File.ReadAllLines(pathName);

                    for (int i = 0; i < allLines.Count(); i++)
                    {
                        string[] x = allLines[i].Split(',');
                        if (x.Length >= 7)
                        {
                            if (db.Drive.RecordKeys[zone] == x[6].Trim())
                            {
                                allLines[i] = lineTXT;
                                lineExists = true;
                            }
                        }
                    }

                    if (lineExists == true)
                    {
                        File.WriteAllLines(pathName, allLines);
                    }
                    else
                    {
                        using (StreamWriter sw = new StreamWriter(pathName, true))
                        {
                            sw.WriteLine(lineTXT);
                        }
                    }
                }
            }
            catch (Exception ficEx)
            {
                form.ReportError(zone, "OPERATOR file write error: " + ficEx.Message);
                return false;
            }

            // The copy runs only after the local write has succeeded, since a write failure has
            // already returned false.
            string remotePath = SystemUtils.ReadIniValue("CQPRODUCTION", "NEWFC", GetIniPath());
            string sideFile = Path.GetFileName(pathName);
            string fScr1 = Path.Combine(remotePath, sideFile);

            string fScr2 = Path.Combine(remotePath, Path.GetFileName(db.Drive.PhotoPath));

            // lets copy - if someone broke the net, the local is fine :)
            try
            {
                if (remotePath != string.Empty)
                {
                    if (!Directory.Exists(remotePath))
                    {
                        Directory.CreateDirectory(remotePath);
                    }

                    if (File.Exists(pathName))
                    {
                        File.Copy(pathName, fScr1, true);
                    }

                    if (File.Exists(db.Drive.PhotoPath))
                    {
                        File.Copy(db.Drive.PhotoPath, fScr2, true);
                    }
                }
            }
            catch (Exception ficEx)
            {
                form.ReportError(zone, "Net copy error " + ficEx.Message);
                return false;
            }

            // True means the local row is stored and, when a remote folder is set, both existing
            // files were copied.
            return true;
        }
    }
