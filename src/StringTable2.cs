using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

// The obfuscator's string table. Its data is src/StringTable2.txt (embedded): one line per id, "id<TAB>text",
// the text with the escapes \t \r \n \0 \\. An id that the file lacks reads as "".
public static class StringTable2
{
	private static readonly Dictionary<int, string> texts = Load();

	public static string Get(int id)
	{
		string text;
		return texts.TryGetValue(id, out text) ? text : string.Empty;
	}

	public static string GetString(int id) => Get(id);

	public static string fan(int id) => Get(id);

	private static Dictionary<int, string> Load()
	{
		Dictionary<int, string> table = new Dictionary<int, string>();
		using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("StringTable2.txt"))
		using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int tab = line.IndexOf('\t');
				if (tab > 0)
				{
					table[int.Parse(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			}
		}
		return table;
	}

	private static string Unescape(string text)
	{
		StringBuilder result = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			if (text[i] != '\\' || i + 1 == text.Length)
			{
				result.Append(text[i]);
				continue;
			}
			char next = text[++i];
			result.Append(next == 't' ? '\t' : next == 'r' ? '\r' : next == 'n' ? '\n' : next == '0' ? '\0' : next);
		}
		return result.ToString();
	}
}
