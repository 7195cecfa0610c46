/*
 * Looks up config records in two ways. GetSpecialKey scans a list by reflection for the first item
 * whose named int fields all equal the given values. GetMatchData filters the list that StaticData
 * returns for a config type through a predicate. The class is reached through its lazily created
 * singleton instance.
 */
using GameWork.Data;
using System;
using System.Collections.Generic;
using System.Reflection;


namespace GameFramework
{
    public class DataManager : Singleton<DataManager>
    {
        public T GetSpecialKey<T>(List<T> source, Dictionary<string, int> findKey) where T : class
        {
            int findNum = 0;
            foreach (var item in source)
            {
                findNum = 0;
                foreach (var key in findKey)
                {
                    // Each key must name a public field holding an int, because the value is
                    // unboxed by a direct cast.
                    var value = (int)item.GetType().GetField(key.Key).GetValue(item);
                    if (value == key.Value)
                    {
                        findNum++;
                    }

                    // The count check sits inside the key loop, so an item returns as soon as
                    // every pair has matched. With an empty findKey the check never runs, and the
                    // method returns null.
                    if (findNum == findKey.Count)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        public List<T> GetMatchData<T>(ConfigType configType, Predicate<T> handle) where T : class
        {
            List<T> source = StaticData.GetDataList<T>(configType);
            var matchList = new List<T>();           
            foreach (var item in source)
            {
                if (handle(item))
                {
                    matchList.Add(item);
                }
            }

            return matchList;
        }
    }
}
