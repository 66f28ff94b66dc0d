using UnityEngine;
using Xunit;

// The engine stand-in keeps its live objects, PlayerPrefs and screen size in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
	static cameraManager NewCamera(int gameWidth, int gameHeight)
	{
		GameObject obj = new GameObject("Main Camera");
		obj.AddComponent<Camera>();
		cameraManager manager = obj.AddComponent<cameraManager>();
		Engine.SetField(manager, "gameWidth", gameWidth);
		Engine.SetField(manager, "gameHeight", gameHeight);
		return manager;
	}

	static void AssertRect(Rect rect, float x, float y, float width, float height)
	{
		Assert.Equal(new[] { x, y, width, height }, new[] { rect.x, rect.y, rect.width, rect.height });
	}

	[Fact]
	public void TallGameIsPillarboxedAndWideGameLetterboxed()
	{
		// The expected scaling 1.5 is min(1600/300, 900/600). That makes the view 450 px of 1600,
		// a width of 0.28125 centred at x 0.359375.
		Screen.SetResolution(1600, 900, false);
		cameraManager tall = NewCamera(300, 600);
		Engine.RunFrame();
		AssertRect(tall.GetComponent<Camera>().rect, 0.359375f, 0, 0.28125f, 1);
		Assert.Equal(1.5f, tall.getScaling());

		// Here the expected scaling 0.8 is min(640/800, 1024/640). That gives a height of 512 of
		// 1024, which is 0.5 at y 0.25.
		Screen.SetResolution(640, 1024, false);
		cameraManager wide = NewCamera(800, 640);
		Engine.RunFrame();
		AssertRect(wide.GetComponent<Camera>().rect, 0, 0.25f, 1, 0.5f);
		Assert.Equal(0.8f, wide.getScaling());
	}

	[Fact]
	public void TwoCamerasMakeOneBackgroundCamera()
	{
		Screen.SetResolution(1600, 900, false);
		NewCamera(300, 600);
		NewCamera(800, 640);
		Engine.RunFrame();

		GameObject background = GameObject.Find("Background Color Camera");
		Assert.Equal(-99, background.GetComponent<Camera>().depth);
		Assert.Equal(0, background.GetComponent<Camera>().cullingMask);
		// Null after one Destroy shows that only one object has the name, even though both camera
		// scripts started in the same frame.
		Object.Destroy(background);
		Assert.Null(GameObject.Find("Background Color Camera"));
	}

	[Fact]
	public void SoundEffectObjectStaysWhilePlayingAndGoesOnceStopped()
	{
		GameObject se = new GameObject("SE");
		AudioSource audio = se.AddComponent<AudioSource>();
		se.AddComponent<seManager>();
		audio.Play();
		Engine.RunFrame();
		Engine.RunFrame();
		Assert.Same(se, GameObject.Find("SE"));

		audio.Stop();
		// After two frames while playing, a single frame after Stop removes the object.
		Engine.RunFrame();
		Assert.Null(GameObject.Find("SE"));
	}
}
