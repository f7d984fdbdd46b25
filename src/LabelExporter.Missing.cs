using System;

internal sealed partial class LabelExporter
{
    // true while the drive's firmware is still older than the rule's fix version: the first meetCnt characters
    // (the firmware line) are the same, and the rest sorts before the fix version.
    internal static bool zr(string fw, string fixVer, byte meetCnt)
    {
        if (string.CompareOrdinal(fw, 0, fixVer, 0, meetCnt) != 0)
            return false;
        return string.CompareOrdinal(fw, meetCnt, fixVer, meetCnt, fixVer.Length) < 0;
    }

    // The settings INI (file name relative to the exe's folder, as SystemUtils.ReadIniValue takes it).
    internal static string GetIniPath()
    {
        return StringTable2.fan(2026659877);
    }

    // The drawing settings INI read by LoadSettingFromFile.
    private static string GetPath_zumensetting()
    {
        return "zumen_setting.ini";
    }
}
