using UnityEngine;
using UnityEngine.UI;

//渲染文字摄像机
public class RenderTxtCamera : MonoBehaviour
{
	public Camera camera;
	private RenderTexture rt;
	void Start ()
	{
		rt = new RenderTexture(1024, 1024, 32);
		camera.targetTexture = rt;
	}

	void OnDestroy()
	{
		// The render texture goes with the camera that draws into it.
		Destroy(rt);
	}
	
	void Update()
	{
	}
}
