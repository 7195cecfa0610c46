using System;
namespace GameWork.Data
{
	/// <summary>
	/// Marks a config class with the JSON asset path and the table slot StaticData stores it under.
	/// </summary>
	public class ConfigAttribute : System.Attribute
	{
		public string AssetPath;
		public ConfigType CType;
		public ConfigAttribute(string str)
		{
			this.AssetPath = str;
		}
		
		public ConfigAttribute(string str, ConfigType cType)
		{
			this.AssetPath = str;
			this.CType = cType;
		}
	}
}
