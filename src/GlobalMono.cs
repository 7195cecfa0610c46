/*
 * Lazily provides one GlobalMono component. It reuses a scene object named "GlobalMono" when one
 * exists, or creates one that survives scene loads.
 */
using UnityEngine;

public class GlobalMono : MonoBehaviour
{
	static GlobalMono m_Instance;
	private const string monoObjName = "GlobalMono";
	public static GlobalMono Instance 
	{
		get
		{
			if (m_Instance == null) 
			{
				GameObject obj =GameObject.Find(monoObjName);
				if(obj==null)
				{
					obj = new GameObject (monoObjName);
					GameObject.DontDestroyOnLoad (obj);
				}
				m_Instance = obj.GetOrAddComponent<GlobalMono> ();
			}
			return m_Instance;
		}
	}
}
