using System.Runtime.InteropServices;

// Types the report code names and nothing declared; written from their callers.

// LabelExporter.ResolveErrorCode: ((FailCategory)value).ToString() is the category's colour name.
public enum FailCategory
{
	Green = 0,
	Yellow = 1,
	Orange = 2,
	Red = 3
}

// LabelExporter.ReportStatus: passed on to RunSlot() only.
public sealed class ResultSet
{
}

// DeviceIdentity.SmartData (LabelExporter.ApplyStatusRules): percentage used and the data unit size.
public struct SmartHealthData
{
	public byte PercentUsed;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] UnitSize;
}

// SmartReportBuilder.SmartAttributeTable / LabelExporter.CommandTable rows.
public sealed class SmartAttributeDefinition
{
	public int Product;
	public string Name;
	public int Code;
	public string Detail;
	public uint[] Values;

	public SmartAttributeDefinition(int product, string name, int code, string detail, uint v0, uint v1, uint v2, uint v3, uint v4, uint v5, uint v6, uint v7, uint v8, uint v9)
	{
		Product = product;
		Name = name;
		Code = code;
		Detail = detail;
		Values = new uint[] { v0, v1, v2, v3, v4, v5, v6, v7, v8, v9 };
	}
}

// MemberTable.Entries rows.
public sealed class MemberRecord
{
	public string Name;
	public uint Index;
	public uint Offset;
	public int Size;
	public string Description;

	public MemberRecord(string name, uint index, uint offset, int size, string description)
	{
		Name = name;
		Index = index;
		Offset = offset;
		Size = size;
		Description = description;
	}
}
