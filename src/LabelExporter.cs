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
	[DllImport ( "CQPrint.dll" , EntryPoint = "WriteBarcode128" , CharSet = CharSet . Auto )]
	private static extern void WriteBarcode128 ( [MarshalAs ( UnmanagedType . LPStr )] string text , IntPtr handle ) ;

	private static bool AppendRecordAndArchive ( byte fzz , string fza , FullDeviceReport DEFAULT4 , Logger fExt )
	{

		if ( ! File . Exists ( fza ) )
		{
			string top_3 = StringTable2 . reverse_message ( 2026780718 ) ;
			top_3 += StringTable2 . reverse_message ( 2026724389 ) ;


            File.WriteAllText ( fza , top_3 ) ;

		}

		string [] column1 = {
								DEFAULT4 . Identity . Field002 , StringTable2 . reverse_message ( 2026732340 ) , DEFAULT4 . Identity . Field038 , StringTable2 . reverse_message ( 2026732340 ) , DEFAULT4 . Identity . Field039 . Replace ( StringTable2 . reverse_message ( 2026732340 ) , string . Empty ) , StringTable2 . reverse_message ( 2026732340 ) ,
                                    DEFAULT4.Identity.Field045,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field072,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field003,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field021,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field022,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field006,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field007,StringTable2.reverse_message(2026732340),DEFAULT4.Title,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field009,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Author,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field014,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field015,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field013,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field016,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field027,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field018,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field032.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field033.ToString(),StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Version,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field036.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field037.ToString(),
                                    };

		string location = string . Concat ( column1 ) ;

		try
		{
            StreamWriter write = new StreamWriter ( fza , true ) ;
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

            fExt.ExportLst(fzz,StringTable2.reverse_message(2026787664) + er.Message);
		    return false;

		}


		string ner_1 = SystemUtils . ReadIniValue ( StringTable2 . reverse_message ( 2026787075 ) , StringTable2 . reverse_message ( 2026787186 ) , GetIniPath ( ) ) ;

        string data_name = Path . GetFileName( fza );
        string newdataCSV = Path . Combine( ner_1 , data_name );
        string serial_number = Path . Combine ( ner_1 , Path . GetFileName( DEFAULT4 . Drive . AttachmentFile ) ) ;



		try
		{
		    if ( ner_1 != string . Empty )
		    {
                if ( ! Directory . Exists ( ner_1 ) )
                {
                    Directory . CreateDirectory ( ner_1 );

                }

                File.Copy(fza ,newdataCSV , true );
                if ( File . Exists ( DEFAULT4 . Drive . AttachmentFile ) )
                {
                    File . Copy ( DEFAULT4 . Drive . AttachmentFile , serial_number , true );
                }
		    }


            }
		catch ( Exception er )
		{
            fExt.ExportLst(fzz, StringTable2.reverse_message(2026781979) + newdataCSV);
            fExt.ExportLst(fzz,StringTable2.reverse_message(2026787182) + er.Message );

            return false;

		}

		return true;

	}

	private static string BuildCounterHeader ( FullDeviceReport DEFAULT4 , bool withHeader )
	{
        //拼接字符串
        string M11_XOR_1 = string . Empty;
        if (withHeader)
        {
            M11_XOR_1 = StringTable2.reverse_message(2026787143);
            for ( int yvh = 0; yvh < 64; yvh++ )
            {
                M11_XOR_1 += string . Format ( StringTable2 . reverse_message ( 2026787092 ) , yvh );
            }

            M11_XOR_1 += StringTable2.reverse_message(2026724389);
        }

        return M11_XOR_1;

    }

	private static bool UpsertLabelLine ( byte fzz , string fza , FullDeviceReport DEFAULT4 , Logger fExt )
	{

		if ( ! File . Exists ( fza ) )
		{
			string top_3 = StringTable2 . reverse_message ( 2026781048 ) ;
            for ( int yvh = 0; yvh < 64; yvh++ )
            {
                top_3 += string . Format ( StringTable2 . reverse_message ( 2026787092 ) , yvh );
            }

            top_3 += StringTable2.reverse_message(2026724389) ;
			File . WriteAllText ( fza , top_3 ) ;

		}

		object [] column4 = {
								DEFAULT4 . Identity . Field022 , StringTable2 . reverse_message ( 2026732340 ) , DEFAULT4 . Identity . Field002 , StringTable2 . reverse_message ( 2026732340 ) , DEFAULT4 . Identity . Field038 , StringTable2 . reverse_message ( 2026732340 ) ,
		                            DEFAULT4.Identity.Field039.Replace(StringTable2.reverse_message(2026732340),string.Empty),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field045,StringTable2.reverse_message(2026732340),
                                    DEFAULT4.Identity.Field080,StringTable2.reverse_message(2026732340),DEFAULT4.Drive.RecordKey , StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field001,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field072,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field003,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field021,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field022,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field006,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field007,StringTable2.reverse_message(2026732340),DEFAULT4.Title,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field009,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Author,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field014,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field017,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field013,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field016,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field015,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field018,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field041,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field027,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field058,StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric07.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Edited,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field032.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field033.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric09.ToString(),StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Drive.Metric11.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric10.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Version,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field036.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field037.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric08.ToString(),StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Category,StringTable2.reverse_message(2026732340),DEFAULT4.Revision,StringTable2.reverse_message(2026732340),DEFAULT4.Template,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.LastAuthor,StringTable2.reverse_message(2026732340),DEFAULT4.Hyperlink,StringTable2.reverse_message(2026732340),DEFAULT4.Language,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Header,StringTable2.reverse_message(2026732340),DEFAULT4.Path,StringTable2.reverse_message(2026732340),DEFAULT4.Folder

		                        };

		string location = string . Concat ( column4 ) ;


		for ( int yvh = 0; yvh < 64; yvh++ )
		{
			location += StringTable2.reverse_message(2026732340) + DEFAULT4 . Drive . ChannelValues [ yvh ];
		}

		try
		{
            if(DEFAULT4.Drive.SlotKeys[fzz] == string.Empty)
            {
                StreamWriter wo = new StreamWriter(fza, true);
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
                string [] dataCSV4 = File . ReadAllLines ( fza ) ;
                for ( int loop_count = 0 ; loop_count < dataCSV4 . Count ( ) ; loop_count ++ )
                {
                    string data1 = dataCSV4 [ loop_count ] ;
                    char [ ] data_group = { ',' } ;
                    string [ ] target = data1 . Split ( data_group ) ;
                    if ( target.Length > 6 && DEFAULT4.Drive.SlotKeys[fzz] == target [ 6 ] . Trim ( ) )
                    {
                        dataCSV4 [ loop_count ] = location ;
                        tick = true ;
                    }
                }

                if ( tick == true )
                    File . WriteAllLines ( fza , dataCSV4 ) ;
                else
                {
                    StreamWriter wr = new StreamWriter ( fza , true ) ;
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

            fExt.ExportLst(fzz,StringTable2.reverse_message(2026787664) + er.Message);
            return false;

        }
        string new_variable = SystemUtils . ReadIniValue ( StringTable2 . reverse_message ( 2026787075 ) , StringTable2 . reverse_message ( 2026787186 ) , GetIniPath ( ) );

        string data_name = Path . GetFileName( fza );
        string newdataCSV = Path . Combine( new_variable , data_name);

        string serial_number = Path . Combine ( new_variable , Path . GetFileName( DEFAULT4 . Drive . AttachmentFile ) ) ;

        try
        {
            if (new_variable != string.Empty)
            {
                if (!Directory.Exists(new_variable))
                {
                    Directory.CreateDirectory(new_variable);
                }
                if ( File . Exists ( fza ) )
                {
                    File . Copy ( fza , newdataCSV , true ) ;
                }
                if (File.Exists(DEFAULT4.Drive.AttachmentFile))
                {
                    File.Copy(DEFAULT4.Drive.AttachmentFile, serial_number, true);
                }

            }


        }
        catch ( Exception er )
        {

            fExt.ExportLst(fzz, StringTable2.reverse_message(2026787182) + er.Message);

            return false;

        }


        return true;

	}

    private static bool UpsertSimpleLine(byte fzz, string fza, FullDeviceReport DEFAULT4, Logger fExt)
    {

        if (!File.Exists(fza))
        {
            string top_3 = StringTable2.reverse_message(2026780541) ;
            top_3 += StringTable2.reverse_message(2026724389);
            File.WriteAllText(fza, top_3);
        }

        string [] t1 = { DEFAULT4 . Identity . Field002 , StringTable2 . reverse_message ( 2026732340 ) , DEFAULT4 . Identity . Field038 , StringTable2 . reverse_message ( 2026732340 ) ,
		                            DEFAULT4.Identity.Field039.Replace(StringTable2.reverse_message(2026732340),string.Empty),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field045,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field080,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field001,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field072,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field003,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field021,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field022,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field006,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field007,StringTable2.reverse_message(2026732340),DEFAULT4.Title,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field009,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Author,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field014,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field017,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field013,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field016,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field015,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field018,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field041,StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field027,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field058,StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric07.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Edited,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field032.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field033.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric09.ToString(),StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Drive.Metric11.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric10.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Version,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Identity.Field036.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Identity.Field037.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric08.ToString(),StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Category,StringTable2.reverse_message(2026732340),DEFAULT4.Revision,StringTable2.reverse_message(2026732340),DEFAULT4.Template,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.LastAuthor,StringTable2.reverse_message(2026732340),DEFAULT4.Hyperlink,StringTable2.reverse_message(2026732340),DEFAULT4.Language,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Header,StringTable2.reverse_message(2026732340),DEFAULT4.Path,StringTable2.reverse_message(2026732340),DEFAULT4.Folder,StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Drive.Metric03.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric04.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric02.ToString(),StringTable2.reverse_message(2026732340),
		                            DEFAULT4.Drive.Metric01.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric05.ToString(),StringTable2.reverse_message(2026732340),DEFAULT4.Drive.Metric06.ToString(),
		                        };
        string location = string . Concat ( t1 ) ;


        try
        {
            if (DEFAULT4.Drive.SlotKeys[fzz] == string.Empty)
            {
                StreamWriter write = new StreamWriter(fza, true);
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
            string [] dataCSV2 = File . ReadAllLines ( fza ) ;

            for ( int loop_count = 0 ; loop_count < dataCSV2 . Count ( ) ; loop_count ++ )
            {
                string data1 = dataCSV2 [ loop_count ] ;
                char [ ] data_group = { ',' } ;
                string [ ] target = data1 . Split ( data_group ) ;
                if ( target.Length > 6 && DEFAULT4.Drive.SlotKeys[fzz] == target [ 6 ] . Trim ( ) )
                {
                    dataCSV2 [ loop_count ] = location ;
                    ch = true ;
                }
            }

            if ( ch == true )
                File . WriteAllLines ( fza , dataCSV2 ) ;
            else
            {
                StreamWriter wo = new StreamWriter ( fza , true ) ;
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

            fExt.ExportLst(fzz,StringTable2.reverse_message(2026780007) + er.Message);

            return false;

        }

        return true;

    }
	private static bool WriteLabelRecord ( byte fzz , string fza , ReportRecord RKE_01 , Logger fExt )
	{

        string whole = RKE_01.Field001 + StringTable2.reverse_message(2026732340) + RKE_01 . Field002 +

                         StringTable2.reverse_message(2026732340) + RKE_01 . Field003 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field004 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field005 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field006 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field007 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field008 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field009 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field010 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field011 +
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field012 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field013 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field014 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field015 +
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field016 +
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field017 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field018 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field021 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field022 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field023 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field024 +
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field025 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field026 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field027 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field028 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field029 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field030 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field031 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field032 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field033 +
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field034 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field035 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field036 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field037 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field038 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field039.Replace(StringTable2.reverse_message(2026732340), string.Empty) + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field040 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field041 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field042 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field043 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field044 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field045 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field046 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field047 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field048 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field049 +
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field050 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field051 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field052 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field053 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field054 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field055 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field056 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field057 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field058 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field059 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field060 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field061 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field062 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field063 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field064 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field065 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field066 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field067 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field068 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field069 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field070 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field071 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field072 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field073 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field074 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field076 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field077 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field078 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field079 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field080 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field083 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field084 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field085 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field086 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field087 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field088 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field089 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field090 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field091 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field092 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field093 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field094 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field095 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field096 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field097 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field098 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field099 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field100 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field101 +
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field102 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field103 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field104 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field105 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field106 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field107 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field108 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field109 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field110 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field111 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field112 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field113 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field114 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field115 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field116 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field117 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field118 + 
                         StringTable2.reverse_message(2026732340) + RKE_01 . Field119;

        whole = whole + StringTable2.reverse_message(2026732340) + RKE_01 . Field122 + StringTable2.reverse_message(2026732340) + RKE_01 . Field120 + 
                        StringTable2.reverse_message(2026732340) + RKE_01 . Field123 + StringTable2.reverse_message(2026732340) + RKE_01 . Field124 + 
                        StringTable2.reverse_message(2026732340) + RKE_01 . Field125 + StringTable2.reverse_message(2026732340) + RKE_01 . Field126;


        try
        {
            string remove_symbols = Regex . Replace ( whole , StringTable2 . reverse_message ( 2026779993 ) , string . Empty ) ;//利用正则表达式进行匹配文件符号进行处理
            whole = remove_symbols ;
        }
        catch ( Exception )
        {
        }
        try
        {
            StreamWriter write = new StreamWriter ( fza , true ) ;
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

            fExt.ExportLst(fzz, StringTable2.reverse_message(2026779316) + er.Message);

            return false;

        }
        try
        {
            int point = 0;
            if (int.TryParse(SystemUtils.ReadIniValue(StringTable2.reverse_message(2026779284), StringTable2.reverse_message(2026779270), GetIniPath()), out point))
            {
                if (point > 0)
                {
                    string path2 = SystemUtils.ReadIniValue(StringTable2.reverse_message(2026779284), StringTable2.reverse_message(2026779377), GetIniPath()) ;
                    string appended = Path . Combine ( path2 , Path . GetFileName( fza ) ) ;
                    if ( ! Directory . Exists ( path2 ) )
                    {
                        Directory . CreateDirectory ( path2 );
                    }
                    File.Copy(fza , appended , true );

                }
            }
        }
        catch ( Exception er )
        {

            fExt.ExportLst(fzz, StringTable2.reverse_message(2026779369) + er.Message);

            return false;

        }
        return true;

    }
	private static void ResetSettings ( ref StringTable closeit )
	{

		closeit . Text01 = StringTable2 . reverse_message ( 2026779337 ) ;
		closeit . Text02 = string . Empty ;
		closeit . Text03 = string . Empty ;
		closeit . Text04 = string . Empty ;
		closeit . Text05 = string . Empty ;
		closeit . Text06 = string . Empty ;
		closeit . Text07 = string . Empty ;
		closeit . Text08 = string . Empty ;
		closeit . Text09 = string . Empty ;
		closeit . Text10 = string . Empty ;
		closeit . Text11 = string . Empty ;
		closeit . Text12 = string . Empty ;
		closeit . Text13 = string . Empty ;
		closeit . Text14 = string . Empty ;
		closeit . Text15 = string . Empty ;
		closeit . Text16 = string . Empty ;
		closeit . Text17 = string . Empty ;
		closeit . Text18 = string . Empty ;
		closeit . Text19 = string . Empty ;
		closeit . Text20 = string . Empty ;
		closeit . Text21 = string . Empty ;
		closeit . Text22 = string . Empty ;
		closeit . Text23 = string . Empty ;
		closeit . Text24 = string . Empty ;
		closeit . Text25 = string . Empty ;
		closeit . Text26 = string . Empty ;
		closeit . Text27 = string . Empty ;
		closeit . Text28 = string . Empty ;
		closeit . Text29 = string . Empty ;
		closeit . Text30 = string . Empty ;
		closeit . Text31 = string . Empty ;
		closeit . Text32 = string . Empty ;
		closeit . Text33 = string . Empty ;
		closeit . Text34 = string . Empty ;
		closeit . Text35 = string . Empty ;
		closeit . Text36 = string . Empty ;
		closeit . Text37 = string . Empty ;
		closeit . Text38 = string . Empty ;
		closeit . Text39 = string . Empty ;
		closeit . Text40 = string . Empty ;
		closeit . Text41 = string . Empty ;
		closeit . Text42 = string . Empty ;
		closeit . Text43 = string . Empty ;
		closeit . Text44 = string . Empty ;
		closeit . Text45 = string . Empty ;
		closeit . Text46 = string . Empty ;
		closeit . Text47 = string . Empty ;
		closeit . Text48 = string . Empty ;
		closeit . Text49 = string . Empty ;
		closeit . Text50 = string . Empty ;
		closeit . Text51 = string . Empty ;
		closeit . Text52 = string . Empty ;
		closeit . Text53 = string . Empty ;
		closeit . Text54 = string . Empty ;
		closeit . Text55 = string . Empty ;
		closeit . Text56 = string . Empty ;
		closeit . Text57 = string . Empty ;
		closeit . Text58 = string . Empty ;
		closeit . Text59 = string . Empty ;
		closeit . Text60 = string . Empty ;
		closeit . Text61 = string . Empty ;
		closeit . Text62 = string . Empty ;
		closeit . Text63 = string . Empty ;
		closeit . Text64 = string . Empty ;
		closeit . Text65 = string . Empty ;
		closeit . Text66 = string . Empty ;
		closeit . Text67 = string . Empty ;
		closeit . Text68 = string . Empty ;
		closeit . Text69 = string . Empty ;
		closeit . Text70 = string . Empty ;
		closeit . Text71 = string . Empty ;
		closeit . Text72 = string . Empty ;
		closeit . Text73 = string . Empty ;
		closeit . Text74 = string . Empty ;

	}

    private static bool AppendTextLine(string fza, string line, Logger fExt)
    {

        try
        {
            StreamWriter write = new StreamWriter(fza, true);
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

            MessageBox . Show ( StringTable2 . reverse_message ( 2026728544 ) ) ;
            return false;

        }

        return true;

    }



}
