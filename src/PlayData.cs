/// <summary>
/// Play state for one slot, which carries only its save time.
/// </summary>
public class PlayData{
	public System.DateTime datetime;
}
