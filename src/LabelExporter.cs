/*
 * Turns device report data into delimiter-joined text rows and adds them to files on disk, writing
 * a header line first when a target file does not yet exist. All header text, separators, log
 * prefixes and INI names come from StringTable2 by numeric key. Two of the writers either append a
 * row or overwrite each line whose seventh comma-split column equals the slot's entry in
 * report.Drive.SlotKeys, so a slot's row is updated in place across runs. Three writers then copy
 * the finished file into a directory read from the INI file at GetIniPath, overwriting any earlier
 * copy. In the four writers, exceptions inside their try blocks are logged against the slot
 * through Logger and returned as false.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Text.RegularExpressions;


internal sealed partial class LabelExporter
{
	/// <summary>
	/// Native entry point taking a text and a handle; the MarshalAs LPStr attribute forces the
	/// string to be passed as a null-terminated ANSI string whatever CharSet.Auto would otherwise
	/// pick.
	/// </summary>
	[DllImport ( "CQPrint.dll" , EntryPoint = "WriteBarcode128" , CharSet = CharSet . Auto )]
	private static extern void WriteBarcode128 ( [MarshalAs ( UnmanagedType . LPStr )] string text , IntPtr handle ) ;

	/// <summary>
	/// Appends one row of identity and document fields to filePath, then archives the file and the
	/// report's attachment into the INI-configured directory. It returns false after a logged
	/// failure of the append or the copy. A failure while writing the header for a new file is not
	/// caught here and propagates to the caller.
	/// </summary>
	private static bool AppendRecordAndArchive ( byte slot , string filePath , FullDeviceReport report , Logger logger )
	{

		// The header is written only when the file is missing, so an existing file is taken as
		// already having one, and its columns must match the row order below.
		if ( ! File . Exists ( filePath ) )
		{
			// The header is two lookups joined; key 2026724389 also ends the headers built by the
			// other writers and BuildCounterHeader.
			string top_3 = StringTable2 . Get ( 2026780718 ) ;
			top_3 += StringTable2 . Get ( 2026724389 ) ;


            File.WriteAllText ( filePath , top_3 ) ;

		}

		// Items alternate value and separator, ending on a value, so the row has no trailing
		// separator. Field039 has every occurrence of the separator removed first, so that value
		// cannot split into extra columns and shift the ones after it.
		string [] column1 = {
								report . Identity . Field002 , StringTable2 . Get ( 2026732340 ) , report . Identity . Field038 , StringTable2 . Get ( 2026732340 ) , report . Identity . Field039 . Replace ( StringTable2 . Get ( 2026732340 ) , string . Empty ) , StringTable2 . Get ( 2026732340 ) ,
                                    report.Identity.Field045,StringTable2.Get(2026732340),report.Identity.Field072,StringTable2.Get(2026732340),report.Identity.Field003,StringTable2.Get(2026732340),
		                            report.Identity.Field021,StringTable2.Get(2026732340),report.Identity.Field022,StringTable2.Get(2026732340),report.Identity.Field006,StringTable2.Get(2026732340),
		                            report.Identity.Field007,StringTable2.Get(2026732340),report.Title,StringTable2.Get(2026732340),report.Identity.Field009,StringTable2.Get(2026732340),
		                            report.Author,StringTable2.Get(2026732340),report.Identity.Field014,StringTable2.Get(2026732340),report.Identity.Field015,StringTable2.Get(2026732340),
		                            report.Identity.Field013,StringTable2.Get(2026732340),report.Identity.Field016,StringTable2.Get(2026732340),report.Identity.Field027,StringTable2.Get(2026732340),
		                            report.Identity.Field018,StringTable2.Get(2026732340),report.Identity.Field032.ToString(),StringTable2.Get(2026732340),report.Identity.Field033.ToString(),StringTable2.Get(2026732340),
		                            report.Version,StringTable2.Get(2026732340),report.Identity.Field036.ToString(),StringTable2.Get(2026732340),report.Identity.Field037.ToString(),
                                    };

		// string.Concat treats null array elements as empty, so a null field leaves an empty
		// column rather than throwing.
		string location = string . Concat ( column1 ) ;

		try
		{
            // Opening with append set to true creates the file if needed and adds to its end. The
            // finally block releases the handle even when WriteLine throws, which matters because
            // the same file is copied below.
            StreamWriter write = new StreamWriter ( filePath , true ) ;
            try
            {
                write . WriteLine ( location ) ;
            }
            finally
            {
                write . Dispose ( ) ;
            }
         }
		catch ( Exception er )
		{

            // Returning here skips the archive step, so a copy never runs when the row was not
            // written.
            logger.LogError(slot,StringTable2.Get(2026787664) + er.Message);
		    return false;

		}


		// An empty INI value means no archive directory; the copy block is then skipped and the
		// method still returns true.
		string ner_1 = SystemUtils . ReadIniValue ( StringTable2 . Get ( 2026787075 ) , StringTable2 . Get ( 2026787186 ) , GetIniPath ( ) ) ;

        // Destination paths are built before the empty check. Path.Combine with an empty first
        // part returns the second part unchanged, but those paths are only used when the directory
        // is set.
        string data_name = Path . GetFileName( filePath );
        string newdataCSV = Path . Combine( ner_1 , data_name );
        // The attachment keeps its own file name inside the archive directory.
        string serial_number = Path . Combine ( ner_1 , Path . GetFileName( report . Drive . AttachmentFile ) ) ;



		try
		{
		    if ( ner_1 != string . Empty )
		    {
                // CreateDirectory also creates any missing parent folders.
                if ( ! Directory . Exists ( ner_1 ) )
                {
                    Directory . CreateDirectory ( ner_1 );

                }

                // Overwrite is on, so the archive always holds a full copy of the current file,
                // not only the row just added.
                File.Copy(filePath ,newdataCSV , true );
                // A missing attachment is not an error; only the data file is copied then.
                if ( File . Exists ( report . Drive . AttachmentFile ) )
                {
                    File . Copy ( report . Drive . AttachmentFile , serial_number , true );
                }
		    }


            }
		catch ( Exception er )
		{
            // Two log lines: first the destination path that failed, then the exception message.
            logger.LogError(slot, StringTable2.Get(2026781979) + newdataCSV);
            logger.LogError(slot,StringTable2.Get(2026787182) + er.Message );

            return false;

		}

		return true;

	}

	/// <summary>
	/// Returns an empty string when withHeader is false. Otherwise it returns a start string, then
	/// 64 entries produced by formatting the index 0 to 63 through the same format lookup, then the
	/// closing string. This is the same pattern UpsertLabelLine uses for its 64 channel columns,
	/// but with a different start string.
	/// </summary>
	private static string BuildCounterHeader ( FullDeviceReport report , bool withHeader )
	{
        //拼接字符串
        string M11_XOR_1 = string . Empty;
        if (withHeader)
        {
            M11_XOR_1 = StringTable2.Get(2026787143);
            // One formatted entry per index, 64 in all, for example index 0 first and index 63
            // last.
            for ( int yvh = 0; yvh < 64; yvh++ )
            {
                M11_XOR_1 += string . Format ( StringTable2 . Get ( 2026787092 ) , yvh );
            }

            M11_XOR_1 += StringTable2.Get(2026724389);
        }

        return M11_XOR_1;

    }

	/// <summary>
	/// Builds a row of identity fields, drive metrics, document properties and 64 channel values.
	/// An empty slot key appends the row. Otherwise every line whose seventh comma-split column
	/// equals the key is replaced, and the file is rewritten; if none matches, the row is appended.
	/// Afterwards the file and attachment are copied to the INI directory, with each failure logged
	/// and returned as false.
	/// </summary>
	private static bool UpsertLabelLine ( byte slot , string filePath , FullDeviceReport report , Logger logger )
	{

		if ( ! File . Exists ( filePath ) )
		{
			// The new-file header carries 64 numbered columns so it lines up with the 64 channel
			// values added to every row at the end.
			string top_3 = StringTable2 . Get ( 2026781048 ) ;
            for ( int yvh = 0; yvh < 64; yvh++ )
            {
                top_3 += string . Format ( StringTable2 . Get ( 2026787092 ) , yvh );
            }

            top_3 += StringTable2.Get(2026724389) ;
			File . WriteAllText ( filePath , top_3 ) ;

		}

		// string.Concat over object[] calls ToString on each item and treats nulls as empty, so
		// mixed value types join without casts.
		object [] column4 = {
								report . Identity . Field022 , StringTable2 . Get ( 2026732340 ) , report . Identity . Field002 , StringTable2 . Get ( 2026732340 ) , report . Identity . Field038 , StringTable2 . Get ( 2026732340 ) ,
		                            report.Identity.Field039.Replace(StringTable2.Get(2026732340),string.Empty),StringTable2.Get(2026732340),report.Identity.Field045,StringTable2.Get(2026732340),
                                    report.Identity.Field080,StringTable2.Get(2026732340),report.Drive.RecordKey , StringTable2.Get(2026732340),
		                            report.Identity.Field001,StringTable2.Get(2026732340),report.Identity.Field072,StringTable2.Get(2026732340),report.Identity.Field003,StringTable2.Get(2026732340),
		                            report.Identity.Field021,StringTable2.Get(2026732340),report.Identity.Field022,StringTable2.Get(2026732340),report.Identity.Field006,StringTable2.Get(2026732340),
		                            report.Identity.Field007,StringTable2.Get(2026732340),report.Title,StringTable2.Get(2026732340),report.Identity.Field009,StringTable2.Get(2026732340),
		                            report.Author,StringTable2.Get(2026732340),report.Identity.Field014,StringTable2.Get(2026732340),report.Identity.Field017,StringTable2.Get(2026732340),
		                            report.Identity.Field013,StringTable2.Get(2026732340),report.Identity.Field016,StringTable2.Get(2026732340),report.Identity.Field015,StringTable2.Get(2026732340),
		                            report.Identity.Field018,StringTable2.Get(2026732340),report.Identity.Field041,StringTable2.Get(2026732340),report.Identity.Field027,StringTable2.Get(2026732340),
		                            report.Identity.Field058,StringTable2.Get(2026732340),report.Drive.Metric07.ToString(),StringTable2.Get(2026732340),report.Edited,StringTable2.Get(2026732340),
		                            report.Identity.Field032.ToString(),StringTable2.Get(2026732340),report.Identity.Field033.ToString(),StringTable2.Get(2026732340),report.Drive.Metric09.ToString(),StringTable2.Get(2026732340),
		                            report.Drive.Metric11.ToString(),StringTable2.Get(2026732340),report.Drive.Metric10.ToString(),StringTable2.Get(2026732340),report.Version,StringTable2.Get(2026732340),
		                            report.Identity.Field036.ToString(),StringTable2.Get(2026732340),report.Identity.Field037.ToString(),StringTable2.Get(2026732340),report.Drive.Metric08.ToString(),StringTable2.Get(2026732340),
		                            report.Category,StringTable2.Get(2026732340),report.Revision,StringTable2.Get(2026732340),report.Template,StringTable2.Get(2026732340),
		                            report.LastAuthor,StringTable2.Get(2026732340),report.Hyperlink,StringTable2.Get(2026732340),report.Language,StringTable2.Get(2026732340),
		                            report.Header,StringTable2.Get(2026732340),report.Path,StringTable2.Get(2026732340),report.Folder

		                        };

		string location = string . Concat ( column4 ) ;


		// Reads ChannelValues at indexes 0 to 63; an array shorter than 64 throws here, outside
		// the try, before the file is touched.
		for ( int yvh = 0; yvh < 64; yvh++ )
		{
			// Each channel value is preceded by the separator, continuing directly after the last
			// document field.
			location += StringTable2.Get(2026732340) + report . Drive . ChannelValues [ yvh ];
		}

		try
		{
            // slot is a byte, so it indexes SlotKeys at 0 to 255. A null key is not equal to
            // string.Empty, so it takes the search path, matches no line and ends in an append.
            if(report.Drive.SlotKeys[slot] == string.Empty)
            {
                StreamWriter wo = new StreamWriter(filePath, true);
                try
                {
                    wo.WriteLine ( location ) ;
                }
                finally
                {
                    wo.Dispose  (  ) ;
                }
            }
            else
            {
                bool tick = false ;
                // The whole file is loaded into memory, because a matched line must be replaced in
                // place and the file written back.
                string [] dataCSV4 = File . ReadAllLines ( filePath ) ;
                for ( int loop_count = 0 ; loop_count < dataCSV4 . Count ( ) ; loop_count ++ )
                {
                    string data1 = dataCSV4 [ loop_count ] ;
                    char [ ] data_group = { ',' } ;
                    // Lines are split on a literal comma here, independent of the separator lookup
                    // used when the row was built.
                    string [ ] target = data1 . Split ( data_group ) ;
                    // The length check skips short lines such as an empty line, and Trim allows
                    // spaces around the key. For example, "a,b,c,d,e,f, K1 ,g" splits into 8
                    // parts, and part 6 trims to "K1", which matches key "K1".
                    if ( target.Length > 6 && report.Drive.SlotKeys[slot] == target [ 6 ] . Trim ( ) )
                    {
                        // The loop has no break, so every matching line is replaced, not only the
                        // first.
                        dataCSV4 [ loop_count ] = location ;
                        tick = true ;
                    }
                }

                // WriteAllLines rewrites the file from the array, keeping the header and the
                // original line order with the matched lines swapped.
                if ( tick == true )
                    File . WriteAllLines ( filePath , dataCSV4 ) ;
                else
                {
                    // No line carried the key, so the row is added at the end, as for an empty
                    // key.
                    StreamWriter wr = new StreamWriter ( filePath , true ) ;
                    try
                    {
                        wr.WriteLine( location ) ;
                    }
                    finally
                    {
                        wr.Dispose  (  ) ;
                    }

                }
            }

        }
        catch ( Exception er )
		{

            logger.LogError(slot,StringTable2.Get(2026787664) + er.Message);
            return false;

        }
        // Same INI section and key as in AppendRecordAndArchive, so both writers archive into the
        // same directory.
        string new_variable = SystemUtils . ReadIniValue ( StringTable2 . Get ( 2026787075 ) , StringTable2 . Get ( 2026787186 ) , GetIniPath ( ) );

        string data_name = Path . GetFileName( filePath );
        string newdataCSV = Path . Combine( new_variable , data_name);

        string serial_number = Path . Combine ( new_variable , Path . GetFileName( report . Drive . AttachmentFile ) ) ;

        try
        {
            if (new_variable != string.Empty)
            {
                if (!Directory.Exists(new_variable))
                {
                    Directory.CreateDirectory(new_variable);
                }
                // The data file is copied only if it exists, and the attachment only if it exists,
                // each with overwrite.
                if ( File . Exists ( filePath ) )
                {
                    File . Copy ( filePath , newdataCSV , true ) ;
                }
                if (File.Exists(report.Drive.AttachmentFile))
                {
                    File.Copy(report.Drive.AttachmentFile, serial_number, true);
                }

            }


        }
        catch ( Exception er )
        {

            // Only the exception message is logged here; the destination path is not.
            logger.LogError(slot, StringTable2.Get(2026787182) + er.Message);

            return false;

        }


        return true;

	}

    /// <summary>
    /// Uses the same replace-or-append logic as UpsertLabelLine, but with a one-lookup header, no
    /// channel columns and six drive metrics at the end. It does no archive copy. It returns true
    /// after writing, or false with a logged message if reading or writing the file throws.
    /// </summary>
    private static bool UpsertSimpleLine(byte slot, string filePath, FullDeviceReport report, Logger logger)
    {

        if (!File.Exists(filePath))
        {
            string top_3 = StringTable2.Get(2026780541) ;
            top_3 += StringTable2.Get(2026724389);
            File.WriteAllText(filePath, top_3);
        }

        string [] t1 = { report . Identity . Field002 , StringTable2 . Get ( 2026732340 ) , report . Identity . Field038 , StringTable2 . Get ( 2026732340 ) ,
		                            report.Identity.Field039.Replace(StringTable2.Get(2026732340),string.Empty),StringTable2.Get(2026732340),report.Identity.Field045,StringTable2.Get(2026732340),report.Identity.Field080,StringTable2.Get(2026732340),
		                            report.Identity.Field001,StringTable2.Get(2026732340),report.Identity.Field072,StringTable2.Get(2026732340),report.Identity.Field003,StringTable2.Get(2026732340),
		                            report.Identity.Field021,StringTable2.Get(2026732340),report.Identity.Field022,StringTable2.Get(2026732340),report.Identity.Field006,StringTable2.Get(2026732340),
		                            report.Identity.Field007,StringTable2.Get(2026732340),report.Title,StringTable2.Get(2026732340),report.Identity.Field009,StringTable2.Get(2026732340),
		                            report.Author,StringTable2.Get(2026732340),report.Identity.Field014,StringTable2.Get(2026732340),report.Identity.Field017,StringTable2.Get(2026732340),
		                            report.Identity.Field013,StringTable2.Get(2026732340),report.Identity.Field016,StringTable2.Get(2026732340),report.Identity.Field015,StringTable2.Get(2026732340),
		                            report.Identity.Field018,StringTable2.Get(2026732340),report.Identity.Field041,StringTable2.Get(2026732340),report.Identity.Field027,StringTable2.Get(2026732340),
		                            report.Identity.Field058,StringTable2.Get(2026732340),report.Drive.Metric07.ToString(),StringTable2.Get(2026732340),report.Edited,StringTable2.Get(2026732340),
		                            report.Identity.Field032.ToString(),StringTable2.Get(2026732340),report.Identity.Field033.ToString(),StringTable2.Get(2026732340),report.Drive.Metric09.ToString(),StringTable2.Get(2026732340),
		                            report.Drive.Metric11.ToString(),StringTable2.Get(2026732340),report.Drive.Metric10.ToString(),StringTable2.Get(2026732340),report.Version,StringTable2.Get(2026732340),
		                            report.Identity.Field036.ToString(),StringTable2.Get(2026732340),report.Identity.Field037.ToString(),StringTable2.Get(2026732340),report.Drive.Metric08.ToString(),StringTable2.Get(2026732340),
		                            report.Category,StringTable2.Get(2026732340),report.Revision,StringTable2.Get(2026732340),report.Template,StringTable2.Get(2026732340),
		                            report.LastAuthor,StringTable2.Get(2026732340),report.Hyperlink,StringTable2.Get(2026732340),report.Language,StringTable2.Get(2026732340),
		                            report.Header,StringTable2.Get(2026732340),report.Path,StringTable2.Get(2026732340),report.Folder,StringTable2.Get(2026732340),
		                            report.Drive.Metric03.ToString(),StringTable2.Get(2026732340),report.Drive.Metric04.ToString(),StringTable2.Get(2026732340),report.Drive.Metric02.ToString(),StringTable2.Get(2026732340),
		                            report.Drive.Metric01.ToString(),StringTable2.Get(2026732340),report.Drive.Metric05.ToString(),StringTable2.Get(2026732340),report.Drive.Metric06.ToString(),
		                        };
        string location = string . Concat ( t1 ) ;


        try
        {
            // With no key there is nothing to match, so the row is appended and the method returns
            // at once, without reading the file.
            if (report.Drive.SlotKeys[slot] == string.Empty)
            {
                StreamWriter write = new StreamWriter(filePath, true);
                try
                {
                    write.WriteLine( location );


                }
                finally
                {
                    write.Dispose();
                }

                return true  ;

            }

            bool ch= false ;
            // Every line, including the header, is split and checked. A header with fewer than
            // seven comma-split parts can never match.
            string [] dataCSV2 = File . ReadAllLines ( filePath ) ;

            for ( int loop_count = 0 ; loop_count < dataCSV2 . Count ( ) ; loop_count ++ )
            {
                string data1 = dataCSV2 [ loop_count ] ;
                char [ ] data_group = { ',' } ;
                string [ ] target = data1 . Split ( data_group ) ;
                // All lines whose seventh comma-split column equals the slot key after trimming
                // are replaced with the new row.
                if ( target.Length > 6 && report.Drive.SlotKeys[slot] == target [ 6 ] . Trim ( ) )
                {
                    dataCSV2 [ loop_count ] = location ;
                    ch = true ;
                }
            }

            // Rewrite the file only when something matched; otherwise append, so an unmatched key
            // adds one row.
            if ( ch == true )
                File . WriteAllLines ( filePath , dataCSV2 ) ;
            else
            {
                StreamWriter wo = new StreamWriter ( filePath , true ) ;
                try
                {
                        wo . WriteLine ( location ) ;
                }
                finally
                {
                        wo . Dispose ( ) ;
                }
                   
                }

        }
        catch ( Exception er )
        {

            // This log prefix key differs from the one used by the other two report writers.
            logger.LogError(slot,StringTable2.Get(2026780007) + er.Message);

            return false;

        }

        return true;

    }
	/// <summary>
	/// Joins about one hundred and twenty ReportRecord fields into one row and removes every match
	/// of a regex pattern. It appends the row to filePath without any header, then copies the file
	/// to a second INI-configured directory when an INI count is above zero. Failures of the append
	/// or copy are logged and return false.
	/// </summary>
	private static bool WriteLabelRecord ( byte slot , string filePath , ReportRecord record , Logger logger )
	{

        // Columns follow this order. Field019, Field020, Field075, Field081, Field082 and Field121
        // are not written, so readers of the file must not expect them.
        string whole = record.Field001 + StringTable2.Get(2026732340) + record . Field002 +

                         StringTable2.Get(2026732340) + record . Field003 + 
                         StringTable2.Get(2026732340) + record . Field004 + 
                         StringTable2.Get(2026732340) + record . Field005 + 
                         StringTable2.Get(2026732340) + record . Field006 + 
                         StringTable2.Get(2026732340) + record . Field007 + 
                         StringTable2.Get(2026732340) + record . Field008 + 
                         StringTable2.Get(2026732340) + record . Field009 + 
                         StringTable2.Get(2026732340) + record . Field010 + 
                         StringTable2.Get(2026732340) + record . Field011 +
                         StringTable2.Get(2026732340) + record . Field012 + 
                         StringTable2.Get(2026732340) + record . Field013 + 
                         StringTable2.Get(2026732340) + record . Field014 + 
                         StringTable2.Get(2026732340) + record . Field015 +
                         StringTable2.Get(2026732340) + record . Field016 +
                         StringTable2.Get(2026732340) + record . Field017 + 
                         StringTable2.Get(2026732340) + record . Field018 + 
                         StringTable2.Get(2026732340) + record . Field021 + 
                         StringTable2.Get(2026732340) + record . Field022 + 
                         StringTable2.Get(2026732340) + record . Field023 + 
                         StringTable2.Get(2026732340) + record . Field024 +
                         StringTable2.Get(2026732340) + record . Field025 + 
                         StringTable2.Get(2026732340) + record . Field026 + 
                         StringTable2.Get(2026732340) + record . Field027 + 
                         StringTable2.Get(2026732340) + record . Field028 + 
                         StringTable2.Get(2026732340) + record . Field029 + 
                         StringTable2.Get(2026732340) + record . Field030 + 
                         StringTable2.Get(2026732340) + record . Field031 + 
                         StringTable2.Get(2026732340) + record . Field032 + 
                         StringTable2.Get(2026732340) + record . Field033 +
                         StringTable2.Get(2026732340) + record . Field034 + 
                         StringTable2.Get(2026732340) + record . Field035 + 
                         StringTable2.Get(2026732340) + record . Field036 + 
                         StringTable2.Get(2026732340) + record . Field037 + 
                         StringTable2.Get(2026732340) + record . Field038 + 
                         StringTable2.Get(2026732340) + record . Field039.Replace(StringTable2.Get(2026732340), string.Empty) + 
                         StringTable2.Get(2026732340) + record . Field040 + 
                         StringTable2.Get(2026732340) + record . Field041 + 
                         StringTable2.Get(2026732340) + record . Field042 + 
                         StringTable2.Get(2026732340) + record . Field043 + 
                         StringTable2.Get(2026732340) + record . Field044 + 
                         StringTable2.Get(2026732340) + record . Field045 + 
                         StringTable2.Get(2026732340) + record . Field046 + 
                         StringTable2.Get(2026732340) + record . Field047 + 
                         StringTable2.Get(2026732340) + record . Field048 + 
                         StringTable2.Get(2026732340) + record . Field049 +
                         StringTable2.Get(2026732340) + record . Field050 + 
                         StringTable2.Get(2026732340) + record . Field051 + 
                         StringTable2.Get(2026732340) + record . Field052 + 
                         StringTable2.Get(2026732340) + record . Field053 + 
                         StringTable2.Get(2026732340) + record . Field054 + 
                         StringTable2.Get(2026732340) + record . Field055 + 
                         StringTable2.Get(2026732340) + record . Field056 + 
                         StringTable2.Get(2026732340) + record . Field057 + 
                         StringTable2.Get(2026732340) + record . Field058 + 
                         StringTable2.Get(2026732340) + record . Field059 + 
                         StringTable2.Get(2026732340) + record . Field060 + 
                         StringTable2.Get(2026732340) + record . Field061 + 
                         StringTable2.Get(2026732340) + record . Field062 + 
                         StringTable2.Get(2026732340) + record . Field063 + 
                         StringTable2.Get(2026732340) + record . Field064 + 
                         StringTable2.Get(2026732340) + record . Field065 + 
                         StringTable2.Get(2026732340) + record . Field066 + 
                         StringTable2.Get(2026732340) + record . Field067 + 
                         StringTable2.Get(2026732340) + record . Field068 + 
                         StringTable2.Get(2026732340) + record . Field069 + 
                         StringTable2.Get(2026732340) + record . Field070 + 
                         StringTable2.Get(2026732340) + record . Field071 + 
                         StringTable2.Get(2026732340) + record . Field072 + 
                         StringTable2.Get(2026732340) + record . Field073 + 
                         StringTable2.Get(2026732340) + record . Field074 + 
                         StringTable2.Get(2026732340) + record . Field076 + 
                         StringTable2.Get(2026732340) + record . Field077 + 
                         StringTable2.Get(2026732340) + record . Field078 + 
                         StringTable2.Get(2026732340) + record . Field079 + 
                         StringTable2.Get(2026732340) + record . Field080 + 
                         StringTable2.Get(2026732340) + record . Field083 + 
                         StringTable2.Get(2026732340) + record . Field084 + 
                         StringTable2.Get(2026732340) + record . Field085 + 
                         StringTable2.Get(2026732340) + record . Field086 + 
                         StringTable2.Get(2026732340) + record . Field087 + 
                         StringTable2.Get(2026732340) + record . Field088 + 
                         StringTable2.Get(2026732340) + record . Field089 + 
                         StringTable2.Get(2026732340) + record . Field090 + 
                         StringTable2.Get(2026732340) + record . Field091 + 
                         StringTable2.Get(2026732340) + record . Field092 + 
                         StringTable2.Get(2026732340) + record . Field093 + 
                         StringTable2.Get(2026732340) + record . Field094 + 
                         StringTable2.Get(2026732340) + record . Field095 + 
                         StringTable2.Get(2026732340) + record . Field096 + 
                         StringTable2.Get(2026732340) + record . Field097 + 
                         StringTable2.Get(2026732340) + record . Field098 + 
                         StringTable2.Get(2026732340) + record . Field099 + 
                         StringTable2.Get(2026732340) + record . Field100 + 
                         StringTable2.Get(2026732340) + record . Field101 +
                         StringTable2.Get(2026732340) + record . Field102 + 
                         StringTable2.Get(2026732340) + record . Field103 + 
                         StringTable2.Get(2026732340) + record . Field104 + 
                         StringTable2.Get(2026732340) + record . Field105 + 
                         StringTable2.Get(2026732340) + record . Field106 + 
                         StringTable2.Get(2026732340) + record . Field107 + 
                         StringTable2.Get(2026732340) + record . Field108 + 
                         StringTable2.Get(2026732340) + record . Field109 + 
                         StringTable2.Get(2026732340) + record . Field110 + 
                         StringTable2.Get(2026732340) + record . Field111 + 
                         StringTable2.Get(2026732340) + record . Field112 + 
                         StringTable2.Get(2026732340) + record . Field113 + 
                         StringTable2.Get(2026732340) + record . Field114 + 
                         StringTable2.Get(2026732340) + record . Field115 + 
                         StringTable2.Get(2026732340) + record . Field116 + 
                         StringTable2.Get(2026732340) + record . Field117 + 
                         StringTable2.Get(2026732340) + record . Field118 + 
                         StringTable2.Get(2026732340) + record . Field119;

        // The tail order is Field122 and then Field120, not numeric, so these positions must stay
        // as written for anything reading the file.
        whole = whole + StringTable2.Get(2026732340) + record . Field122 + StringTable2.Get(2026732340) + record . Field120 + 
                        StringTable2.Get(2026732340) + record . Field123 + StringTable2.Get(2026732340) + record . Field124 + 
                        StringTable2.Get(2026732340) + record . Field125 + StringTable2.Get(2026732340) + record . Field126;


        try
        {
            // Every match of the pattern is removed from the whole row, which includes the
            // separators if the pattern matches them. An invalid pattern or a match timeout
            // throws, and the empty catch then leaves the row unchanged.
            string remove_symbols = Regex . Replace ( whole , StringTable2 . Get ( 2026779993 ) , string . Empty ) ;//利用正则表达式进行匹配文件符号进行处理
            whole = remove_symbols ;
        }
        catch ( Exception )
        {
        }
        try
        {
            // Unlike the other writers, no header is created when the file is new; the first line
            // written is a data row.
            StreamWriter write = new StreamWriter ( filePath , true ) ;
            try
            {
                write.WriteLine( whole );
            }
            finally
            {
                write.Dispose();
            }
        }
        catch ( Exception er )
        {

            logger.LogError(slot, StringTable2.Get(2026779316) + er.Message);

            return false;

        }
        try
        {
            int point = 0;
            // The INI value must parse as an integer greater than zero to enable the copy. For
            // example, "1" copies, while "0", "-2", empty text or "abc" skip it, and the method
            // still returns true.
            if (int.TryParse(SystemUtils.ReadIniValue(StringTable2.Get(2026779284), StringTable2.Get(2026779270), GetIniPath()), out point))
            {
                if (point > 0)
                {
                    // The destination comes from a different key in the same section as the
                    // switch. An empty value makes CreateDirectory throw, and the catch below
                    // turns that into a logged false.
                    string path2 = SystemUtils.ReadIniValue(StringTable2.Get(2026779284), StringTable2.Get(2026779377), GetIniPath()) ;
                    string appended = Path . Combine ( path2 , Path . GetFileName( filePath ) ) ;
                    if ( ! Directory . Exists ( path2 ) )
                    {
                        Directory . CreateDirectory ( path2 );
                    }
                    // Overwrite is on, so the copy is replaced by the full current file each time.
                    File.Copy(filePath , appended , true );

                }
            }
        }
        catch ( Exception er )
        {

            logger.LogError(slot, StringTable2.Get(2026779369) + er.Message);

            return false;

        }
        return true;

    }
	/// <summary>
	/// Sets Text01 to a looked-up string and Text02 through Text74 to empty. The ref parameter
	/// makes these assignments reach the caller's variable even if StringTable is a value type.
	/// </summary>
	private static void ResetSettings ( ref StringTable settings )
	{

		settings . Text01 = StringTable2 . Get ( 2026779337 ) ;
		settings . Text02 = string . Empty ;
		settings . Text03 = string . Empty ;
		settings . Text04 = string . Empty ;
		settings . Text05 = string . Empty ;
		settings . Text06 = string . Empty ;
		settings . Text07 = string . Empty ;
		settings . Text08 = string . Empty ;
		settings . Text09 = string . Empty ;
		settings . Text10 = string . Empty ;
		settings . Text11 = string . Empty ;
		settings . Text12 = string . Empty ;
		settings . Text13 = string . Empty ;
		settings . Text14 = string . Empty ;
		settings . Text15 = string . Empty ;
		settings . Text16 = string . Empty ;
		settings . Text17 = string . Empty ;
		settings . Text18 = string . Empty ;
		settings . Text19 = string . Empty ;
		settings . Text20 = string . Empty ;
		settings . Text21 = string . Empty ;
		settings . Text22 = string . Empty ;
		settings . Text23 = string . Empty ;
		settings . Text24 = string . Empty ;
		settings . Text25 = string . Empty ;
		settings . Text26 = string . Empty ;
		settings . Text27 = string . Empty ;
		settings . Text28 = string . Empty ;
		settings . Text29 = string . Empty ;
		settings . Text30 = string . Empty ;
		settings . Text31 = string . Empty ;
		settings . Text32 = string . Empty ;
		settings . Text33 = string . Empty ;
		settings . Text34 = string . Empty ;
		settings . Text35 = string . Empty ;
		settings . Text36 = string . Empty ;
		settings . Text37 = string . Empty ;
		settings . Text38 = string . Empty ;
		settings . Text39 = string . Empty ;
		settings . Text40 = string . Empty ;
		settings . Text41 = string . Empty ;
		settings . Text42 = string . Empty ;
		settings . Text43 = string . Empty ;
		settings . Text44 = string . Empty ;
		settings . Text45 = string . Empty ;
		settings . Text46 = string . Empty ;
		settings . Text47 = string . Empty ;
		settings . Text48 = string . Empty ;
		settings . Text49 = string . Empty ;
		settings . Text50 = string . Empty ;
		settings . Text51 = string . Empty ;
		settings . Text52 = string . Empty ;
		settings . Text53 = string . Empty ;
		settings . Text54 = string . Empty ;
		settings . Text55 = string . Empty ;
		settings . Text56 = string . Empty ;
		settings . Text57 = string . Empty ;
		settings . Text58 = string . Empty ;
		settings . Text59 = string . Empty ;
		settings . Text60 = string . Empty ;
		settings . Text61 = string . Empty ;
		settings . Text62 = string . Empty ;
		settings . Text63 = string . Empty ;
		settings . Text64 = string . Empty ;
		settings . Text65 = string . Empty ;
		settings . Text66 = string . Empty ;
		settings . Text67 = string . Empty ;
		settings . Text68 = string . Empty ;
		settings . Text69 = string . Empty ;
		settings . Text70 = string . Empty ;
		settings . Text71 = string . Empty ;
		settings . Text72 = string . Empty ;
		settings . Text73 = string . Empty ;
		settings . Text74 = string . Empty ;

	}

    /// <summary>
    /// Appends one line to filePath, creating the file if needed. On any exception it shows a
    /// message box, which blocks the calling thread until dismissed, and returns false without
    /// logging the exception details.
    /// </summary>
    private static bool AppendTextLine(string filePath, string line, Logger logger)
    {

        try
        {
            StreamWriter write = new StreamWriter(filePath, true);
            try
            {
                write.WriteLine(line);
            }
            finally
            {
                write.Dispose();
            }
        }

        catch ( Exception)
        {

            // The message is a fixed lookup, so the user is not shown which file or error caused
            // the failure.
            MessageBox . Show ( StringTable2 . Get ( 2026728544 ) ) ;
            return false;

        }

        return true;

    }



}
