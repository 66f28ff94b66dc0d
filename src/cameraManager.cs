/*
 * Fits the attached camera's viewport to the gameWidth by gameHeight ratio, centering it with
 * equal bars on the axis that has room to spare, and records the pixels-per-game-unit scale. Start
 * then adds a shared background camera that clears the whole window to black, so the bars stay
 * black.
 */
using UnityEngine;

public class cameraManager : MonoBehaviour
{
	
	[SerializeField] int gameWidth;
	[SerializeField] int gameHeight;
	float scaling;
	/// <summary>
	/// Static, so later instances find it set and skip creating another.
	/// </summary>
	static Camera _backgroundCamera;
	
	void Awake()
	{
		Camera self = GetComponent<Camera>();
		
		//横スクロールと縦スクロールどちらを採用するかで処理を変える
		
		float targetAspect = (float)gameHeight / gameWidth;
        float windowAspect = (float)Screen.height / Screen.width;
		
		//縦スクロール用（ゲームの高さは画面全体になる。アスペクト比を考慮して横幅を調整する）
		if (targetAspect > windowAspect)
		{
			//画面拡大率を整数倍にしたい場合は、この辺りを変更して、スケーリングも整数倍に合わせる。
			float newWidth = windowAspect / targetAspect;
			// Example: game 160x240 (1.5) in a 1920x1080 window (0.5625) gives width 0.375, x
			// 0.3125 and scaling 4.5.
			self.rect = new Rect((1.0f - newWidth) / 2.0f , 0, newWidth, 1.0f);
			scaling = (float)Screen.height / gameHeight;
				//画面拡大率を整数倍にしたい場合は、ここを整数倍に合わせる（例　1,2,3）
		}
		//横スクロール用（ゲームの幅は画面全体になる。アスペクト比を考慮して縦幅を調整する）
		else
		{
			//画面拡大率を整数倍にしたい場合は、この辺りを変更して、スケーリングも整数倍に合わせる。
			float newHeight = targetAspect / windowAspect;
			// Here the height fraction is at most 1, centered vertically.
			self.rect = new Rect(0 , (1.0f - newHeight) / 2.0f, 1.0f , newHeight);
			scaling = (float)Screen.width / gameWidth;
				//画面拡大率を整数倍にしたい場合は、ここを整数倍に合わせる（例　1,2,3）
		}
		
	}
	
    void Start()
    {
        CreateBackgroundCamera();
    }
	
    void CreateBackgroundCamera()
    {
        if (_backgroundCamera != null)
        {
            return;
        }

        GameObject obj = new GameObject("Background Color Camera");
        _backgroundCamera = obj.AddComponent<Camera>();
        // Renders first, draws no layers, and only clears to black.
        _backgroundCamera.depth = -99;
        _backgroundCamera.fieldOfView = 1;
        _backgroundCamera.farClipPlane = 1.1f;
        _backgroundCamera.nearClipPlane = 1f;
        _backgroundCamera.cullingMask = 0;
        _backgroundCamera.depthTextureMode = DepthTextureMode.None;
        _backgroundCamera.backgroundColor = Color.black;
        _backgroundCamera.renderingPath = RenderingPath.VertexLit;
        _backgroundCamera.clearFlags = CameraClearFlags.SolidColor;
        _backgroundCamera.useOcclusionCulling = false;
        obj.hideFlags = HideFlags.NotEditable;
    }
	
	/// <summary>
	/// Zero until Awake has run.
	/// </summary>
	public float getScaling()
	{
		return scaling;
	}
}
