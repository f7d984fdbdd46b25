/*
 * Fills the label fields of a FullDeviceReport from controller words, reads and checks replies
 * through the Logger's query calls, picks delay values from inspection codes and product codes,
 * grades the ratio of two drive counters into status text, matches model names against CSV lists,
 * and can start an external receiver process. Most helpers take the report by ref and change its
 * Identity, Drive or Thermal parts in place, so what one helper writes is what the next one reads.
 * Ini values read through SystemUtils.ReadIniValue switch a test mode, set numeric ranges and set
 * a flag. UpdateAutoFlag sets the IsBusy flag that LaunchExternalTool later reads. All display
 * text, ini keys and file paths come from StringTable2.fan lookups.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

// DLL参照
internal sealed partial class LabelExporter
{

    // DLL参照コード


    /// <summary>
    /// 高負荷データ　設定
    /// </summary>
    /// <param name="pd"></param>
    private static void FillLabelFields(ref FullDeviceReport pd, SmartLogPage2 conf_data)
    {
        // 印字データをintoStringに格納
        pd.Identity.Field103 = conf_data.Controller.Word51.ToString();
        // With the line above, Word51 to Word54 and SpanB are written as plain ToString text and
        // replace any earlier content. Fields 108 to 119 below are built the other way, by
        // appending to what the field already holds.
        pd.Identity.Field104 = conf_data.Controller.Word52.ToString();
        pd.Identity.Field105 = conf_data.Controller.Word53.ToString();
        pd.Identity.Field106 = conf_data.Controller.Word54.ToString();
        pd.Identity.Field107 = conf_data.SpanB.ToString();
        // Each nonzero controller word appends one formatted piece to Field108, and a zero word
        // adds nothing. The field therefore lists only the nonzero words, in the order of these
        // lines; for example, if only Word02 and Word09 are nonzero, exactly two pieces are
        // appended.
        if(conf_data.Controller.Word01!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827332), conf_data.Controller.Word01);
        if(conf_data.Controller.Word02!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827705), conf_data.Controller.Word02);
        if(conf_data.Controller.Word04!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827678), conf_data.Controller.Word04);
        if(conf_data.Controller.Word05!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827775), conf_data.Controller.Word05);
        if(conf_data.Controller.Word06!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827716), conf_data.Controller.Word06);
        if(conf_data.Controller.Word07!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827559), conf_data.Controller.Word07);
        if(conf_data.Controller.Word08!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827523), conf_data.Controller.Word08);
        if(conf_data.Controller.Word09!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827631), conf_data.Controller.Word09);
        if(conf_data.Controller.Word11!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026827595), conf_data.Controller.Word11); 
        if(conf_data.Controller.Word13!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026826927), conf_data.Controller.Word13);
        if(conf_data.Controller.Word14!=0) pd.Identity.Field108+=String.Format(StringTable2.fan(2026826883), conf_data.Controller.Word14);
        // If no word in the group was nonzero and the field was empty to begin with, the
        // eight-zero placeholder is stored, so the label never shows a blank. Every group below
        // ends with the same fallback.
        if(pd.Identity.Field108==string.Empty) pd.Identity.Field108="00000000";

        // Field109 follows the same append-then-placeholder pattern, using only Word15 and Word16.
        if(conf_data.Controller.Word15!=0) pd.Identity.Field109+=String.Format(StringTable2.fan(2026826981), conf_data.Controller.Word15);
        if(conf_data.Controller.Word16!=0) pd.Identity.Field109+=String.Format(StringTable2.fan(2026826968), conf_data.Controller.Word16);
        if(pd.Identity.Field109==string.Empty) pd.Identity.Field109="00000000";

        // Field110 collects Word17 to Word19.
        if(conf_data.Controller.Word17!=0) pd.Identity.Field110+=String.Format(StringTable2.fan(2026826803), conf_data.Controller.Word17);
        if(conf_data.Controller.Word18!=0) pd.Identity.Field110+=String.Format(StringTable2.fan(2026826772), conf_data.Controller.Word18);
        if(conf_data.Controller.Word19!=0) pd.Identity.Field110+=String.Format(StringTable2.fan(2026826765), conf_data.Controller.Word19);
        if(pd.Identity.Field110==string.Empty) pd.Identity.Field110="00000000";

        // Field111 collects Word20 to Word22.
        if(conf_data.Controller.Word20!=0) pd.Identity.Field111+=String.Format(StringTable2.fan(2026826854), conf_data.Controller.Word20);
        if(conf_data.Controller.Word21!=0) pd.Identity.Field111+=String.Format(StringTable2.fan(2026826823), conf_data.Controller.Word21);
        if(conf_data.Controller.Word22!=0) pd.Identity.Field111+=String.Format(StringTable2.fan(2026827175), conf_data.Controller.Word22);
        if(pd.Identity.Field111==string.Empty) pd.Identity.Field111="00000000";

        // Field112 collects the largest group, eight words. Each has its own format entry, and the
        // pieces appear in this line order.
        if(conf_data.Controller.Word23!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827143), conf_data.Controller.Word23);
        if(conf_data.Controller.Word24!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827256), conf_data.Controller.Word24);
        if(conf_data.Controller.Word25!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827223), conf_data.Controller.Word25);
        if(conf_data.Controller.Word26!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827214), conf_data.Controller.Word26);
        if(conf_data.Controller.Word28!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827045), conf_data.Controller.Word28);
        if(conf_data.Controller.Word29!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827039), conf_data.Controller.Word29);
        if(conf_data.Controller.Word30!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827143), conf_data.Controller.Word30);
        if(conf_data.Controller.Word31!=0) pd.Identity.Field112+=String.Format(StringTable2.fan(2026827121), conf_data.Controller.Word31);
        if(pd.Identity.Field112==string.Empty) pd.Identity.Field112="00000000";

        // Field113 collects Word32 to Word35.
        if(conf_data.Controller.Word32!=0) pd.Identity.Field113+=String.Format(StringTable2.fan(2026827115), conf_data.Controller.Word32);
        if(conf_data.Controller.Word33!=0) pd.Identity.Field113+=String.Format(StringTable2.fan(2026826416), conf_data.Controller.Word33);
        if(conf_data.Controller.Word34!=0) pd.Identity.Field113+=String.Format(StringTable2.fan(2026826397), conf_data.Controller.Word34);
        if(conf_data.Controller.Word35!=0) pd.Identity.Field113+=String.Format(StringTable2.fan(2026826482), conf_data.Controller.Word35);
        if(pd.Identity.Field113==string.Empty) pd.Identity.Field113="00000000";

        // Field114 collects Word36 to Word41.
        if(conf_data.Controller.Word36!=0) pd.Identity.Field114+=String.Format(StringTable2.fan(2026826455), conf_data.Controller.Word36);
        if(conf_data.Controller.Word37!=0) pd.Identity.Field114+=String.Format(StringTable2.fan(2026826441), conf_data.Controller.Word37);
        if(conf_data.Controller.Word38!=0) pd.Identity.Field114+=String.Format(StringTable2.fan(2026826275), conf_data.Controller.Word38);
        if(conf_data.Controller.Word39!=0) pd.Identity.Field114+=String.Format(StringTable2.fan(2026826244), conf_data.Controller.Word39);
        if(conf_data.Controller.Word40!=0) pd.Identity.Field114+=String.Format(StringTable2.fan(2026826353), conf_data.Controller.Word40);
        if(conf_data.Controller.Word41!=0) pd.Identity.Field114+=String.Format(StringTable2.fan(2026826441), conf_data.Controller.Word41);
        if(pd.Identity.Field114==string.Empty) pd.Identity.Field114="00000000";

        // Padding is walked by index, and each nonzero element appends a piece formatted with both
        // its index and its value. For example, Padding = {0, 5, 0, 7} appends one piece for index
        // 1 with value 5 and one for index 3 with value 7. An all-zero or zero-length array leads
        // to the placeholder below.
        for(int i = 0 ; i < conf_data.Controller.Padding.Length ; i++)
        {
            if(conf_data.Controller.Padding[i]!=0) pd.Identity.Field115+=String.Format(StringTable2.fan(2026826346), i, conf_data.Controller.Padding[i]);
        }
        if(pd.Identity.Field115==string.Empty) pd.Identity.Field115="00000000";

        // Field116 depends on Word42 alone.
        if(conf_data.Controller.Word42!=0) pd.Identity.Field116+=String.Format(StringTable2.fan(2026826678), conf_data.Controller.Word42);
        if(pd.Identity.Field116==string.Empty) pd.Identity.Field116="00000000";

        // Field117 collects Word43 to Word48.
        if(conf_data.Controller.Word43!=0) pd.Identity.Field117+=String.Format(StringTable2.fan(2026826669), conf_data.Controller.Word43);
        if(conf_data.Controller.Word44!=0) pd.Identity.Field117+=String.Format(StringTable2.fan(2026826648), conf_data.Controller.Word44);
        if(conf_data.Controller.Word45!=0) pd.Identity.Field117+=String.Format(StringTable2.fan(2026826743), conf_data.Controller.Word45);
        if(conf_data.Controller.Word46!=0) pd.Identity.Field117+=String.Format(StringTable2.fan(2026826735), conf_data.Controller.Word46);
        if(conf_data.Controller.Word47!=0) pd.Identity.Field117+=String.Format(StringTable2.fan(2026826714), conf_data.Controller.Word47);
        if(conf_data.Controller.Word48!=0) pd.Identity.Field117+=String.Format(StringTable2.fan(2026826549), conf_data.Controller.Word48);
        if(pd.Identity.Field117==string.Empty) pd.Identity.Field117="00000000";

        // DoubleWord is tested and formatted like the word values above, and gets its own field.
        if(conf_data.Controller.DoubleWord!=0) pd.Identity.Field118+=String.Format(StringTable2.fan(2026826528), conf_data.Controller.DoubleWord);
        if(pd.Identity.Field118==string.Empty) pd.Identity.Field118="00000000";

        // Field119 closes the set with Word49 and Word50.
        if(conf_data.Controller.Word49!=0) pd.Identity.Field119+=String.Format(StringTable2.fan(2026826509), conf_data.Controller.Word49);
        if(conf_data.Controller.Word50!=0) pd.Identity.Field119+=String.Format(StringTable2.fan(2026826593), conf_data.Controller.Word50);
        if(pd.Identity.Field119==string.Empty) pd.Identity.Field119="00000000";
    }

    /// <summary>
    /// 結果文字分割
    /// </summary>
    /// <param name="comm_flg"></param>
    /// <param name="cassette_no"></param>
    /// <param name="send_data"></param>
    /// <param name="reply_data"></param>
    /// <param name="lw"></param>
    /// <returns></returns>
    static private string[] ReadSplitInput(byte comm_flg, int cassette_no, string send_data, ref string reply_data, Logger lw)
    {
        // get_data is filled by the Logger's AskSerial call. It is handed back through reply_data
        // in raw form and is also returned split into pieces. send_data is not passed on; every
        // call sends an empty string.
        string get_data = string.Empty;

        // 設定不可能（テスト用）なら
        if (SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026826561), GetIniPath()) == StringTable2.fan(2026756883))
        {
            // そのまま回す
            lw.AskSerial(comm_flg, cassette_no, string.Empty, out get_data);
        }
        else
        {
            // 通信エラー処理
            while (true)
            {
                // 通信エラーの可能性を想定し通信としてループ処理
                lw.AskSerial(comm_flg, cassette_no, string.Empty, out get_data);

                // Outside test mode, AskSerial is repeated until the reply passes
                // IsValidSerialFormat, and an error is logged after each rejected reply. There is
                // no retry limit, so this call does not return until a valid reply arrives.
                if (IsValidSerialFormat(get_data) == true)
                {
                    break;
                }

                // ココでエラー発生
                lw.LogError(StringTable2.fan(2026825912));
            }
        }

        // The caller receives the full reply, including any text after a newline.
        // IsValidSerialFormat trimmed only its own local copy of the string.
        reply_data = get_data;

        // Splitting on a single space keeps empty entries. For example, "A  B" with two spaces
        // gives three elements, "A", "" and "B". A reply with no spaces gives a one-element array.
        string[] aRet1 = get_data.Split(' ');
        return (aRet1);
    }

    /// <summary>
    /// 結果文字　切り取り
    /// </summary>
    /// <param name="comm_flg"></param>
    /// <param name="cassette_no"></param>
    /// <param name="send_data"></param>
    /// <param name="lw"></param>
    /// <returns></returns>
    static private string ReadInput(byte comm_flg, int cassette_no, string send_data, Logger lw)
    {
        // Whatever the ini test-mode value is, exactly one AskCode call with an empty send string
        // is made. Its reply is returned unchanged, with no format check and no retry.
        string reply_data = string.Empty;

        // This test-mode check uses the same section, key and expected value as ReadSplitInput, so
        // both methods switch together.
        if (SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026826561), GetIniPath()) == StringTable2.fan(2026756883))
        {
            lw.AskCode(comm_flg, cassette_no, string.Empty, out reply_data);
            return (reply_data);
        }

        lw.AskCode(comm_flg, cassette_no, string.Empty, out reply_data);

        return reply_data;
    }

    /// <summary>
    /// 結果文字　切り取り(大量データ)
    /// </summary>
    /// <param name="comm_flg"></param>
    /// <param name="cassette_no"></param>
    /// <param name="send_data"></param>
    /// <param name="lw"></param>
    /// <returns></returns>
    static private string ReadLine(byte comm_flg, int cassette_no, string send_data, Logger lw)
    {
        // reply_data is assigned only through the out parameter of AskValue below.
        string reply_data;

        // The upper count defaults to 6 and the lower count to 1. Each is replaced by its ini
        // value when that value parses as an unsigned integer.
        uint fourth_packSendCount_uint = 6;         // デフォルト値をセット
        uint sendPacketCount_uint = 1;              // デフォルト値をセット

        // データ数を取得
        if (uint.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026825958), GetIniPath()), out fourth_packSendCount_uint) == false)
        {
            // uint.TryParse sets its out value to 0 when parsing fails, so the default has to be
            // assigned again here. Otherwise a missing or non-numeric ini entry would leave 0.
            fourth_packSendCount_uint = 6;
        }
        if (uint.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026825948), GetIniPath()), out sendPacketCount_uint) == false)
        {
            sendPacketCount_uint = 1;
        }



        // A single AskValue call with a fixed table key gives the reply, which is returned as is.
        // The counts read above do not affect this call.
        lw.AskValue(comm_flg, cassette_no, string.Empty, StringTable2.fan(2026825930), out reply_data);

        return reply_data;
    }

    /// <summary>
    /// 結果文字　切り取り(出荷画面での使用)
    /// </summary>
    /// <param name="comm_flg"></param>
    /// <param name="cassette_no"></param>
    /// <param name="send_data"></param>
    /// <param name="lw"></param>
    /// <returns></returns>
    static private string ReadIntInRange(byte comm_flg, int cassette_no, string send_data, Logger lw)
    {
        string reply_data;

        // The range bounds are read the same way as in ReadLine: upper bound 6 and lower bound 1
        // unless the ini holds valid unsigned numbers.
        uint fourth_packSendCount_uint = 6;         // デフォルト値をセット
        uint sendPacketCount_uint = 1;              // デフォルト値をセット

        // データ数を取得
        if (uint.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026825958), GetIniPath()), out fourth_packSendCount_uint) == false)
        {
            // The default is assigned again because a failed TryParse leaves 0 in the out value.
            fourth_packSendCount_uint = 6;
        }
        if (uint.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026825948), GetIniPath()), out sendPacketCount_uint) == false)
        {
            sendPacketCount_uint = 1;
        }

        int i;
        i = 0;

        // The loop repeats AskValue until the reply parses as an int inside [sendPacketCount,
        // fourth_packSendCount], both ends included. With the defaults, replies "1" to "6" end the
        // loop, while "0", "7" or non-numeric text cause another request. There is no retry limit.
        do
        {
            lw.AskValue(comm_flg, cassette_no, string.Empty, StringTable2.fan(2026825787), out reply_data);

            // 読み込みが成功しているか判定する(int型で成功したら数値になるのでそれ以上なければNG)
            if(int.TryParse(reply_data, out i) == true)
            {
                // データ数チェック
                if (i >= sendPacketCount_uint && i <= fourth_packSendCount_uint)
                {
                    // OKならbreak
                    break;
                }

            }
        }
        while (true);

        // The raw reply text is returned, not the parsed number in i.
        return reply_data;
    }

    /// <summary>
    /// FAE送信データが正しいか
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    private static bool IsValidSerialBytes(byte[] line)
    {
        // 不要な文字を削除
        string str1 = string.Empty;
        // Each byte is cast straight to char, and only digits and '-' are kept. Spaces, CR, LF and
        // every other byte are dropped before the length check.
        for (int i = 0; i < line.Length; ++i)
        {
            if (Char.IsDigit((char)line[i]) || line[i] == '-')
            {
                str1 += (char)line[i];
            }
        }

        // 整形用　文字数不足
        if (str1.Length != 13 && str1.Length != 14) return false;
        // Only a filtered result of 13 or 14 characters reaches the format check. For example, the
        // bytes of " 123-456789012\r\n" filter to "123-456789012", which has 13 characters and
        // passes.
        return IsValidSerialFormat(str1);
    }

    /// <summary>
    /// FAE送信データが正しいか
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    private static bool IsValidSerialChars(char[] line)
    {
        // 不要な文字を削除
        string str1 = string.Empty;
        // This is the same filtering as IsValidSerialBytes but on chars, so Char.IsDigit also
        // accepts non-ASCII Unicode digits here.
        for (int i = 0; i < line.Length; ++i)
        {
            if (Char.IsDigit(line[i]) || line[i] == '-')
            {
                str1 += line[i];
            }
        }

        // 整形用　文字数不足
        if (str1.Length != 13 && str1.Length != 14) return false;
        // The length check is repeated before the format check because the filtering can shorten
        // the input.
        return IsValidSerialFormat(str1);
    }


    /// <summary>
    /// FAE送信データが正しいか
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    private static bool IsValidSerialFormat(string line)
    {

        // 改行以降を切り取り
        if (line.Contains("\n"))
        {
            // Only the text before the first '\n' is checked, and a '\r' just before it stays in
            // place. For example, "123-456789012\r\n" becomes "123-456789012\r", which has 14
            // characters, has no '-' at index 4, and is rejected.
            line = line.Substring(0, line.IndexOf("\n"));
        }

        // 対策データなら
        if (line == StringTable2.fan(2026731731))
        {
            // One fixed table string is accepted whatever its length, before any of the length
            // rules apply.
            return (true);
        }

        // トレーサビリティジャーナルNoの場合( ----で判断 )
        if (line.Length == 13)
        {
            // In the 13-character form, index 3 must be '-' and indexes 4 to 12 must be digits.
            // Indexes 0 to 2 are not checked, so "AB1-123456789" passes.
            if (line[3] != '-') return false;
            for (int i = 4; i < line.Length; ++i)
            {
                if (!Char.IsDigit(line[i])) return false;
            }
        }

        // その他トレーサビリティの場合 (-----で判断)
        else if (line.Length == 14)
        {
            // In the 14-character form, index 4 must be '-' and indexes 5 to 13 must be digits.
            // The first four characters are not checked.
            if (line[4] != '-') return false;
            for (int i = 5; i < line.Length; ++i)
            {
                if (!Char.IsDigit(line[i])) return false;
            }
        }

        // 想定する文字列長では無い場合は何らか判定エラー
        else
        {
            // Any other length is rejected, and that includes an empty string.
            return false;
        }

        // どこにも引っ掛からない場合
        return true;
    }



    /// <summary>
    /// 耐圧厚み検査データ小取得（汎用）
    /// </summary>
    static private int GetDelayForModel(int Sinsakubui, int Devicename, int cassette_no, int KanshinKubun, int massDtaNum, byte[] line, Logger lw)
    {
        // 戻り値
        int sleep_code = 0;

        // テスト印刷の場合
        if (lw.Text.Contains(StringTable2.fan(2026719124)))
        {
            // When lw.Text contains a given table string, the delay comes only from classifying
            // line in GetDelayByCode. Every other parameter is then ignored.
            return GetDelayByCode(line);
        }

        // The delay is chosen first by Sinsakubui and then narrowed by KanshinKubun, and in places
        // by Devicename, cassette_no or massDtaNum. Any combination not listed returns 0.
        if (Sinsakubui == 0x45)             // FAE送信データ ---> PA(0x45-69)
        {
            // Default
            sleep_code = 1500;

            // リワーク取得の場合
            if (KanshinKubun == 0x03)
            {
                // In the rework case, Devicename values other than 0x10, 0x20 and 0x40 keep the
                // default of 1500.
                if (Devicename == 0x10)         // FAE送信時000010 ---> PA(0x10-16)
                    sleep_code = 2000;
                else if (Devicename == 0x20)    // FAE送信時000020 ---> PA(0x20-32)
                    sleep_code = 3000;
                else if (Devicename == 0x40)    // FAE送信時000040 ---> PA(0x40-64)
                    sleep_code = 1100;
            }
            else if (KanshinKubun == 0x04)
            {
                sleep_code = 3000;
            }

        }
        else if (Sinsakubui == 0x98)        // FAE送信データ ---> PA(0x98-152)
        {
            sleep_code = 3000;

            // massDtaNum 1 replaces the 3000 base with 7000. Any other value keeps 3000.
            if (massDtaNum == 1)            // 質量ボタン
                sleep_code = 7000;
        }
        else if (Sinsakubui == 0x2C || Sinsakubui == 0x89)    //eigo FAE送信データ ---> PA(0x2C-44)(0x89-137)
        {
            bool aiflag = false;

            // This branch always reads line[32], so line must hold at least 33 bytes. When
            // KanshinKubun is 0x10 it also reads indexes 57 to 61, which needs 62 bytes. A shorter
            // array throws IndexOutOfRangeException to the caller.
            if (line[32] == 0x53)
            {
                aiflag = true;
            }

            if (KanshinKubun == 0x10)        // deviceは16進数
            {
                sleep_code = 1500;
                if (line[57] == 0x43 && line[58] == 0x41 && line[59] == 0x47 && line[60] == 0x33 && line[61] == 0x57)       //errCAG3W
                {
                    sleep_code = 1500;
                }

                // This override comes after the five-byte check, so for Sinsakubui 0x89 with
                // massDtaNum 1 the result is 5000 whatever line holds.
                if (Sinsakubui == 0x89 && massDtaNum == 1)
                {
                    sleep_code = 5000;
                }
            }
            else if (KanshinKubun == 0x11)  // FAE送信時000011 ---> PA(0x11-17) 完成品耐圧検査時
            {
                sleep_code = 1500;
                // aiflag is worked out for every KanshinKubun in this branch, but only this case
                // reads it, lowering 1500 to 1000.
                if (aiflag == true)
                {
                    sleep_code = 1000;
                }

                if (Sinsakubui == 0x89 && massDtaNum == 1)
                {
                    sleep_code = 5000;
                }
            }
            else if (KanshinKubun == 0x1B)  // FAE送信時000027 ---> PA(0x1B-27) 隣接不良厚み検査時
            {
                // For KanshinKubun 0x1B the delay depends only on cassette_no. Values other than
                // 0x41 and 0x42 leave 0.
                if (cassette_no == 0x41)    // FAE送信時""A"→PA"A"  隣接不良カセットA号機位置
                {
                    sleep_code = 1500;
                }
                else if (cassette_no == 0x42)   // FAE送信時""B"→PA"B"  隣接不良カセットB号機位置
                {
                    sleep_code = 1000;
                }
            }
            else if (KanshinKubun == 0x12)  // FAE送信時000018 ---> PA(0x12-18) 質量同時計測
            {
                sleep_code = 1500;
            }
            else if (KanshinKubun == 0x1C)  // FAE送信時000028 ---> PA(0x1C-28) 静電容量同時計測
            {
                sleep_code = 600;
            }
            else if (KanshinKubun == 0x25)  // FAE送信時000037 ---> PA(0x25-37) DMSS時
            {
                sleep_code = 5000;
            }
            else if (KanshinKubun == 0x2F)  // FAE送信時000047 ---> PA(0x2F-47)  AC-C PBTU
            {
                sleep_code = 2300;
            }
        }
        else if (Sinsakubui == 0x9B)        // FAE送信データ ---> PA(0x9B-155)
        {
            // Sinsakubui 0x9B gives 3000 whatever the other values are.
            sleep_code = 3000;
        }
        else if (Sinsakubui == 0xAD && KanshinKubun == 0x05)        // FAE送信データ ---> PA(0xAD-173)
        {
            // Sinsakubui 0xAD counts only with KanshinKubun 0x05. Any other KanshinKubun with 0xAD
            // falls through and returns 0.
            sleep_code = 3000;
        }

        return (sleep_code);
    }

    /// <summary>
    /// 耐圧厚み検査データ小取得
    /// </summary>
    static private int GetDelayForProduct(ProductCode product, int Sinsakubui, int Devicename, int cassette_no, int KanshinKubun, int massDtaNum, byte[] line, Logger lw)
    {
        // 戻り値
        int sleep_code = 0;

        // テスト印刷の場合
        if (lw.Text.Contains(StringTable2.fan(2026719124)))
        {
            // The same test-print shortcut as in GetDelayForModel applies here, before any product
            // check.
            return GetDelayByCode(line);
        }

        // Category-one products start at 3000 instead of 0. An unlisted Sinsakubui, or an unlisted
        // KanshinKubun inside a listed one, therefore returns 3000 here, where GetDelayForModel
        // would return 0. Because of the else-if order, a code that counts as category one never
        // reaches the Ps5901 or Ps5019 branches. Products in none of the three groups return 0.
        if (DeviceFlashTool.IsCategoryOneCode((int)product))
        {

            sleep_code = 3000;

            // Unlike GetDelayForModel, the default for 0x45 is 3000, not 1500. The rework values
            // for each Devicename are the same.
            if (Sinsakubui == 0x45)             // FAE送信データ ---> PA(0x45-69)
            {
                // Default
                sleep_code = 3000;

                // リワーク取得の場合
                if (KanshinKubun == 0x03)
                {
                    if (Devicename == 0x10)         // FAE送信時000010 ---> PA(0x10-16)
                        sleep_code = 2000;
                    else if (Devicename == 0x20)    // FAE送信時000020 ---> PA(0x20-32)
                        sleep_code = 3000;
                    else if (Devicename == 0x40)    // FAE送信時000040 ---> PA(0x40-64)
                        sleep_code = 1100;
                }
                else if (KanshinKubun == 0x04)
                {
                    sleep_code = 3000;
                }

            }
            else if (Sinsakubui == 0x98)        // FAE送信データ ---> PA(0x98-152)
            {
                sleep_code = 3000;

                if (massDtaNum == 1)            // 質量ボタン
                    sleep_code = 7000;

                // This runs after the massDtaNum check, so for Ps5013 with KanshinKubun 0x04 and
                // cassette_no 0x48 the result is 2000 even when massDtaNum is 1.
                if (product == ProductCode.Ps5013 && KanshinKubun == 0x04 && cassette_no == 0x48)      // PS-5013 0x48 ---> PA(0x48-72) 完成品耐圧ｻｲｸﾙ 厚みバラバラ取得での耐圧検査
                {
                    sleep_code = 2000;
                }
            }
            else if (Sinsakubui == 0x2C || Sinsakubui == 0x89)    //eigo FAE送信データ ---> PA(0x2C-44)(0x89-137)
            {
                bool aiflag = false;

                // As in GetDelayForModel, line needs at least 33 bytes for this branch, and 62
                // when KanshinKubun is 0x10.
                if (line[32] == 0x53)
                {
                    aiflag = true;
                }

                if (KanshinKubun == 0x10)        // deviceは16進数
                {
                    sleep_code = 1500;
                    if (line[57] == 0x43 && line[58] == 0x41 && line[59] == 0x47 && line[60] == 0x33 && line[61] == 0x57)       //errCAG3W
                    {
                        sleep_code = 1500;
                    }

                    if (Sinsakubui == 0x89 && massDtaNum == 1)
                    {
                        sleep_code = 5000;
                    }
                }
                else if (KanshinKubun == 0x11)  // FAE送信時000011 ---> PA(0x11-17) 完成品耐圧検査時
                {
                    sleep_code = 1500;
                    if (aiflag == true)
                    {
                        sleep_code = 1000;
                    }

                    if (Sinsakubui == 0x89 && massDtaNum == 1)
                    {
                        sleep_code = 5000;
                    }
                }
                else if (KanshinKubun == 0x1B)  // FAE送信時000027 ---> PA(0x1B-27) 隣接不良厚み検査時
                {
                    if (cassette_no == 0x41)    // FAE送信時""A"→PA"A"  隣接不良カセットA号機位置
                    {
                        sleep_code = 1500;

                        // B250x ***なら数値を変える
                        if (product == ProductCode.Ps5013)
                        {
                            sleep_code = 2000;
                        }
                    }
                    else if (cassette_no == 0x42)   // FAE送信時""B"→PA"B"  隣接不良カセットB号機位置
                    {
                        sleep_code = 1000;
                    }
                }
                else if (KanshinKubun == 0x12)  // FAE送信時000018 ---> PA(0x12-18) 質量同時計測
                {
                    sleep_code = 1500;
                }
                else if (KanshinKubun == 0x1C)  // FAE送信時000028 ---> PA(0x1C-28) 静電容量同時計測
                {
                    sleep_code = 600;
                }
                else if (KanshinKubun == 0x25)  // FAE送信時000037 ---> PA(0x25-37) DMSS時
                {
                    sleep_code = 5000;
                }
                else if (KanshinKubun == 0x2F)  // FAE送信時000047 ---> PA(0x2F-47)  AC-C PBTU
                {
                    sleep_code = 2300;

                    // B250x ***なら数値を変える
                    if (product == ProductCode.Ps5013)
                    {
                        sleep_code = 700;       // ***がPBTUの場合に取得
                    }
                }
            }
            else if (Sinsakubui == 0x9B)        // FAE送信データ ---> PA(0x9B-155)
            {
                sleep_code = 3000;
            }
            else if (Sinsakubui == 0xAD)        // FAE送信データ ---> PA(0xAD-173)
            {
                // Unlike GetDelayForModel, 0xAD gives 3000 for every KanshinKubun here.
                sleep_code = 3000;
            }

            // This check runs after the whole table, so it overrides the 1000 chosen above for
            // cassette 0x42. For example, Ps5018 with Sinsakubui 0x2C, KanshinKubun 0x1B and
            // cassette_no 0x42 ends at 1500.
            if (product == ProductCode.Ps5018 && (Sinsakubui == 0x2C || Sinsakubui == 0x89)
                && (KanshinKubun == 0x1B && cassette_no == 0x42))
            {
                sleep_code = 1500;
            }
        }
        else if (product == ProductCode.Ps5901)
        {
            // For Ps5901 only this exact combination gives a delay of 5000. Every other input for
            // that product returns 0.
            if (Sinsakubui == 0x98 && KanshinKubun == 0x04 && Devicename == 0x40)
            {
                sleep_code = 5000;
            }
        }
        else if (product == ProductCode.Ps5019)
        {
            // B220x ***は個別で
            if (Sinsakubui == 0x2C || Sinsakubui == 0x89)
            {
                // For Ps5019 only KanshinKubun 0x2F with cassette_no 0x52 in the 0x2C/0x89 group
                // gives a delay. Everything else returns 0.
                if (KanshinKubun == 0x2F && cassette_no == 0x52)
                {
                    sleep_code = 700;       // 2300 から変値
                }
            }
        }
        return (sleep_code);
    }

    /// <summary>
    /// 厚み下限値殿確認
    /// </summary>
    /// <param name="line"></param>
    static private int GetDelayByCode(byte[] line)
    {
        int sleep_code = 0;
        int KanshinHandan;

        // Only the return code of ClassifyInstructions decides the delay, and the KanshinHandan
        // out value is not used. Codes 3, 6, 28 and 50 give 3000; 20 and 21 give 5000; 22 and 26
        // give 1500; 23 gives 700; 25 gives 600. Any other code gives 0.
        int rc = DeviceFlashTool.ClassifyInstructions(line, out KanshinHandan);
        if (rc == 3) // ECX data
        {
            sleep_code = 3000;
        }
        else if (rc == 23) // 11キロ
        {
            sleep_code = 700;
        }
        else if (rc == 20) // 静電容量ネットワーク完成品検査
        {
            sleep_code = 5000;
        }
        else if (rc == 21) // 静電容量ネットワーク不良品検査
        {
            sleep_code = 5000;
        }
        else if (rc == 22) // 静電容量ネットワークMSS検査_FAEは入力しないので出てこない
        {
            sleep_code = 1500;
        }
        else if (rc == 25) // 11キロ
        {
            sleep_code = 600;
        }
        else if (rc == 26) // 11キロMSS
        {
            sleep_code = 1500;
        }
        else if (rc == 50) // ECXMSS
        {
            sleep_code = 3000;
        }
        else if (rc == 28) // PBLC
        {
            sleep_code = 3000;
        }
        else if (rc == 6) // PSID
        {
            sleep_code = 3000;
        }

        return (sleep_code);
    }

    /// <summary>
    /// Returns the product of two integers parsed from pd.Thermal.Text19 and Text09, after a table
    /// substring is removed from each. For example, if the texts reduce to "12" and "5", the result
    /// is 60. It returns 0 when either text fails to parse or an exception occurs before the
    /// multiplication.
    /// </summary>
    static private int CalculateTotal(byte Cassette_no, string Zumen_fnc, ref FullDeviceReport pd, Logger lw)
    {
        int sleep_code = 0;

        try
        {
            lw.Log(Cassette_no, StringTable2.fan(2026825747));

            {
                CodeLookup daacn;
                int CasstteA_room = 0;
                int CasstteA_mod = 0;

                // hU is a new Logger separate from lw, so the lookup's own output does not go
                // through lw.
                Logger hU = new Logger();
                daacn = new CodeLookup();
                bool Ret = false;

                // 読取データから取得
                if (!pd.Thermal.Enabled)
                {
                    // The lookup runs only while Thermal is not yet enabled. Its Details are
                    // copied in only when Ret comes back false, and Enabled is then set, so later
                    // calls on the same report, including LoadSettingFromFile, skip the lookup.
                    daacn.ResolveCode(0x00, string.Empty, Zumen_fnc, hU, out Ret);
                    if (Ret == false)
                    {
                        pd.Thermal = daacn.Details;
                        pd.Thermal.Enabled = true;
                    }
                }

                // The && operator stops at the first failed parse, so CasstteA_mod is read only
                // when Text19 parses. The log line is written only on success.
                if (int.TryParse(pd.Thermal.Text19.Replace(StringTable2.fan(2026725246), string.Empty), out CasstteA_room) &&
                    int.TryParse(pd.Thermal.Text09.Replace(StringTable2.fan(2026788231), string.Empty), out CasstteA_mod))
                {
                    sleep_code = CasstteA_room * CasstteA_mod;
                    lw.Log(Cassette_no, StringTable2.fan(2026825842) + sleep_code);
                }
            }
        }
        catch (Exception)
        {
            // Any exception, such as a null Text19 or Text09, is logged with a fixed message and
            // not passed on. The method then returns whatever sleep_code held, which is 0 if the
            // failure came before the multiplication.
            lw.Log(Cassette_no, StringTable2.fan(2026825827));
        }

        return sleep_code;
    }

    /// <summary>
    /// PBLC時は設定ファイルから取得
    /// </summary>
    /// <param name="Cassette_no"></param>
    /// <param name="Zumen_fnc"></param>
    /// <param name="pd"></param>
    /// <param name="lw"></param>
    /// <returns></returns>
    static private string LoadSettingFromFile(byte Cassette_no, string Zumen_fnc, ref FullDeviceReport pd, Logger lw)
    {
        // Returns the ini value stored under pd.Thermal.Text20 in the settings file. It returns an
        // empty string when the file is missing, the value is empty, or an exception occurs.
        string sleep_code = string.Empty;
        string RAZK = string.Empty;

        try
        {
            // Without the settings file nothing is logged and no lookup is made, so pd.Thermal
            // stays as it was.
            if (System.IO.File.Exists(GetPath_zumensetting()) == true)
            {
                lw.Log(Cassette_no, StringTable2.fan(2026825807));

                {
                    CodeLookup daacn;
                    Logger hU = new Logger();
                    daacn = new CodeLookup();
                    bool Ret = false;

                    // 読取データから取得
                    if (!pd.Thermal.Enabled)
                    {
                        // This is the same lazy Thermal fill as in CalculateTotal and needs the
                        // same rule: details are copied only when Ret is false.
                        daacn.ResolveCode(0x00, string.Empty, Zumen_fnc, hU, out Ret);
                        if (Ret == false)
                        {
                            pd.Thermal = daacn.Details;
                            pd.Thermal.Enabled = true;
                        }
                    }

                    // The key is the Text20 value just made available, so a report whose Thermal
                    // stayed disabled looks up whatever Text20 it already held.
                    RAZK = SystemUtils.ReadIniValue(StringTable2.fan(2026826147), pd.Thermal.Text20, GetPath_zumensetting());

                    // 値が取得できていれば
                    if (RAZK != string.Empty)
                    {
                        sleep_code = RAZK;
                        lw.Log(Cassette_no, StringTable2.fan(2026826129) + sleep_code);
                        // A non-empty value is logged and returned at once. An empty value falls
                        // through to the empty result below.
                        return (sleep_code);
                    }
                }
            }
        }
        catch (Exception)
        {
            // Exceptions from the file check, the lookup or the ini read are logged and give an
            // empty result.
            lw.Log(Cassette_no, StringTable2.fan(2026826112));
        }

        return string.Empty;
    }

    /// <summary>
    /// 検査歩留が95パーセント以上ならアラーム
    /// </summary>
    /// <param name="Cassette_no"></param>
    /// <param name="pd"></param>
    /// <param name="lw"></param>
    /// <returns></returns>
    static private void ReportLowTierStatus(byte Cassette_no, ref FullDeviceReport pd, Logger lw)
    {

        // The ratio is 1 − QuotaUsed / TotalErases. For example, TotalErases 200 with QuotaUsed 6
        // gives 0.97, which is at least 0.95, so the first status text is set and the threshold
        // 200 × 0.05 = 10 is logged. QuotaUsed 20 gives 0.90, which selects the second text.
        double Stusuru = 1.0;
        double IsumuKan = pd.Drive.TotalErases;
        double HDKensaSuu = pd.Drive.QuotaUsed;

        // A zero TotalErases skips the calculation, so Field044 keeps its previous value and
        // nothing is logged.
        if (IsumuKan != 0)
        {
            Stusuru = 1.0 - (HDKensaSuu / IsumuKan);
            if (Stusuru >= 0.95)                   // 通常95以上で検出
            {
                pd.Identity.Field044 = StringTable2.fan(2026825693);
                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026825678), HDKensaSuu, IsumuKan, IsumuKan * 0.05));
                return;
            }

            // Every ratio below 0.95 lands here, including negative ratios when QuotaUsed is
            // larger than TotalErases.
            if (Stusuru < 0.95)                      // 通常95未満でアラーム
            {
                pd.Identity.Field044 = StringTable2.fan(2026693444);
                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026825472), HDKensaSuu, IsumuKan, IsumuKan * 0.05));
            }
        }
    }

    /// <summary>
    /// 検査歩留が95%以上、80%以上95%未満、50%未満でアラーム
    /// </summary>
    /// <param name="Cassette_no"></param>
    /// <param name="pd"></param>
    /// <param name="lw"></param>
    static private void ReportMidTierStatus(byte Cassette_no, ref FullDeviceReport pd, Logger lw)
    {

        // Bands: 0.95 and above gives the same result as ReportLowTierStatus; from 0.80 up to 0.95
        // gives a second status; below 0.50 sets three fields. A ratio from 0.50 up to 0.80
        // matches no branch and leaves the report unchanged. For example, 100 and 30 give 0.70, so
        // nothing changes, while 100 and 60 give 0.40, which selects the last band.
        double Stusuru = 1.0;
        double IsumuKan = pd.Drive.TotalErases;
        double HDKensaSuu = pd.Drive.QuotaUsed;

        if (IsumuKan != 0)
        {
            Stusuru = 1.0 - (HDKensaSuu / IsumuKan);
            if (Stusuru >= 0.95)                   // 通常95以上で検出
            {
                pd.Identity.Field044 = StringTable2.fan(2026825693);
                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026825678), HDKensaSuu, IsumuKan, IsumuKan * 0.05));
                return;
            }

            if (Stusuru >= 0.80 && Stusuru < 0.95)   // 通常80以上95未満で検出
            {
                pd.Identity.Field044 = StringTable2.fan(2026693444);
                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026825562), HDKensaSuu, IsumuKan, IsumuKan * 0.20));
                return;
            }

            if (Stusuru < 0.50)                      // 通常50未満で検出
            {
                pd.Identity.Field038 = StringTable2.fan(2026824860);
                pd.Identity.Field044 = StringTable2.fan(2026794085);
                // Field039 is appended to rather than replaced, so calling this repeatedly on the
                // same report adds the counts text again each time.
                pd.Identity.Field039 += string.Format(StringTable2.fan(2026824832), HDKensaSuu, IsumuKan);

                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026824755), HDKensaSuu, IsumuKan, IsumuKan * 0.50));
            }
        }
    }

    /// <summary>
    /// 検査歩留が80%以上、50%以上80%未満、50%未満でアラーム
    /// </summary>
    /// <param name="Cassette_no"></param>
    /// <param name="pd"></param>
    /// <param name="lw"></param>
    static private void ReportHighTierStatus(byte Cassette_no, ref FullDeviceReport pd, Logger lw)
    {

        // Three bands cover every ratio: 0.80 and above, from 0.50 up to 0.80, and below 0.50. Any
        // nonzero TotalErases therefore sets Field044. For example, 100 and 35 give 0.65, which
        // selects the middle band, and the logged threshold is 100 × 0.50 = 50.
        double Stusuru = 1.0;
        double IsumuKan = pd.Drive.TotalErases;
        double HDKensaSuu = pd.Drive.QuotaUsed;

        if (IsumuKan != 0)
        {
            Stusuru = 1.0 - (HDKensaSuu / IsumuKan);
            if (Stusuru >= 0.80)                   // 通常80以上で検出
            {
                pd.Identity.Field044 = StringTable2.fan(2026794085);
                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026824715), HDKensaSuu, IsumuKan, IsumuKan * 0.20));
                return;
            }

            if (Stusuru >= 0.50 && Stusuru < 0.80)   // 通常50以上80未満で検出
            {
                pd.Identity.Field044 = StringTable2.fan(2026824782);
                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026825139), HDKensaSuu, IsumuKan, IsumuKan * 0.50));
                return;
            }

            if (Stusuru < 0.50)                      // 通常50未満で検出
            {
                pd.Identity.Field044 = StringTable2.fan(2026693444);
                lw.Log(Cassette_no, string.Format(StringTable2.fan(2026825205), HDKensaSuu, IsumuKan, IsumuKan * 0.50));
            }
        }
    }

    /// <summary>
    /// ZUMENSETTING存在確認
    /// </summary>
    /// <param name="Cassette_no"></param>
    /// <param name="Zumen_fnc"></param>
    /// <param name="lw"></param>
    /// <returns></returns>
    static private bool IsInAllowList(byte Cassette_no, string Zumen_fnc, Logger lw)
    {
        // The CSV path comes from the string table. A missing file is logged together with the
        // path, and false is returned.
        string iNN = StringTable2.fan(2026825167);

        if (System.IO.File.Exists(iNN) == false)
        {
            lw.Log(Cassette_no, StringTable2.fan(2026824993) + iNN);
            return false;
        }

        // 読込
        string[] lines = System.IO.File.ReadAllLines(iNN);

        // ReadAllLines is outside any try block, so read errors reach the caller. Lines are
        // checked in file order, and the first match returns true.
        foreach (var line in lines)
        {
            var column = line.Split(',');
            string dbfnc;

            // String.Split always returns at least one element, so column[0] exists even for a
            // blank line.
            if (column.Count() > 0)
            {
                // CSVファイルからファイル名データを取得
                dbfnc = (column[0].Replace(StringTable2.fan(2026824969), string.Empty));

                // 現在取得した図面名検索　＝　管理ファイル上の行に該当する差があれば
                if (Zumen_fnc == dbfnc)
                {
                    // An exact match against the first column, after a table substring is removed,
                    // accepts the name.
                    return true;
                }
                // （図面名）と（CSVファイル）比較　(FAE出力（図面名）の管頭8桁とCSVファイルが一致するか)
                // データベースが８桁
                else if ((dbfnc.Length) == 9 && Zumen_fnc.Contains(dbfnc.Substring(0, 8)) && (dbfnc.Substring(8, 1) == StringTable2.fan(2026693762)))
                {
                    // A nine-character entry whose last character equals a table string matches
                    // when its first eight characters appear anywhere in Zumen_fnc. Contains is
                    // used, not a prefix test. For example, an entry of "ABCD1234" plus the marker
                    // matches "XABCD1234-01".
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Collects the second CSV column of every line whose first column equals one of five report
    /// strings. A blank second column is stored as a table default. retEmp holds the values in file
    /// order, and the result tells whether type_work, the last value stored, is non-empty.
    /// </summary>
    private static bool LoadMatchingEntries(FullDeviceReport pd, out List<string> retEmp)
    {
        List<string> type_empty = new List<string>();    // 空の種類
        string type_work = string.Empty;

        try
        {
            String iNN = StringTable2.fan(2026830135);
            if (System.IO.File.Exists(iNN) == true)
            {
                // ファイルを開いて種類を探す
                string[] lines = System.IO.File.ReadAllLines(iNN);
                foreach (var line in lines)
                {
                    // Each empty report string is skipped, so an empty value cannot match a blank
                    // first column. The checks stop at the first string that matches.
                    bool RetBool = false;
                    var column = line.Split(',');

                    // 種類に合う行を探す
                    if (pd.Identity.Field003 != string.Empty)
                    {
                        RetBool |= (pd.Identity.Field003 == column[0]);  // csv=型式
                    }
                    if (RetBool == false && pd.Identity.Field098 != string.Empty)
                    {
                        RetBool |= (pd.Identity.Field098 == column[0]);  // csv=型式
                    }
                    if (RetBool == false && pd.Drive.State != string.Empty)
                    {
                        RetBool |= (pd.Drive.State == column[0]);  // csv=型式
                    }
                    if (RetBool == false && pd.Drive.Signature != string.Empty)
                    {
                        RetBool |= (pd.Drive.Signature == column[0]);  // csv=型式
                    }
                    if (RetBool == false && pd.Drive.Token != string.Empty)
                    {
                        RetBool |= (pd.Drive.Token == column[0]);  // csv=型式
                    }

                    // 条件に合致したら追加
                    if (RetBool == true)
                    {
                        // A matched line with only one column throws here. The catch below shows
                        // the error, and the values collected so far are still returned.
                        if (column[1].Trim() == string.Empty)
                        {
                            type_work = StringTable2.fan(2026693762);
                        }
                        else
                        {
                            type_work = column[1];
                        }

                        type_empty.Add(type_work);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // The exception ends the loop, so lines after the failing one are not read.
            MessageBox.Show(ex.ToString());
        }

        // 戻り
        retEmp = type_empty;

        // 条件に合致したら追加
        if (type_work == string.Empty)
        {
            return false;
        }
        else
        {
            return true;
        }

    }

    /// <summary>
    /// Returns true when any of five report strings contains a table marker and the six characters
    /// starting at index 4 parse as a number below mass. For example, "ABCD123456…" gives 123456,
    /// and with mass 123457 the result is true. A string shorter than ten characters, or a null
    /// one, throws into the empty catch. The checks after it are then skipped, and any true already
    /// found is kept.
    /// </summary>
    private static bool HasExpiredDate(FullDeviceReport pd, ulong mass)
    {
        bool RetBool = false;

        try
        {
            // 型式の6桁を値と比較
            if (pd.Identity.Field003.Contains(StringTable2.fan(2026733138)) == true && pd.Identity.Field003 != string.Empty)
            {
                string dp1;
                ulong type_end;

                // Substring(4, 6) needs at least ten characters. Only a successful TryParse
                // counts, so non-numeric text at those positions is ignored.
                dp1 = pd.Identity.Field003.Substring(4, 6);
                if ((UInt64.TryParse(dp1, out type_end) == true) && (type_end < mass))
                    RetBool = true;
            }

            if (pd.Identity.Field098.Contains(StringTable2.fan(2026733138)) && pd.Identity.Field098 != string.Empty)
            {
                string dp1;
                ulong type_end;

                dp1 = pd.Identity.Field098.Substring(4, 6);
                if ((UInt64.TryParse(dp1, out type_end) == true) && (type_end < mass))
                    RetBool = true;
            }

            if (pd.Drive.State.Contains(StringTable2.fan(2026733138)) == true && pd.Drive.State != string.Empty)
            {
                string dp1;
                ulong tyoesuu_end;

                dp1 = pd.Drive.State.Substring(4, 6);
                if ((UInt64.TryParse(dp1, out tyoesuu_end) == true) && (tyoesuu_end < mass))
                    RetBool = true;
            }

            if (pd.Drive.Signature.Contains(StringTable2.fan(2026733138)) == true && pd.Drive.Signature != string.Empty)
            {
                string dp1;
                ulong tyoesuu_end;

                dp1 = pd.Drive.Signature.Substring(4, 6);
                if ((UInt64.TryParse(dp1, out tyoesuu_end) == true) && (tyoesuu_end < mass))
                    RetBool = true;
            }

            if (pd.Drive.Token.Contains(StringTable2.fan(2026733138)) == true && pd.Drive.Token != string.Empty)
            {
                string dp1;
                ulong tyoesuu_end;

                dp1 = pd.Drive.Token.Substring(4, 6);
                if ((UInt64.TryParse(dp1, out tyoesuu_end) == true) && (tyoesuu_end < mass))
                    RetBool = true;
            }
        }
        catch (Exception)
        {
        }

        return RetBool;
    }

    /// <summary>
    /// Retries becomes 0x3C (60) for Ps5016 and Ps5018 and 0x24 (36) for every other product.
    /// Field004 and Field076 are always set from fixed table strings.
    /// </summary>
    private static void ApplyProductDefaults(ref FullDeviceReport pd, ProductCode tryCasset)
    {
        // B250の場合
        if (tryCasset == ProductCode.Ps5016 || tryCasset == ProductCode.Ps5018)
        {
            pd.Drive.Retries = 0x3C;
        }
        else
        {
            pd.Drive.Retries = 0x24;
        }

        pd.Identity.Field004 = StringTable2.fan(2026829413);
        pd.Identity.Field076 = StringTable2.fan(2026719176);
    }

    /// <summary>
    /// Field071 is written only in three cases, and otherwise keeps its value. Field075 above 2
    /// gives the first format. Field075 of 1 or 2 gives the second format when bit 0 of kensakubui
    /// is set. Field075 of 0 or less gives the third format when ketsuKaku is 1. For example,
    /// Field075 = 2 with kensakubui 0x05 gives the second format, and with 0x04 nothing changes.
    /// </summary>
    static private void SetCountText(int kensakubui, int ketsuKaku, ref FullDeviceReport pd)
    {
        // 結果にブロックが存在し
        if (pd.Identity.Field075 > 0)
        {
            // 3以上の場合
            if (pd.Identity.Field075 > 2)
            {
                pd.Identity.Field071 = string.Format(StringTable2.fan(2026825073), pd.Identity.Field075);
                return;
            }

            // フラグ１だったら
            if ((kensakubui & 0x01) == 0x01)
            {
                pd.Identity.Field071 = string.Format(StringTable2.fan(2026825059), pd.Identity.Field075);
                return;
            }
        }
        else
        {
            // 不一致の場合のみ処理
            if (ketsuKaku == 0x01)
            {
                pd.Identity.Field071 = string.Format(StringTable2.fan(2026825053), pd.Identity.Field075);
            }
        }
    }



    /// <summary>
    /// Runs only when lw.Text contains a table string. A Health of Ps5021 first sets IsBusy to
    /// true. A non-empty ini value then overrides that: IsBusy is true when the value equals the
    /// table string also used for test mode, and false for any other value. An empty or missing ini
    /// value leaves the earlier state.
    /// </summary>
    static public void UpdateAutoFlag(byte Cassette_no, int Cassette_Int, ref FullDeviceReport pd, Logger lw)
    {
        string Marginser = string.Empty;

        if (lw.Text.Contains(StringTable2.fan(2026719176)))
        {
            // 26右側は無条件に
            if (pd.Drive.Health == ProductCode.Ps5021)
            {
                pd.Drive.IsBusy = true;
            }

            // im外用ソフトフラグ取得
            Marginser = SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026825039), GetIniPath()).Trim();
            if (Marginser != string.Empty)
            {
                // 1以外は強制ラベル使用しない
                if (Marginser == StringTable2.fan(2026756883))
                {
                    pd.Drive.IsBusy = true;
                }
                else
                {
                    pd.Drive.IsBusy = false;
                }
            }
        }
    }
    /// <summary>
    /// Starts the receiver only when lw.Text contains the same string checked in UpdateAutoFlag and
    /// pd.Drive.IsBusy is true. Running UpdateAutoFlag first therefore lets the ini setting decide
    /// whether the tool starts.
    /// </summary>
    static public void LaunchExternalTool(byte Cassette_no, int Cassette_Int, FullDeviceReport pd, Logger lw)
    {
        Process prc;
        bool isSeisan = false;

        if (lw.Text.Contains(StringTable2.fan(2026719176)))
        {
            isSeisan = pd.Drive.IsBusy;
        }

        // 強制ラベル使用なら実行
        if (isSeisan == true)
        {
            try
            {
                string receiverFolder = StringTable2.fan(2026824358);
                string receiverExe = @"\SAVE_DATA_RECEIVER_BC2CZNE.exe";
                // The data file path comes from Firmware with one table substring replaced by
                // another. It is passed to the receiver with a table prefix added.
                String dataFile = pd.Drive.Firmware.Replace(StringTable2.fan(2026730620), StringTable2.fan(2026824335));

                // 実行ファイルがあれば
                if (System.IO.File.Exists(receiverFolder + receiverExe) == true)
                {
                    lw.Log(Cassette_no, StringTable2.fan(2026824434));
                    string arguments = string.Format(StringTable2.fan(2026824424), Cassette_no.ToString(), (StringTable2.fan(2026824240) + dataFile), pd.Identity.Field001);

                    if (lw.Text.Contains(StringTable2.fan(2026719176)))
                    {
                        lw.Log(Cassette_no, StringTable2.fan(2026824250) + arguments);
                    }

                    // A missing data file is only logged, and the receiver is still started with
                    // the same arguments.
                    if (System.IO.File.Exists(dataFile) == false)
                    {
                        lw.Log(Cassette_no, StringTable2.fan(2026824217) + dataFile);
                    }

                    prc = new Process();

                    // プロセス実行の設定
                    prc.StartInfo.UseShellExecute = true;
                    prc.StartInfo.WorkingDirectory = receiverFolder;         // EXEの格納位置
                    prc.StartInfo.Verb = StringTable2.fan(2026824315);
                    prc.StartInfo.FileName = receiverFolder + receiverExe;

                    prc.StartInfo.Arguments = arguments;    // Arguments
                    prc.Start();

                    // WaitForExit blocks the calling thread until the receiver ends, and the exit
                    // code is logged afterwards.
                    prc.WaitForExit();

                    lw.Log(Cassette_no, StringTable2.fan(2026824303) + prc.ExitCode.ToString());
                }
                else
                {
                    // When the receiver executable is missing, only a log line is written and no
                    // process is started.
                    lw.Log(Cassette_no, StringTable2.fan(2026824263));
                }
            }
            catch (Exception ex)
            {
                // A failure to start, such as a declined verb or a missing file, is logged by
                // message only and not passed on.
                lw.Log(Cassette_no, ex.Message.ToString());
            }
        }
    }
}
