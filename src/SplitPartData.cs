/*
 * Per-part config that AvatarCtrl reads from JSON. skinType 1 parts are skinned onto the skeleton
 * using bones, and skinType 2 pendants hang under the bone named by parent at pos, rota and scale.
 * The private list of pendant objects is edited with Add2PendantList and DelPendant, and
 * ReflashPendantName copies their names into pendants.
 */
using UnityEngine;
using System.Collections.Generic;

public class SplitPartData
{
    public string name = string.Empty;
    /// <summary>
    /// 部件类型
    /// </summary>
    public int partType = 0;
    public int skinType = 0;//类型：皮肤、挂载
    public List<string> bones = null;
    public string parent = string.Empty;
    private List<SplitPartData> _pendantDatas = null;
    public List<string> pendants = null;
    public bool isExport = true;
    
    //编辑器用
    public GameObject obj = null;

    public Vector3 pos;
    public Vector3 rota;
    public Vector3 scale;

    public List<SplitPartData> GetPendants()
    {
        if(_pendantDatas!=null)
        {
            return _pendantDatas;
        }
        return null;
    }

    /// <summary>
    /// 加到部件挂件的数据
    /// </summary>
    /// <param name="d"></param>
    public void Add2PendantList(SplitPartData d)
    {
        if(_pendantDatas == null)
        {
            _pendantDatas = new List<SplitPartData>();
        }
        // IndexOf uses Equals, which for this class is reference equality, so the same object is
        // never added twice.
        int index = _pendantDatas.IndexOf(d);
        if(index<0)
        {
            _pendantDatas.Add(d);
        }
    }
    /// <summary>
    /// 从部件挂件的数据中删除
    /// </summary>
    /// <param name="d"></param>
    public void DelPendant(SplitPartData d)
    {
        if(_pendantDatas==null)
        {
            return;
        }
        int index = _pendantDatas.IndexOf(d);
        if(index>=0)
        {
            _pendantDatas.RemoveAt(index);
        }
    }

    public void ReflashPendantName(string p)
    {
        // Always replaced with a new list, which is empty when there are no pendant objects.
        pendants = new List<string>();
        if (_pendantDatas != null && _pendantDatas.Count > 0)
        {
            for (int t = 0; t < _pendantDatas.Count; ++t)
            {
                pendants.Add(_pendantDatas[t].name);
            }
        }
    }
}
