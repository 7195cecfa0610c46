using UnityEngine;
using GameWork;
using GameWork.Data;

namespace GameFramework
{
    /// <summary>
    /// Sound-effect IDs are small numbers, and background music IDs start at 1001, so a value of
    /// 1001 or above means music and anything lower means a short effect. Keep new music IDs in the
    /// 1001+ range.
    /// </summary>
    public class AudioDefine
    {
        /// <summary>
        /// 普通按钮点击音效ID
        /// </summary>
        public const int Click = 1;

        /// <summary>
        /// 获得金币时的音效
        /// </summary>
        public const int GetCoin = 3;

        /// <summary>
        /// 获得体力的音效
        /// </summary>
        public const int GetPower = 4;

        /// <summary>
        /// 获得星星的音效
        /// </summary>
        public const int GetStar = 5;

        /// <summary>
        /// 点击背包按钮的音效
        /// </summary>
        public const int Slots_Bag = 6;

        /// <summary>
        /// 点击投币按钮的音效
        /// </summary>
        public const int Slots_Coin = 7;

        /// <summary>
        /// 点击体力按钮的音效
        /// </summary>
        public const int Slots_Power = 8;

        /// <summary>
        /// 点击保险按钮音效
        /// </summary>
        public const int Slots_Protect = 9;
      
        /// <summary>
        /// 花费金币的音效（消耗金币）
        /// </summary>
        public const int SpendCoin = 10;
        
        /// <summary>
        /// 打开面板时的音效
        /// </summary>
        public const int UIpanel = 11;

        ////背景音乐ID从1001开始：////

        /// <summary>
        /// 主界面背景音效
        /// </summary>
        public const int BGM_Main = 1001;
        
        /// <summary>
        /// 抢存钱罐界面BGM
        /// </summary>
        public const int BGM_Rob = 1002;

    }
}
