/*
 * Holds text rows with a string key, deserialized from JSON, and builds a dictionary on demand for
 * lookup by key.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace GameWork.Data
{
	[ConfigAttribute("JsonConfig/std_hotfixLanguage", ConfigType.std_hotfixLanguage)]
	public class std_hotfixLanguage : IConfigData, IFillData
	{
		public List<std_hotfixLanguage_data> varList;
		public Dictionary<string, std_hotfixLanguage_data> varDic;
		public void FillDic()
		{
			if (this.varList != null)
			{
				this.varDic = new Dictionary<string, std_hotfixLanguage_data>();
				for (int i = 0; i < this.varList.Count; i++)
				{
					string key = this.varList[i].key;
					// A repeated key overwrites the earlier row, and a null key throws
					// ArgumentNullException.
					this.varDic[key] = this.varList[i];
				}
			}
		}
		public T GetData<T>(object key) where T : class
		{
			T result = null;
			// A key that isn't a string throws InvalidCastException; a null key reaches
			// ContainsKey, which throws ArgumentNullException.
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
				// Returns the list itself, or null for any element type other than
				// std_hotfixLanguage_data.
				result = (this.varList as List<T>);
			}
			return result;
		}
	}
	public class std_hotfixLanguage_data
	{
		public string key;
		public string ch;
		public string en;
	}
}
