/// <summary>
/// Settings kept in PlayerPrefs: a version string plus mutebgm and mutese.
/// </summary>
public class SystemData{
	public string version;
	public bool mutebgm;
	public bool mutese;
}
