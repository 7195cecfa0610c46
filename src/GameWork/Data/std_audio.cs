/*
 * Holds the audio config rows deserialized from JSON and indexes them by Id on demand.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace GameWork.Data
{
	[ConfigAttribute("JsonConfig/std_audio", ConfigType.std_audio)]
	public class std_audio : IConfigData, IFillData
	{
		public List<std_audio_data> varList;
		public Dictionary<int, std_audio_data> varDic;		
		public void FillDic()
		{
			if (this.varList != null)
			{
				this.varDic = new Dictionary<int, std_audio_data>();
				for (int i = 0; i < this.varList.Count; i++)
				{
					int id = this.varList[i].Id;
					// A row with a repeated Id overwrites the earlier one, so the last row wins.
					this.varDic[id] = this.varList[i];
				}
			}
		}
		public T GetData<T>(object key) where T : class
		{
			T result = null;
			// The key must be a boxed int; any other type throws InvalidCastException when
			// unboxed.
			int num = (int)key;
			if (this.varDic != null && this.varDic.ContainsKey(num))
			{
				result = (this.varDic[num] as T);
			}
			return result;
		}
		public List<T> GetDataList<T>() where T : class
		{
			List<T> result = null;
			if (this.varList != null)
			{
				// Hands back the list itself, not a copy; asking for any element type other than
				// std_audio_data yields null.
				result = (this.varList as List<T>);
			}
			return result;
		}
	}
	public class std_audio_data
	{
		public int Id;
		public int Atype;
		public int Stype;
		public int MinDistance;
		public int Ptype;
		public int StartTime;
		public int EndTime;
		public double Vol;
		public string ResPath;
	}
}
