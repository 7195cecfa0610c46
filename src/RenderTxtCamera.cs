using UnityEngine;
using UnityEngine.UI;

//渲染文字摄像机
public class RenderTxtCamera : MonoBehaviour
{
	public Camera camera;
	private RenderTexture rt;
	void Start ()
	{
		// The render texture is never released in the shown code.
		rt = new RenderTexture(1024, 1024, 32);
		camera.targetTexture = rt;
	}
	
	void Update()
	{
	}
}
