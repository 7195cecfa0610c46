/*
 * Tags a config class with the asset path its JSON loads from and the ConfigType key it is stored
 * under.
 */
using System;
namespace GameWork.Data
{
	public class ConfigAttribute : System.Attribute
	{
		public string AssetPath;
		public ConfigType CType;
		public ConfigAttribute(string assetPath)
		{
			this.AssetPath = assetPath;
		}
		
		public ConfigAttribute(string assetPath, ConfigType cType)
		{
			this.AssetPath = assetPath;
			this.CType = cType;
		}
	}
}
