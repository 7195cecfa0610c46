/*
 * Loads the JSON config tables and serves their rows by ConfigType. OnInit registers an
 * int-to-long importer with LitJson, then loads each listed config class through the
 * ConfigAttribute on it. Rows are then looked up by key or fetched as a whole list. Lookup
 * dictionaries are built lazily, on the first miss.
 */
using System;
using System.Collections.Generic;
namespace GameWork.Data
{
	public sealed class StaticData
	{
		private static LitJson.ImporterFunc<int, long> customConvert;
		private static Dictionary<ConfigType, IConfigData> StaticDataDic = new Dictionary<ConfigType, IConfigData>();
		public static void OnInit()
		{   
			
			if (StaticData.customConvert==null)
			{
				StaticData.customConvert=(int value)=>
			{
			return value;
			};
			}
			// Lets LitJson fill long fields from integer JSON values.
			LitJson.JsonMapper.RegisterImporter<int,long>(StaticData.customConvert);
			// OnDispose drops the table, so a later OnInit starts a new one.
			if (StaticData.StaticDataDic == null)
			{
				StaticData.StaticDataDic = new Dictionary<ConfigType, IConfigData>();
			}
			StaticData.AddOneConfig<std_audio>();
			StaticData.AddOneConfig<std_hotfixLanguage>();
			StaticData.AddOneConfig<std_language>();
		}
		private static void AddOneConfig<T>() where T : class, IConfigData
		{
			ConfigAttribute[] customAttributes = (ConfigAttribute[])typeof(T).GetCustomAttributes(typeof(ConfigAttribute), false);
			if (customAttributes.Length > 0)
			{
				IConfigData iConfigData = StaticDataLoader.ResourcesLoadData<T>(customAttributes[0].AssetPath, false);
				// Only the first attribute is read. A class that shares a CType with an earlier
				// one replaces it, and a failed load stores null.
				StaticData.StaticDataDic[customAttributes[0].CType] = iConfigData;
			}
		}
		
		public static T GetData<T>(ConfigType ctype, object key) where T : class
		{
			T result = default(T);
			IConfigData configData = StaticData.GetConfigData(ctype);
			if (configData != null)
			{
				result = configData.GetData<T>(key);
				if (result == null)
				{
					// Loading skips FillDic, so the first lookup builds the dictionary and then
					// retries; a key that is truly absent rebuilds it on every call.
					configData.FillDic();
					result = configData.GetData<T>(key);
				}
			}
			return result;
		}
		public static List<T> GetDataList<T>(ConfigType ctype) where T : class
		{
			List<T> result = null;
			IConfigData configData = StaticData.GetConfigData(ctype);
			if (configData != null)
			{
				result = configData.GetDataList<T>();
			}
			return result;
		}
		public static IConfigData GetConfigData(ConfigType ctype)
		{
			IConfigData result;
			if (StaticData.StaticDataDic != null && StaticData.StaticDataDic.ContainsKey(ctype))
			{
				result = StaticData.StaticDataDic[ctype];
			}
			else
			{
				result = null;
			}
			return result;
		}
		public static void OnDispose()
		{
			StaticData.StaticDataDic = null;
			System.GC.Collect();
		}
	}
}
