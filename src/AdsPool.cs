/*
 * Rotates through a list of reward-ad slot ids, asks TinySDK to preload one, and tracks which slot
 * is ready to show. While no ad is ready, Update checks every updateTime seconds. Each check
 * either requests a load, moves on to the next slot or marks success. Separately, every
 * checkAdsLoadSucessCd seconds it confirms that the current slot is still loaded and goes back to
 * loading if not.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinySDK;

public class AdsPool
{
    /// <summary>
    /// Index of the slot last passed to LoadReward, or -1 when no load is pending; it lets Update
    /// tell a first request apart from one that has already failed.
    /// </summary>
    private int curLoadIndex = -1;
    private int curIndex;
    private int nextIndex;
    private IAdsPoolTypes poolTypes;
    private List<string> SlotidList;
    private bool loadResult;
    private bool initOk;
    private float passTime;
    private float updateTime = 6f;
	private float checkPassTime;
    private float checkAdsLoadSucessCd = 10f;

	public AdsPool(IAdsPoolTypes type, List<string> slotidList) {
        initOk = slotidList != null && type != IAdsPoolTypes.None ? true : false;
        if (initOk) {
            poolTypes = type;
            SlotidList = slotidList;
            curIndex = 0;
            nextIndex = 0;
			SetAdsResult (false);
		}
    }
    public string GetRealSlotid() {
        return getSlotidByIndex(curIndex);
    }
    private string getSlotidByIndex(int index) {
        string slotid = string.Empty;
        if(index < SlotidList.Count) {
            slotid = SlotidList[index];
        }
        return slotid;
    }

    private int getNextIndex(int index) {
        // A negative index starts again at 0, and the index wraps past the end: with three slots,
        // 2 becomes 0.
        int nextIndex = index >= 0 ? index + 1 : 0;
        if(nextIndex >= SlotidList.Count) {
            nextIndex = 0;
        }
        return nextIndex;
    }

    public void SetAdsResult(bool isLoad) {
        loadResult = isLoad;
        if (isLoad == false) {
            // Setting passTime to updateTime makes the very next Update run a check instead of
            // waiting the full interval.
            passTime = updateTime;
        } else {
            LoadAdsSuccess();
        }
    }
    private void LoadAdsSuccess() {
        curLoadIndex = -1;
        curIndex = nextIndex;
        nextIndex = getNextIndex(nextIndex);
    }

    private void CheckAdsLoadSucess() {
        bool isSuccess = TinySDK.TinySDKMgr.IsRewardLoaded(getSlotidByIndex(curIndex));
        if (isSuccess == false) {
            SetAdsResult(false);
        }
    }

    public void Update() {
        if (initOk == false) {
            return;
        }
        if (loadResult == false) {
            passTime = passTime + Time.deltaTime;
            if(passTime < updateTime) {
                return;
            }
            passTime = 0f;
            bool isSuccess = TinySDK.TinySDKMgr.IsRewardLoaded(getSlotidByIndex(nextIndex));
            if (isSuccess == false) {
                // Example with slots A and B: the first check finds A unloaded and requests it. If
                // A is still unloaded six seconds later, nextIndex moves to B, and B is requested
                // on the following frame.
                if (curLoadIndex != nextIndex) {
                    TinySDK.TinySDKMgr.LoadReward(getSlotidByIndex(nextIndex));
                    curLoadIndex = nextIndex;
                } else {
                    nextIndex = getNextIndex(nextIndex);
                    // With one slot, nextIndex wraps back to the same index, so clearing
                    // curLoadIndex lets the next round request that slot again.
                    if(SlotidList.Count == 1){
                        curLoadIndex = -1;
                    }
                    SetAdsResult(false);
                }       
            } else {
                SetAdsResult(true);
            }
        }
        checkPassTime = checkPassTime + Time.deltaTime;
        if (checkPassTime > checkAdsLoadSucessCd)
        {
            checkPassTime = 0f;
            CheckAdsLoadSucess();
        }
    }
}
