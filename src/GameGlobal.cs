/*
 * Copies its editor-asset flag into the ResourceManager singleton when enabled, and marks its
 * GameObject with DontDestroyOnLoad so it survives scene loads.
 */
using GameFramework;
using UnityEngine;

public class GameGlobal : MonoBehaviour
{
    /// <summary>
    /// 使用Assets下的资源
    /// </summary>
    public bool IsEditorAsset;
    /// <summary>
    /// 开启网络通讯调试
    /// </summary>
    public bool IsNetDebugOpen = false;
    /// <summary>
    /// 离线模式
    /// </summary>
    public bool IsOffline = false;
    private void OnEnable()
    {
        ResourceManager.Instance.IsEditorAsset = IsEditorAsset;
        DontDestroyOnLoad(this.gameObject);
    }
}
