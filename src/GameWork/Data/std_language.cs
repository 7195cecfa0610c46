/*
 * Same layout as std_hotfixLanguage, but bound to its own asset and ConfigType: text rows with
 * string keys and a lookup dictionary filled on demand.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace GameWork.Data
{
	[ConfigAttribute("JsonConfig/std_language", ConfigType.std_language)]
	public class std_language : IConfigData, IFillData
	{
		public List<std_language_data> varList;
		public Dictionary<string, std_language_data> varDic;
		public void FillDic()
		{
			if (this.varList != null)
			{
				this.varDic = new Dictionary<string, std_language_data>();
				for (int i = 0; i < this.varList.Count; i++)
				{
					string key = this.varList[i].key;
					// A later row with the same key replaces the earlier one.
					this.varDic[key] = this.varList[i];
				}
			}
		}
		public T GetData<T>(object key) where T : class
		{
			T result = null;
			// The key must be a string; any other type throws InvalidCastException.
			string stringKey = (string)key;
			if (this.varDic != null && this.varDic.ContainsKey(stringKey))
			{
				result = (this.varDic[stringKey] as T);
			}
			return result;
		}
		public List<T> GetDataList<T>() where T : class
		{
			List<T> result = null;
			if (this.varList != null)
			{
				// The caller receives the stored list, so changes to it alter the config.
				result = (this.varList as List<T>);
			}
			return result;
		}
	}
	public class std_language_data
	{
		public string key;
		public string ch;
		public string en;
	}
}
