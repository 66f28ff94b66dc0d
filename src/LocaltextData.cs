/// <summary>
/// Pairs a text id with its array of strings.
/// </summary>
public class LocaltextData{
	public string id;
	public string[] text;
}
