using UnityEngine;

public class screenManager : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Does nothing yet, and the prefab argument is ignored.
	/// </summary>
	public void changeScreen(string prefab)
	{

	}

}
