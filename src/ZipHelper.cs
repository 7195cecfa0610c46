/*
 * Provides a lazily created singleton that unpacks a configured archive on a background thread and
 * zips a directory into a file named after a version string. SetUnZipPath must come before UnZip,
 * since the worker thread reads the stored paths. UnZip subscribes to the unpack progress, success
 * and error messages. It relays progress to a UI message, deletes the archive and announces
 * completion on success, and logs errors. Dispose removes those listeners and drops the singleton,
 * so the next Instance access creates a new one.
 */
using System.Threading;
using System.Collections.Generic;
using Tools;
using GameFramework;

public class ZipHelper
{
    private static ZipHelper _instance;
    private string zipUrl;
    private string toZipUrl;

    public ZipHelper()
    {
    }

    public static ZipHelper Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ZipHelper();
            }
            return _instance;
        }
    }

    public void SetUnZipPath(string zipUrl, string toZipUrl)
    {
        this.zipUrl = zipUrl;
        this.toZipUrl = toZipUrl;
    }

    public void UnZip()
    {
        RemoveZipListener();
        AddZipListener();
        // Each call starts a new thread, so the unpacking runs off the calling thread, and two
        // UnZip calls can run at the same time with the same paths.
        Thread th = new Thread(UnZipOneFile);
        th.Start();
    }
    public void ZipFile(string path, string verStr)
    {
        CreateZip(path, verStr);
    }

    public void Dispose()
    {
        RemoveZipListener();
        _instance = null;
    }

    private void AddZipListener()
    {
        
        MsgDispatcher.AddEventListener("UNZIP_MUL_PROGRESS", SetUnzipMulProgress);
        MsgDispatcher.AddEventListener("UNZIP_ONE_SUCCESS", LoadedSuccess);
        MsgDispatcher.AddEventListener("UNZIP_ERROR", OnZipError);
    }

    private void RemoveZipListener()
    {
        MsgDispatcher.RemoveEventListener("UNZIP_MUL_PROGRESS", SetUnzipMulProgress);
        MsgDispatcher.RemoveEventListener("UNZIP_ONE_SUCCESS", LoadedSuccess);
        MsgDispatcher.RemoveEventListener("UNZIP_ERROR", OnZipError);
    }
    void SetUnzipMulProgress(params object[] parms)
    {
        if (parms != null && parms.Length > 0)
        {
            // Progress arrives boxed, and the unboxing cast succeeds only if the sender passed a
            // float.
            float progress = (float)parms[0];
            MsgDispatcher.SendMessage("UNZIP_PROGRESSBAR_UI", progress);
        }
    }

    void LoadedSuccess(params object[] parms)
    {
        // Once the archive has been unpacked, the downloaded file (the message's path) is deleted.
        // Then the UI is told that the unpack is complete.
        string zipFile = (string)parms[0];
        if (FileManager.Instance.IsFileExists(zipFile))
        {
            FileManager.Instance.DelFile(zipFile);
        }
        MsgDispatcher.SendMessage("UNZIP_COMPLETE");
    }

    void OnZipError(params object[] parms)
    {
        if (parms != null && parms.Length > 0)
        {
            string msg = (string)parms[0];
            Util.LogError("unzip failed: " + msg);
        }
    }
    /// <summary>
    /// 压缩文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="verStr"></param>
    private void CreateZip(string path, string verStr)
    {
        string fileName = verStr + ".zip";
        // For example, path "out" and verStr "1.2" give "out/1.2.zip" inside the directory being
        // zipped; any existing file with that name is deleted first.
        string tPath = path + "/" + fileName;
        if (FileManager.Instance.IsFileExists(tPath))
        {
            FileManager.Instance.DelFile(tPath);
        }
        List<ZipMgr.ZipData> files = new List<ZipMgr.ZipData>();
        files.Add(new ZipMgr.ZipData(path));
        ZipMgr.ZipClass zipHelper = new ZipMgr.ZipClass();
        zipHelper.ZipFileFromDirectory(files, tPath, 5);
    }

    /// <summary>
    /// 执行解压队列数据
    /// </summary>
    private void UnZipOneFile()
    {
        // The paths are read when the thread runs rather than when UnZip is called, so a
        // SetUnZipPath call in between changes which archive is unpacked.
        string srcFile = zipUrl;
        string targetDirectry = toZipUrl;
        Uncompress uncompress = new Uncompress();
        uncompress.UnZip(srcFile, targetDirectry);
    }

}
