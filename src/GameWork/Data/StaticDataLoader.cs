using GameFramework;
using UnityEngine;
namespace GameWork.Data
{
	public class StaticDataLoader
	{
		/// <summary>
		/// Returns null when the asset is missing. With isFillDic false, keyed lookups find nothing
		/// until FillDic runs.
		/// </summary>
		public static T ResourcesLoadData<T>(string resPath, bool isFillDic = false) where T : class, IConfigData
		{
			T result = default(T);
			TextAsset textAsset = ResourceManager.Instance.LoadAssetDataPath<TextAsset>(resPath);
			bool flag = textAsset != null;
			if (flag)
			{
				string json = textAsset.text;
				result = LitJson.JsonMapper.ToObject<T>(json);
				bool flag2 = result != null && isFillDic;
				if (flag2)
				{
					result.FillDic();
				}
			}
			return result;
		}
	}
}
