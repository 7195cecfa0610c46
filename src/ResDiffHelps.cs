/*
 * Compares two sets of resource hash records and reports which paths are new or changed and which
 * were dropped. The previous set comes either from an encrypted JSON record file or from hashing
 * every file under a local folder; the current set always comes from a record file. Both land in
 * the shared lastRecords and curRecords dictionaries, and GetDiff compares them by crc and also
 * stores dropped paths in delRecords, which GetOldFileList returns, so that list reflects only the
 * most recent comparison.
 */
using CymeRio;
using Configs;
using Tools;
using System.Collections.Generic;

public class ResDiffHelps
{
    private static ResDiffHelps _instance;

    private Dictionary<string, ResHashData> lastRecords = new Dictionary<string, ResHashData>();
    private Dictionary<string, ResHashData> curRecords = new Dictionary<string, ResHashData>();
    private List<string> delRecords = new List<string>();


    public ResDiffHelps()
    {
    }

    public static ResDiffHelps Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ResDiffHelps();
            }

            return _instance;
        }
    }

    /// <summary>
    /// 记录对比，返回不同路径的列表
    /// lastRecordPath: 上次记录路径
    /// curRecordPath: 本次记录路径
    /// </summary>
    public List<ResHashData> GetDiffList(string lastRecordPath, string curRecordPath)
    {
        GetLastRecord(lastRecordPath);
        GetCurRecord(curRecordPath);

        List<string> diff = GetDiff();
        List<ResHashData> newList = new List<ResHashData>();


        // Each returned item is the current record for a changed or new path, in curRecords
        // enumeration order.
        for (int i = 0; i < diff.Count; i++)
        {
            string path = diff[i];
            if (curRecords != null && curRecords.ContainsKey(path))
            {
                ResHashData d = curRecords[path];
                newList.Add(d);
            }
        }

        return newList;
    }

    public List<ResHashData> VerifyLocalDiffList(string resourceRootPath, string lastResPath, string curRecordPath)
    {
        GetLastRecordByPath(resourceRootPath, lastResPath);
        GetCurRecord(curRecordPath);

        List<string> diff = GetDiff();
        List<ResHashData> newList = new List<ResHashData>();

        for (int i = 0; i < diff.Count; i++)
        {
            string path = diff[i];
            if (curRecords != null && curRecords.ContainsKey(path))
            {
                ResHashData d = curRecords[path];
                newList.Add(d);
            }
        }

        return newList;
    }

    public List<string> GetOldFileList()
    {
        return delRecords;
    }

    private void GetLastRecordByPath(string resourceRootPath, string lastResPath)
    {
        List<string> allResList = FileManager.Instance.GetAllFiles(lastResPath, null);

        Dictionary<string, ResHashData> lastRec = new Dictionary<string, ResHashData>();

        if(null != allResList)
        {
            int resListLen = allResList.Count;
            for (int i = 0; i < resListLen; i++)
            {
                string curResPath = allResList[i];
                // Local files are hashed as Base64 SHA-1 and size is left 0; the key is the path
                // with every occurrence of resourceRootPath removed, e.g. root /res/ and file
                // /res/ui/a.ab give ui/a.ab.
                string curResCrc = CrcVerify.Instance().GetHash(curResPath);
                ResHashData hashInfo = new ResHashData();
                hashInfo.path = curResPath.Replace(resourceRootPath, string.Empty);
                hashInfo.size = 0;
                hashInfo.crc = curResCrc;

                // Empty keys, where the file path equals the root, are skipped; a later file with
                // the same key overwrites an earlier one.
                if(!string.IsNullOrEmpty(hashInfo.path))
                {
                    lastRec[hashInfo.path] = hashInfo;
                }
            }
        }

        lastRecords = lastRec;
    }

    private void GetLastRecord(string lastPath)
    {
        ResRecordData d = LoadData(lastPath);
        lastRecords = LoadDict(d);
    }

    private void GetCurRecord(string curPath)
    {
        ResRecordData r = LoadData(curPath);
        curRecords = LoadDict(r);
    }

    private ResRecordData LoadData(string path)
    {
        string jsonStr = FileManager.Instance.ReadEncryptText(path);
        ResRecordData recordData = Json.ToObject<ResRecordData>(jsonStr);

        return recordData;
    }

    private Dictionary<string, ResHashData> LoadDict(ResRecordData d)
    {
        Dictionary<string, ResHashData> records = new Dictionary<string, ResHashData>();

        // dataList is loaded first and luaList second, so a lua entry with the same path replaces
        // the data entry; entries with an empty path are dropped.
        List<ResHashData> list = d.dataList;

        for (int i = 0; i < list.Count; i++)
        {
            ResHashData dt = list[i];
            if (!string.IsNullOrEmpty(dt.path))
                records[dt.path] = dt;
        }

        list = d.luaList;

        for (int i = 0; i < list.Count; i++)
        {
            ResHashData dt = list[i];
            if (!string.IsNullOrEmpty(dt.path))
                records[dt.path] = dt;
        }

        return records;
    }

    private List<string> GetDiff()
    {
        List<string> diff = new List<string>();

        // others starts as a copy of the previous set; every key also found in the current set is
        // removed, leaving only paths that disappeared.
        Dictionary<string, ResHashData> others = new Dictionary<string, ResHashData>(lastRecords);

        foreach (var pair in curRecords)
        {
            bool isDiff = false;
            string key = pair.Key;
            if (lastRecords.ContainsKey(key))
            {
                var curCrc = curRecords[key].crc;
                var lastCrc = lastRecords[key].crc;

                // Example: previous {a:1,b:2,d:5} and current {a:1,b:3,c:4} give diff [b,c] and
                // dropped [d]; crc values are compared as ordinal strings.
                if (curCrc != lastCrc)
                {
                    isDiff = true;
                }

                others.Remove(key);
            }
            else
            {
                isDiff = true;
            }


            if (isDiff)
            {
                diff.Add(key);
            }
        }

        delRecords = new List<string>(others.Keys);
        return diff;
    }
}
