/*
 * Reads a TextAsset through ResourceManager and deserializes it with LitJson into a config object,
 * optionally building its lookup dictionary; returns null when the asset is missing.
 */
using GameFramework;
using UnityEngine;
namespace GameWork.Data
{
	public class StaticDataLoader
	{
		public static T ResourcesLoadData<T>(string resPath, bool isFillDic = false) where T : class, IConfigData
		{
			T result = default(T);
			TextAsset textAsset = ResourceManager.Instance.LoadAssetDataPath<TextAsset>(resPath);
			if (textAsset != null)
			{
				result = LitJson.JsonMapper.ToObject<T>(textAsset.text);
				if (result != null && isFillDic)
				{
					result.FillDic();
				}
			}
			return result;
		}
	}
}
