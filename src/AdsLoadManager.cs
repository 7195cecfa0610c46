/*
 * Holds four reward-ad preloading pools keyed by IAdsPoolTypes, behind a singleton that is created
 * eagerly. AdsInit calls UpdateForAdLoad every frame, and that call ticks each pool.
 * GetMyRealSlotid returns a slot id and also records that pool type as current. A later
 * SetAdsResult, including the one triggered by the "AdsRewardComponet" message, acts only on that
 * current pool, so the slot must be requested before the result arrives.
 */
using System.Collections.Generic;

public class AdsLoadManager
{
    public static AdsLoadManager mInstance { get { return Instance; } }
    private static AdsLoadManager Instance = new AdsLoadManager();
    private Dictionary<int, AdsPool> adsPools;
    private IAdsPoolTypes curType;
	public float mBtnTime = 0;
    private AdsLoadManager()
    {
        adsPools = new Dictionary<int, AdsPool>();
        // Each pool starts with a single slot id, so its rotation stays on that one slot.
        adsPools.Add((int)IAdsPoolTypes.Other, new AdsPool(IAdsPoolTypes.Other, new List<string>() { AdsDefine.Reward1}));
        adsPools.Add((int)IAdsPoolTypes.NewUserGift, new AdsPool(IAdsPoolTypes.NewUserGift, new List<string>() { AdsDefine.Reward2}));
        adsPools.Add((int)IAdsPoolTypes.RiddleView, new AdsPool(IAdsPoolTypes.RiddleView, new List<string>() { "440003" }));
        adsPools.Add((int)IAdsPoolTypes.ChatGroup, new AdsPool(IAdsPoolTypes.ChatGroup, new List<string>() { AdsDefine.Reward3 }));
        GameFramework.MsgDispatcher.AddEventListener ("AdsRewardComponet",RefreshAdsReward);
    }
    private Dictionary<GameAdsTypes, bool> mAdsDic = new Dictionary<GameAdsTypes, bool>();
    void RefreshAdsReward(object[] args)
    {
        if(args!=null&&args.Length>0)
        {
            // Throws InvalidCastException if the first argument isn't a string; whatever slot or
            // reward flag arrived, the current pool is set back to loading.
            string equal = (string)args[0];
            this.SetAdsResult(false);
            
        }
    }
    private AdsPool GetPool(IAdsPoolTypes type)
    {
        AdsPool mPool = null;
        if (adsPools.ContainsKey((int)type))
        {
            mPool = adsPools[(int)type];
        }
        return mPool;
    }
    public void UpdateForAdLoad(float mDetaTime)
	{
		// mBtnTime grows by each frame's delta and is not reset within this class.
		mBtnTime = mBtnTime + mDetaTime;
		if(adsPools != null)
		{
			// The pools read Time.deltaTime themselves; the delta passed in only feeds mBtnTime.
			AdsPool mPool = GetPool(IAdsPoolTypes.Other);
            if(mPool != null)
            {
                mPool.Update();
            }
			
			AdsPool mPoolNewUsercGift = GetPool(IAdsPoolTypes.NewUserGift);
            if (mPoolNewUsercGift != null)
            {
                mPoolNewUsercGift.Update();
            }
			AdsPool mPoolRiddleViewl = GetPool(IAdsPoolTypes.RiddleView);
            if (mPoolRiddleViewl != null)
            {
				mPoolRiddleViewl.Update();
			}
			AdsPool mPoolChatGroupl = GetPool (IAdsPoolTypes.ChatGroup);
            if (mPoolChatGroupl != null)
            {
				mPoolChatGroupl.Update();
			}
		}
    }
    public void SetAdsResult(bool IsSuccess)
    {
        AdsPool _adsPool = GetPool(curType);
        if(_adsPool == null)
        {
            return;
        }
        _adsPool.SetAdsResult(IsSuccess);
    }
    public void ResetAds(IAdsPoolTypes type = IAdsPoolTypes.Other)
    {

    }
    public string GetMyRealSlotid(IAdsPoolTypes type = IAdsPoolTypes.Other)
    {
        curType = type;
        AdsPool _adsPool = GetPool(curType);
        // Returns null when no pool exists for the type, and string.Empty when the pool's current
        // index is past the end of its list.
        return _adsPool == null ? null : _adsPool.GetRealSlotid();
    }
}
