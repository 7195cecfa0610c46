/*
 * Holds the ad slot id strings used by the ad code. The reward pools in AdsLoadManager read
 * Reward1 to Reward3, and the banner map in AdsInit reads Reward2 to Reward6.
 */
using UnityEngine;
public static class AdsDefine
{
    /// <summary>
    /// These are public static fields, not const or readonly, so any code can reassign an id at
    /// runtime and every later reader sees the new value.
    /// </summary>
    public static string Reward1= "440001";
	public static string Reward2 = "440002";
	public static string Reward3 = "440004";
	public static string Reward4 = "440005";
	public static string Reward5 = "440006";
	public static string Reward6 = "440007";
	public static string Reward7 = "440008";
	public static string Reward8 = "440009";
	public static string Reward9 = "440014";

	public static string CloudAdsReward1 = "440011";
	public static string CloudAdsReward2 = "440012";
	public static string CloudAdsReward3 = "440013";  


	public static string SplashAdSlotId = "66007";
	public static string Slotid1 = "410002";
    public static string Slotid2 = "410004";
	public static string Slotid3 = "410005";
	public static string Slotid4 = "410006";
	public static string Slotid5 = "410007";
	public static string Slotid6 = "410008";
	public static string Across1 = "430001";
	public static string Across2 = "430002";
	/// <summary>
	/// FreeUpgrade has the same value as Reward9, so both names resolve to one slot.
	/// </summary>
	public static string FreeUpgrade= "440014";
	public static string FreeDog= "440016";
	public static string Live= "440017";
	public static string SignSeven= "440018";
	public static string FlyCoin= "440020";
	public static string Envelop= "440022";
	public static string LevelTask = "440029";
	public static string Other = "450001";
	public static string FloatRedBag = "450002";
	public static string Compound = "450003";
}
