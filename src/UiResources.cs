using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Drawing;

[System.Diagnostics.DebuggerNonUserCode]
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class UiResources
{
	private static ResourceManager resourceManager;
	private static CultureInfo resourceCulture;
	internal UiResources()
	{
	}
	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals((object)resourceManager, (object)null))
		{
			ResourceManager manager = new ResourceManager(StringTable2.fan(2026798948), typeof(UiResources).Assembly);
			resourceManager = manager;
		}
		return resourceManager;
	}
	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}
	internal static void SetResourceCulture(CultureInfo culture)
	{
		resourceCulture = culture;
	}
	internal static Bitmap BitmapResource004()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798959), resourceCulture);
		return (Bitmap)obj;
	}
	internal static byte[] BytesResource005()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798916), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource006()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798258), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource007()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798250), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource008()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798214), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource009()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798322), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource010()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798305), resourceCulture);
		return (Bitmap)obj;
	}
	internal static byte[] BytesResource011()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798288), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource012()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798279), resourceCulture);
		return (Bitmap)obj;
	}
	internal static byte[] BytesResource013()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798130), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource014()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798126), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource015()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798110), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource016()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798094), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource017()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798202), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource018()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798187), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource019()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798171), resourceCulture);
		return (Bitmap)obj;
	}
	internal static byte[] BytesResource020()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798519), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource021()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798510), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource022()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798576), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource023()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798575), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource024()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798385), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource025()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798376), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource026()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798450), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource027()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798443), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource028()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797759), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource029()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797712), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource030()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797702), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource031()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797820), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource032()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797807), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource033()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797786), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource034()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797622), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource035()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797603), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource036()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797592), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource037()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797684), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource038()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797664), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource039()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797663), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource040()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798002), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource041()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797974), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource042()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797965), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource043()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798074), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource044()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798032), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource045()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026798030), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource046()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797884), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource047()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797869), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource048()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797850), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource049()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797941), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource050()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797920), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource051()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797907), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource052()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797898), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource053()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797217), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource054()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797210), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource055()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797299), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource056()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797281), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource057()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797279), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource058()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797110), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource059()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797091), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource060()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797080), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource061()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797182), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource062()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797164), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource063()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797146), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource064()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797493), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource065()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797480), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource066()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797443), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource067()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797562), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource068()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797521), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource069()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797518), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource070()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797356), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource071()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797337), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource072()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797430), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource073()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797409), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource074()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797406), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource075()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797385), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource076()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796708), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource077()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796695), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource078()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796680), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource079()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796775), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource080()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796741), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource081()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796583), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource082()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796570), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource083()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796663), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource084()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796629), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource085()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796982), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource086()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796972), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource087()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796931), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource088()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797048), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource089()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797013), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource090()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026797007), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource091()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796858), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource092()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796823), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource093()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796813), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource094()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796923), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource095()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796904), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource096()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796891), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource097()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796210), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource098()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796194), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Icon IconResource099()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796176), resourceCulture);
		return (Icon)obj;
	}
	internal static byte[] BytesResource100()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796187), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource101()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796280), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource102()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796245), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource103()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796226), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource104()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796095), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource105()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796052), resourceCulture);
		return (Bitmap)obj;
	}
	internal static string TextResource106()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026796032), resourceCulture);
	}
	internal static Bitmap BitmapResource107()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796159), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource108()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796138), resourceCulture);
		return (Bitmap)obj;
	}
	internal static byte[] BytesResource109()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796121), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource110()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796104), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource111()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796479), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource112()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796436), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource113()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796420), resourceCulture);
		return (byte[])obj;
	}
	internal static string TextResource114()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026796530), resourceCulture);
	}
	internal static byte[] BytesResource115()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796524), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource116()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796487), resourceCulture);
		return (Bitmap)obj;
	}
	internal static byte[] BytesResource117()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796337), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource118()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796333), resourceCulture);
		return (Bitmap)obj;
	}
	internal static byte[] BytesResource119()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796316), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource120()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796289), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource121()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796402), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource122()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026796398), resourceCulture);
		return (byte[])obj;
	}
	internal static string TextResource123()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026796379), resourceCulture);
	}
	internal static string TextResource124()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795710), resourceCulture);
	}
	internal static string TextResource125()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795665), resourceCulture);
	}
	internal static string TextResource126()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795764), resourceCulture);
	}
	internal static string TextResource127()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795759), resourceCulture);
	}
	internal static string TextResource128()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795714), resourceCulture);
	}
	internal static string TextResource129()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795557), resourceCulture);
	}
	internal static string TextResource130()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795544), resourceCulture);
	}
	internal static string TextResource131()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795635), resourceCulture);
	}
	internal static Bitmap BitmapResource132()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795627), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource133()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795590), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource134()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795953), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource135()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795936), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource136()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795921), resourceCulture);
		return (Bitmap)obj;
	}
	internal static string TextResource137()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026795907), resourceCulture);
	}
	internal static string TextResource138()
	{
		return GetResourceManager().GetString(StringTable2.fan(2026796025), resourceCulture);
	}
	internal static byte[] BytesResource139()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795987), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource140()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795969), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource141()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795824), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource142()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795814), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource143()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795797), resourceCulture);
		return (byte[])obj;
	}
	internal static byte[] BytesResource144()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795776), resourceCulture);
		return (byte[])obj;
	}
	internal static Bitmap BitmapResource145()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795891), resourceCulture);
		return (Bitmap)obj;
	}
	internal static Bitmap BitmapResource146()
	{
		object obj = GetResourceManager().GetObject(StringTable2.fan(2026795875), resourceCulture);
		return (Bitmap)obj;
	}
}
