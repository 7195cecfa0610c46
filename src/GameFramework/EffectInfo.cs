/*
 * Defines a plain data holder for an effect: its resource path, whether it loops and an end time,
 * all set once through the constructor.
 */
using GameFramework.ObjectPool;
using SimpleJSON;
using UnityEngine;
using ResourceManager = GameFramework.ResourceManager;

namespace GameFramework
{
    public class EffectInfo
    {
        public string EffectResPath;
        public bool IsLoop;
        public float EndTime;

        public EffectInfo(string effectResPath, bool isLoop, float endTime)
        {
            EffectResPath = effectResPath;
            IsLoop = isLoop;
            EndTime = endTime;
        }
    }
}
