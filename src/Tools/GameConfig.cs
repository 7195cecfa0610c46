/*
 * Holds resource folder prefixes as mutable public statics and builds lowercased resource paths by
 * joining a prefix with a resource name.
 */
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
		/// 24 × 60 × 60 = 86400 seconds in one day.
		/// </summary>
		public static int OneDaySec = 86400;//一天的总秒数
		public static string GetFullModelPath(string resName)
		{
			// A null or empty name returns null rather than the bare folder prefix.
			if (string.IsNullOrEmpty(resName))
			{
				return null;
			}
			// The whole joined path is lowercased, prefix included; for example "Hero" becomes
			// "prefabs/model/role/hero".
			return (modelPath + resName).ToLower();
		}
		public static string GetFullEffectPath(string resName)
		{
			if (string.IsNullOrEmpty(resName))
			{
				return null;
			}
			return (effectPath + resName).ToLower();
		}
		/// <summary>
		/// 场景名称
		/// </summary>
		public static string GetFullScenePath(string resName)
		{
			if (string.IsNullOrEmpty(resName))
			{
				return null;
			}
			return (scenePath + resName).ToLower();
		}
		/// <summary>
		/// Reads footShadowPath at call time, so any reassignment of the field shows up in the
		/// result.
		/// </summary>
		public static string GetFootShadow()
		{
			return footShadowPath.ToLower();
		}
	}
}
