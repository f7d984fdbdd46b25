using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed partial class LabelExporter
{

	private static string BuildLabelText(FullDeviceReport report, bool includeHeader)
	{
		string header = string.Empty;
		if (includeHeader)
		{
			header = StringTable2.fan(2026786019);
			header += StringTable2.fan(2026786272);
			header += StringTable2.fan(2026786246);
			header += StringTable2.fan(2026786081);
			header += StringTable2.fan(2026786074);
			header += StringTable2.fan(2026786148);
			header += StringTable2.fan(2026786137);
			header += StringTable2.fan(2026785468);
			header += StringTable2.fan(2026785424);
			header += StringTable2.fan(2026785417);
			header += StringTable2.fan(2026785506);
			header += StringTable2.fan(2026785478);
			header += StringTable2.fan(2026785343);
			header += StringTable2.fan(2026785298);
			header += StringTable2.fan(2026785392);
			header += StringTable2.fan(2026785391);
			header += StringTable2.fan(2026785716);
			header += StringTable2.fan(2026785670);
			header += StringTable2.fan(2026785745);
			header += StringTable2.fan(2026785586);
			header += StringTable2.fan(2026785555);
			header += StringTable2.fan(2026785660);
			header += StringTable2.fan(2026785629);
			header += StringTable2.fan(2026784958);
			header += StringTable2.fan(2026784927);
			header += StringTable2.fan(2026785016);
			header += StringTable2.fan(2026784985);
			header += StringTable2.fan(2026784787);
			header += StringTable2.fan(2026784853);
			header += StringTable2.fan(2026785195);
			header += StringTable2.fan(2026785257);
			header += StringTable2.fan(2026785227);
			header += StringTable2.fan(2026785064);
			header += StringTable2.fan(2026785034);
			header += StringTable2.fan(2026785116);
			header += StringTable2.fan(2026784422);
			header += StringTable2.fan(2026784409);
			header += StringTable2.fan(2026784484);
			header += StringTable2.fan(2026784473);
			header += StringTable2.fan(2026784288);
			header += StringTable2.fan(2026784258);
			header += StringTable2.fan(2026784358);
			header += StringTable2.fan(2026784346);
			header += StringTable2.fan(2026784699);
			header += StringTable2.fan(2026784640);
			header += StringTable2.fan(2026784742);
			header += StringTable2.fan(2026784574);
			header += StringTable2.fan(2026784529);
			header += StringTable2.fan(2026784520);
			header += StringTable2.fan(2026784615);
			header += StringTable2.fan(2026784585);
			header += StringTable2.fan(2026783892);
			header += StringTable2.fan(2026783882);
			header += StringTable2.fan(2026783982);
			header += StringTable2.fan(2026783948);
			header += StringTable2.fan(2026783778);
			header += StringTable2.fan(2026783751);
			header += StringTable2.fan(2026783845);
			header += StringTable2.fan(2026783835);
			header += StringTable2.fan(2026784161);
			header += StringTable2.fan(2026784129);
			header += StringTable2.fan(2026784227);
			header += StringTable2.fan(2026784195);
			header += StringTable2.fan(2026784039);
			header += StringTable2.fan(2026784003);
			header += StringTable2.fan(2026784105);
			header += StringTable2.fan(2026783413);
			header += StringTable2.fan(2026783400);
			header += StringTable2.fan(2026783477);
			header += StringTable2.fan(2026783442);
			header += StringTable2.fan(2026783293);
			header += StringTable2.fan(2026783256);
			header += StringTable2.fan(2026783332);
			header += StringTable2.fan(2026783298);
			header += StringTable2.fan(2026783662);
			header += StringTable2.fan(2026783626);
			header += StringTable2.fan(2026783721);
			header += StringTable2.fan(2026783537);
			header += StringTable2.fan(2026783508);
			header += StringTable2.fan(2026783604);
			header += StringTable2.fan(2026783575);
			header += StringTable2.fan(2026783562);
			header += StringTable2.fan(2026782890);
			header += StringTable2.fan(2026782965);
			header += StringTable2.fan(2026782934);
			header += StringTable2.fan(2026782770);
			header += StringTable2.fan(2026782750);
			header += StringTable2.fan(2026782841);
			header += StringTable2.fan(2026782810);
			header += StringTable2.fan(2026783136);
			for (int i = 0; i < 32; i = checked(i + 1))
			{
				header += string.Format(StringTable2.fan(2026783106), checked(i + 32).ToString(StringTable2.fan(2026723680)), i);
			}
			header += StringTable2.fan(2026783212);
			header += StringTable2.fan(2026783182);
			header += StringTable2.fan(2026783016);
			header += StringTable2.fan(2026783094);
			header += StringTable2.fan(2026783061);
			header += StringTable2.fan(2026782388);
			header += StringTable2.fan(2026782353);
			header += StringTable2.fan(2026782462);
			header += StringTable2.fan(2026782429);
			header += StringTable2.fan(2026782269);
			header += StringTable2.fan(2026782236);
			header += StringTable2.fan(2026782318);
			header += StringTable2.fan(2026782283);
			header += StringTable2.fan(2026782612);
			header += StringTable2.fan(2026782708);
			header += StringTable2.fan(2026782699);
			header += StringTable2.fan(2026782525);
			header += StringTable2.fan(2026782471);
			header += StringTable2.fan(2026782572);
			header += StringTable2.fan(2026781881);
			header += StringTable2.fan(2026781840);
			header += StringTable2.fan(2026781924);
			header += StringTable2.fan(2026781748);
			header += StringTable2.fan(2026781728);
			header += StringTable2.fan(2026781724);
			header += StringTable2.fan(2026781705);
			header += StringTable2.fan(2026724389);
		}
		string line = header + report.Security.iop + StringTable2.fan(2026732340);
		line = line + report.Identity.Field038 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field039.Replace(StringTable2.fan(2026732340), string.Empty) + StringTable2.fan(2026732340);
		line = line + report.Identity.Field045 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field080 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field001 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field072 + StringTable2.fan(2026732340);
		line = line + report.Security.ioq + StringTable2.fan(2026732340);
		line = line + report.Identity.Field003 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field021 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field022 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field006 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field007 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field009 + StringTable2.fan(2026732340);
		line = line + report.Author + StringTable2.fan(2026732340);
		line = line + report.Identity.Field014 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field017 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field013 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field016 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field018 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field041 + StringTable2.fan(2026732340);
		line = line + report.Identity.Field058 + StringTable2.fan(2026732340);
		if (report.Product.IsPrimary)
		{
			line = string.Concat(line, report.Product.Mode.Stage, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Cycle, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Pad1, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Pad2, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Pad3, StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key1, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key2, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key3, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key4, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key5, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key6, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key7, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key8, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key9, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, BitConverter.ToUInt64(report.Product.Mode.Key10, 0), StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Time1, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Time2, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short1, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short2, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short3, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short4, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short5, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short6, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short7, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Short8, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Size1, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Size2, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Size3, StringTable2.fan(2026732340));
			line = string.Concat(line, report.Product.Mode.Size4, StringTable2.fan(2026732340));
		}
		else
		{
			for (int j = 0; j < 29; j = checked(j + 1))
			{
				line += StringTable2.fan(2026781799);
			}
		}
		for (int k = 0; k < 29; k = checked(k + 1))
		{
			line += StringTable2.fan(2026781801);
		}
		line = line + report.Header + StringTable2.fan(2026732340);
		line = line + report.Security.ipc + StringTable2.fan(2026732340);
		line = line + report.Category + StringTable2.fan(2026732340);
		line = line + report.Revision + StringTable2.fan(2026732340);
		line = line + report.Template + StringTable2.fan(2026732340);
		line = line + report.LastAuthor + StringTable2.fan(2026732340);
		if (report.Drive.Health == ProductCode.Ps5021)
		{
			line = line + report.Drive.TotalBytes.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.BlockCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Identity.Field032.ToString() + StringTable2.fan(2026732340);
			line = line + report.Identity.Field033.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.PageCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.ProgramCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.EraseCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Identity.Field085.ToString() + StringTable2.fan(2026732340);
			line = line + report.Identity.Field037.ToString() + StringTable2.fan(2026732340);
			line = line + report.Identity.Field036.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.ReadCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.SectorSize.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.WriteCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.ReadErrors.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.WriteErrors.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.EraseErrors.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.RetryCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.TimeoutCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.PortC.ToString() + StringTable2.fan(2026732340);
		}
		else
		{
			line = line + report.Security.ior + StringTable2.fan(2026732340);
			line = line + report.Security.ios + StringTable2.fan(2026732340);
			line = line + report.Security.iot + StringTable2.fan(2026732340);
			line = line + report.Security.iou + StringTable2.fan(2026732340);
			line = line + report.Security.iov + StringTable2.fan(2026732340);
			line = line + report.Security.iow + StringTable2.fan(2026732340);
			line = line + report.Security.iox + StringTable2.fan(2026732340);
			line = line + report.Security.ioy + StringTable2.fan(2026732340);
			line = line + report.Security.ioz + StringTable2.fan(2026732340);
			line = line + report.Security.ipa + StringTable2.fan(2026732340);
			line = line + report.Security.ipb + StringTable2.fan(2026732340);
			line = line + report.Security.ipd + StringTable2.fan(2026732340);
			line = line + report.Security.ipe + StringTable2.fan(2026732340);
			line = line + report.Security.ipf + StringTable2.fan(2026732340);
			line = line + report.Security.ipg + StringTable2.fan(2026732340);
			line = line + report.Security.iph + StringTable2.fan(2026732340);
			line = line + report.Security.ipi + StringTable2.fan(2026732340);
			line = line + report.Security.ipj + StringTable2.fan(2026732340);
			line = line + report.Security.ipk + StringTable2.fan(2026732340);
		}
		line = line + report.Security.ipl + StringTable2.fan(2026732340);
		line = line + report.Security.ipm + StringTable2.fan(2026732340);
		line = line + report.Security.ipn + StringTable2.fan(2026732340);
		line += StringTable2.fan(2026781801);
		if (report.Drive.Health == ProductCode.Ps5008)
		{
			line += StringTable2.fan(2026781801);
		}
		else
		{
			line = line + report.Security.ipo + StringTable2.fan(2026732340);
		}
		line += report.Security.ipp;
		int slot = 0;
		while (slot < 32)
		{
			if (report.Drive.Tags[slot] != string.Empty)
			{
				line = line + StringTable2.fan(2026732340) + report.Drive.Tags[slot];
				if (report.Drive.Aliases[slot] != string.Empty)
				{
					line = line + StringTable2.fan(2026860716) + report.Drive.Aliases[slot] + StringTable2.fan(2026729952);
				}
			}
			else if (report.Drive.Aliases[slot] != string.Empty)
			{
				line = line + StringTable2.fan(2026781779) + report.Drive.Aliases[slot] + StringTable2.fan(2026729952);
			}
			else
			{
				line += StringTable2.fan(2026732340);
			}
			slot = checked(slot + 1);
		}
		line += StringTable2.fan(2026732340);
		line = line + report.Security.ipq + StringTable2.fan(2026732340);
		line = line + report.Security.ipr + StringTable2.fan(2026732340);
		line = line + report.Security.ips + StringTable2.fan(2026732340);
		line = line + report.Security.ipt + StringTable2.fan(2026732340);
		line = line + report.Security.ipu + StringTable2.fan(2026732340);
		line = line + report.Security.ipv + StringTable2.fan(2026732340);
		line = line + report.Security.ipw + StringTable2.fan(2026732340);
		line = line + report.Security.ipx + StringTable2.fan(2026732340);
		line = line + report.Security.ipy + StringTable2.fan(2026732340);
		line = line + report.Security.ipz + StringTable2.fan(2026732340);
		line = line + report.Security.iqa + StringTable2.fan(2026732340);
		line = line + report.Security.iqb + StringTable2.fan(2026732340);
		line = line + report.Security.iqc + StringTable2.fan(2026732340);
		line = line + report.Security.iqd + StringTable2.fan(2026732340);
		line = line + report.Security.iqe + StringTable2.fan(2026732340);
		line = line + report.Security.iqf + StringTable2.fan(2026732340);
		line = line + report.Security.iqg + StringTable2.fan(2026732340);
		line = string.Concat(line, report.Security.iqh, StringTable2.fan(2026732340));
		line += StringTable2.fan(2026781801);
		line = line + report.Security.iqi + StringTable2.fan(2026732340);
		if (report.Drive.Health == ProductCode.Ps5021)
		{
			line = line + report.Drive.ResetCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.CycleCount.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.LaneB.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.LaneC.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.LaneD.ToString() + StringTable2.fan(2026732340);
			line = line + report.Drive.LaneE.ToString() + StringTable2.fan(2026732340);
		}
		else
		{
			line += StringTable2.fan(2026781801);
			line += StringTable2.fan(2026781801);
			line += StringTable2.fan(2026781801);
			line += StringTable2.fan(2026781801);
			line += StringTable2.fan(2026781801);
			line += StringTable2.fan(2026789060);
		}
		line += StringTable2.fan(2026724389);
		return line;
	}

	private static bool ArchiveRecord(byte channel, string sourceFile, FullDeviceReport report, Logger logger)
	{
		string reportDir = string.Empty;
		string logDirName = string.Empty;
		string logTargetDir = string.Empty;
		string reportFile = string.Empty;
		string copiedFile = string.Empty;
		string summaryFile = string.Empty;
		string logRootDir = string.Empty;
		int archiveMode = -1;
		int.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026781764), GetIniPath()), out archiveMode);
		reportDir = string.Format(StringTable2.fan(2026781771), DateTime.Now.ToString(StringTable2.fan(2026782117)), SystemUtils.GetEthernetMacAddress());
		logRootDir = string.Format(StringTable2.fan(2026782122), DateTime.Now.ToString(StringTable2.fan(2026782117)), SystemUtils.GetEthernetMacAddress());
		logDirName = string.Format(StringTable2.fan(2026782122), DateTime.Now.ToString(StringTable2.fan(2026782117)), report.Identity.Field022);
		logTargetDir = Path.Combine(logRootDir, logDirName);
		bool encrypt = archiveMode == 1 || archiveMode == 2;
		if (encrypt)
		{
			if (report.Identity.Field038 == StringTable2.fan(2026731534))
			{
				reportFile = Path.Combine(reportDir, string.Format(StringTable2.fan(2026782084), report.Identity.Field022, DateTime.Now.ToString(StringTable2.fan(2026689125))));
				copiedFile = Path.Combine(reportDir, Path.GetFileNameWithoutExtension(reportFile) + StringTable2.fan(2026733090));
				summaryFile = Path.Combine(reportDir, string.Format(StringTable2.fan(2026782200), DateTime.Now.ToString(StringTable2.fan(2026782117)), SystemUtils.GetEthernetMacAddress()));
			}
			else
			{
				reportFile = Path.Combine(reportDir, string.Format(StringTable2.fan(2026782166), report.Identity.Field022, DateTime.Now.ToString(StringTable2.fan(2026689125))));
				copiedFile = Path.Combine(reportDir, Path.GetFileNameWithoutExtension(reportFile) + StringTable2.fan(2026733090));
				summaryFile = Path.Combine(reportDir, string.Format(StringTable2.fan(2026782200), DateTime.Now.ToString(StringTable2.fan(2026782117)), SystemUtils.GetEthernetMacAddress()));
			}
		}
		else
		{
			reportFile = Path.Combine(reportDir, string.Format(StringTable2.fan(2026782154), report.Identity.Field038, report.Identity.Field022, DateTime.Now.ToString(StringTable2.fan(2026689125))));
			copiedFile = Path.Combine(reportDir, Path.GetFileNameWithoutExtension(reportFile) + StringTable2.fan(2026733090));
			summaryFile = Path.Combine(reportDir, string.Format(StringTable2.fan(2026781997), DateTime.Now.ToString(StringTable2.fan(2026782117)), SystemUtils.GetEthernetMacAddress()));
		}
		report.Security.iqd = SystemUtils.GetEthernetMacAddress();
		try
		{
			if (!Directory.Exists(reportDir))
			{
				Directory.CreateDirectory(reportDir);
			}
			bool sourceExists = File.Exists(report.Drive.SerialNumber);
			if (sourceExists)
			{
				File.Copy(report.Drive.SerialNumber, copiedFile);
			}
			DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(sourceFile));
			bool exists = directoryInfo.Exists;
			if (exists)
			{
				directoryInfo.Delete(recursive: true);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		try
		{
			if (!Directory.Exists(logRootDir))
			{
				Directory.CreateDirectory(logRootDir);
			}
			bool flag2 = Directory.Exists(logDirName);
			if (flag2)
			{
				if (!Directory.Exists(logTargetDir))
				{
					Directory.CreateDirectory(logTargetDir);
				}
				CopyDirectory(logDirName, logTargetDir);
				Directory.Delete(logDirName, recursive: true);
			}
		}
		catch (Exception ex2)
		{
			MessageBox.Show(ex2.Message);
		}
		string summaryLine = string.Empty;
		string fullText = string.Empty;
		if (encrypt)
		{
			summaryLine = SystemUtils.EncryptAes(BuildLabelText(report, false), StringTable2.fan(2026662040));
			fullText = SystemUtils.EncryptAes(BuildLabelText(report, true), StringTable2.fan(2026662040));
		}
		else
		{
			summaryLine = BuildLabelText(report, false);
			fullText = BuildLabelText(report, true);
		}
		try
		{
			File.WriteAllText(reportFile, fullText);
			bool flag3 = File.Exists(summaryFile);
			if (flag3)
			{
				if (encrypt)
				{
					File.WriteAllText(summaryFile, SystemUtils.EncryptAes(SystemUtils.DecryptAes(File.ReadAllText(summaryFile), StringTable2.fan(2026662040)) + BuildLabelText(report, false), StringTable2.fan(2026662040)));
				}
				else
				{
					File.AppendAllText(summaryFile, summaryLine);
				}
			}
			else
			{
				File.WriteAllText(summaryFile, fullText);
			}
		}
		catch (Exception ex4)
		{
			logger.LogError(channel, StringTable2.fan(2026787664) + ex4.Message);
			return false;
		}
		string remoteRoot = SystemUtils.ReadIniValue(StringTable2.fan(2026787075), StringTable2.fan(2026787186), GetIniPath());
		string remoteDir = Path.Combine(remoteRoot, reportDir);
		string remoteReportFile = Path.Combine(remoteDir, Path.GetFileName(reportFile));
		string remoteCopiedFile = Path.Combine(remoteDir, Path.GetFileName(copiedFile));
		string remoteSummaryFile = Path.Combine(remoteDir, Path.GetFileName(summaryFile));
		try
		{
			bool flag4 = remoteRoot != string.Empty;
			if (flag4)
			{
				bool flag5 = !Directory.Exists(remoteDir);
				if (flag5)
				{
					Directory.CreateDirectory(remoteDir);
				}
				bool flag6 = File.Exists(reportFile);
				if (flag6)
				{
					File.Copy(reportFile, remoteReportFile, overwrite: true);
				}
				bool flag7 = File.Exists(copiedFile);
				if (flag7)
				{
					File.Copy(copiedFile, remoteCopiedFile, overwrite: true);
				}
				bool flag8 = File.Exists(remoteSummaryFile);
				if (flag8)
				{
					if (encrypt)
					{
						File.WriteAllText(remoteSummaryFile, SystemUtils.EncryptAes(SystemUtils.DecryptAes(File.ReadAllText(remoteSummaryFile), StringTable2.fan(2026662040)) + BuildLabelText(report, false), StringTable2.fan(2026662040)));
					}
					else
					{
						File.AppendAllText(remoteSummaryFile, summaryLine);
					}
				}
				else
				{
					File.Copy(summaryFile, remoteSummaryFile, overwrite: true);
				}
			}
		}
		catch (Exception ex5)
		{
			logger.LogError(channel, StringTable2.fan(2026781979) + remoteReportFile);
			logger.LogError(channel, StringTable2.fan(2026787182) + ex5.Message);
			return false;
		}
		string remoteLogRoot = SystemUtils.ReadIniValue(StringTable2.fan(2026787075), StringTable2.fan(2026782076), GetIniPath());
		string remoteLogDir = Path.Combine(remoteLogRoot, logRootDir);
		string remoteLogTarget = Path.Combine(remoteLogDir, logDirName);
		string fullPath = Path.GetFullPath(logTargetDir);
		try
		{
			bool flag9 = remoteLogRoot != string.Empty;
			if (flag9)
			{
				bool flag10 = !Directory.Exists(remoteLogDir);
				if (flag10)
				{
					Directory.CreateDirectory(remoteLogDir);
				}
				bool flag11 = !Directory.Exists(remoteLogTarget);
				if (flag11)
				{
					Directory.CreateDirectory(remoteLogTarget);
				}
				bool flag12 = Directory.Exists(logTargetDir);
				if (flag12)
				{
					CopyDirectory(fullPath, remoteLogTarget);
				}
			}
		}
		catch (Exception ex7)
		{
			logger.LogError(channel, StringTable2.fan(2026782036) + fullPath);
			logger.LogError(channel, StringTable2.fan(2026782029) + ex7.Message);
			return false;
		}
		return true;
	}

	public static void CopyDirectory(string sourceDir, string targetDir)
	{
		DirectoryInfo directoryInfo = new DirectoryInfo(sourceDir);
		List<FileInfo> list = new List<FileInfo>();
		CollectFiles(directoryInfo, list);
		List<DirectoryInfo> list2 = new List<DirectoryInfo>();
		CollectDirectories(directoryInfo, list2);
		foreach (DirectoryInfo item in list2)
		{
			string fullName = item.FullName;
			string path = fullName.Replace(sourceDir, targetDir);
			bool flag = !Directory.Exists(path);
			if (flag)
			{
				Directory.CreateDirectory(path);
			}
		}
		foreach (FileInfo item2 in list)
		{
			string fullName2 = item2.FullName;
			string destFileName = fullName2.Replace(sourceDir, targetDir);
			File.Copy(fullName2, destFileName, overwrite: true);
		}
	}

	private static void CollectFiles(DirectoryInfo directory, List<FileInfo> files)
	{
		files.AddRange(directory.GetFiles());
		DirectoryInfo[] directories = directory.GetDirectories();
		foreach (DirectoryInfo subDirectory in directories)
		{
			CollectFiles(subDirectory, files);
		}
	}

	private static void CollectDirectories(DirectoryInfo directory, List<DirectoryInfo> found)
	{
		found.AddRange(directory.GetDirectories());
		DirectoryInfo[] directories = directory.GetDirectories();
		foreach (DirectoryInfo subDirectory in directories)
		{
			CollectDirectories(subDirectory, found);
		}
	}

	private static bool ArchiveFallbackFiles(byte channel, string sourceFile, FullDeviceReport report, Logger logger)
	{
		string outputDir = report.Drive.Location;
		string file = sourceFile;
		string reportFile = Path.Combine(outputDir, string.Format(StringTable2.fan(2026781350), report.Identity.Field022));
		string copiedFile = Path.Combine(outputDir, string.Format(StringTable2.fan(2026781340), report.Identity.Field022));
		string historyFile = Path.Combine(StringTable2.fan(2026708863), string.Format(StringTable2.fan(2026781322)));
		try
		{
			bool flag = !Directory.Exists(outputDir);
			if (flag)
			{
				Directory.CreateDirectory(outputDir);
			}
			bool sourceExists = File.Exists(report.Drive.SerialNumber);
			if (sourceExists)
			{
				File.Copy(report.Drive.SerialNumber, copiedFile);
			}
			DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(file));
			bool exists = directoryInfo.Exists;
			if (exists)
			{
				directoryInfo.Delete(recursive: true);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		try
		{
			string plainText = BuildLabelText(report, true);
			string summaryLine = BuildLabelText(report, false);
			string encrypted = SystemUtils.EncryptAes(plainText, StringTable2.fan(2026662040));
			File.WriteAllText(reportFile, encrypted);
			bool flag2 = File.Exists(historyFile);
			if (flag2)
			{
				string existing = File.ReadAllText(historyFile);
				string decrypted = SystemUtils.DecryptAes(existing, StringTable2.fan(2026662040));
				plainText = decrypted + StringTable2.fan(2026724389) + summaryLine;
				encrypted = SystemUtils.EncryptAes(plainText, StringTable2.fan(2026662040));
				File.WriteAllText(historyFile, encrypted);
			}
			else
			{
				File.WriteAllText(historyFile, encrypted);
			}
		}
		catch (Exception ex2)
		{
			logger.LogError(channel, StringTable2.fan(2026787664) + ex2.Message);
			return false;
		}
		string remoteRoot = SystemUtils.ReadIniValue(StringTable2.fan(2026787075), StringTable2.fan(2026787186), GetIniPath());
		string remoteDir = Path.Combine(remoteRoot, outputDir);
		string remoteReportFile = Path.Combine(remoteDir, Path.GetFileName(reportFile));
		string remoteCopiedFile = Path.Combine(remoteDir, Path.GetFileName(copiedFile));
		string remoteHistoryFile = Path.Combine(remoteDir, Path.GetFileName(historyFile));
		try
		{
			bool flag3 = remoteRoot != string.Empty;
			if (flag3)
			{
				bool flag4 = !Directory.Exists(remoteDir);
				if (flag4)
				{
					Directory.CreateDirectory(remoteDir);
				}
				File.Copy(reportFile, remoteReportFile, overwrite: true);
				bool flag5 = File.Exists(copiedFile);
				if (flag5)
				{
					File.Copy(copiedFile, remoteCopiedFile, overwrite: true);
				}
				File.Copy(historyFile, remoteHistoryFile, overwrite: true);
			}
		}
		catch (Exception ex3)
		{
			logger.LogError(channel, StringTable2.fan(2026781979) + remoteReportFile);
			logger.LogError(channel, StringTable2.fan(2026787182) + ex3.Message);
			return false;
		}
		return true;
	}
}
