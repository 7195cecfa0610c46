/*
 * Collects path, CRC and size records for resources, split into a bundle list and a Lua file list.
 */
using GameFramework;
using System.Collections.Generic;
using Tools;

namespace Configs
{
    public class ResRecordData
    {
        public List<ResHashData> dataList;
        public List<ResHashData> luaList;

        public ResRecordData()
        {
        }

        /// <summary>
        /// Both lists are created on the first call whatever the type; a record of a type other
        /// than BundleRes or LuaFile isn't added to either list.
        /// </summary>
        public void Add2List(ResDataType type, string path, string crc, long size)
        {
            if (dataList == null)
            {
                dataList = new List<ResHashData>();
            }

            if (luaList == null)
            {
                luaList = new List<ResHashData>();
            }

            ResHashData hashData = new ResHashData();
            hashData.path = path;
            hashData.size = size;
            hashData.crc = crc;

            if (type == ResDataType.BundleRes)
            {
                dataList.Add(hashData);
            }
            else if (type == ResDataType.LuaFile)
            {
                luaList.Add(hashData);
            }
        }
    }

    public class ResHashData
    {
        public string path;
        public long size;
        public string crc;
    }
}
