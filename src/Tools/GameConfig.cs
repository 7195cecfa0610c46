using UnityEngine;
using System;
using System.Security.Cryptography;
namespace Tools {
	public static class GameConfig
	{
		public static string modelPath = "Prefabs/Model/Role/";
		public static string effectPath = "Prefabs/Effect/";
		public static string scenePath = "Prefabs/Scene/";
		public static string footShadowPath = "Prefabs/Model/Role/Shadow";
		public static string moneyPath = "Prefabs/Model/money/money";
		
		/// <summary>
		/// 24 × 60 × 60 = 86400.
		/// </summary>
		public static int OnDaySec = 86400;//一天的总秒数
		public static string GetFullModelPath(string sclipRes)
		{
			// Null or empty names give null, not the bare folder path.
			if (string.IsNullOrEmpty(sclipRes))
			{
				return null;
			}
			// The folder is lower-cased too: "Hero" gives "prefabs/model/role/hero".
			return (modelPath + sclipRes).ToLower();
		}
		public static string GetFullEffectPath(string sclipRes)
		{
			if (string.IsNullOrEmpty(sclipRes))
			{
				return null;
			}
			return (effectPath + sclipRes).ToLower();
		}
		/// <summary>
		/// 场景名称
		/// </summary>
		public static string GetFullScenePath(string sclipRes)
		{
			if (string.IsNullOrEmpty(sclipRes))
			{
				return null;
			}
			return (scenePath + sclipRes).ToLower();
		}
		public static string GetFootShadow()
		{
			return footShadowPath.ToLower();
		}
	}
}
