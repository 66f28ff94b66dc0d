/*
 * Holds the shared system and play data and reports the application version.
 */
using UnityEngine;

public class gameManager : MonoBehaviour
{

	public SystemData systemData;
	public PlayData playData;

	public string getVersion()
	{
		return Application.version;
	}

}
