using UnityEngine;

public class seManager : MonoBehaviour
{
	
	//コンポーネント
	private AudioSource audiosource;
	
	// Use this for initialization
	void Start ()
	{
		audiosource = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Checked every frame, so the object is removed on the first frame its sound is not
		// playing.
		if(!audiosource.isPlaying)
		{
			Destroy(gameObject);
		}
	}
}
