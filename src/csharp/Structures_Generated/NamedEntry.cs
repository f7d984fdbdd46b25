/// <summary>
/// Pairs an integer id with two strings and is declared without any marshaling attributes.
/// </summary>
public struct NamedEntry
{
	public int Id;
	public string Name;
	public string Text;
}
