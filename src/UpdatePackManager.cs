/*
 * Runs the hot-update check: it fetches a channel entry file, then update.json from the CDN, and
 * downloads patch files into GamePath.ResourcePath. Every manifest request answers through
 * OnUpdateListReceive, which picks its parser from _mNowRequestType, so only one such request can
 * be in flight at a time. Downloads run one at a time from _mDownLoadQueue: Peek starts the head,
 * DownloadComplate removes it, and _mNowDownloadType decides what follows once the queue empties
 * (config files lead to a record diff, resources to cleanup, verify configs to a local check).
 * Results go out as MsgDispatcher messages, chiefly PATCH_DOWN_STATE true or false, and fatal
 * problems open a notice whose buttons quit.
 */
using CymeRio;
using BestHTTP;
using Configs;
using GameFramework;
using GlobalData;
using System;
using System.Collections.Generic;
using System.GameProcedureStatus.UI;
using Tools;
using UnityEngine;

public class UpdatePackManager
{
    /// <summary>
    /// Created lazily by Instance; the private constructor leaves Instance as the only way to get
    /// one.
    /// </summary>
    private static UpdatePackManager _instance;
    /// <summary>
    /// _mResVer and _mLocalVer hold the server topVer and the local version from the last parsed
    /// update.json, and are passed on in PATCH_START_DOWNLOAD.
    /// </summary>
    private string _mResVer;
    private string _mLocalVer;

    /// <summary>
    /// Number of resource files queued by the last diff; SendDownedMsg turns it and the remaining
    /// queue length into a file index.
    /// </summary>
    private int _mResDownCount = 0;
    private const int DOWN_TYPE_CONFIG = 1;
    private const int DOWN_TYPE_RES = 2;
    private const int DOWN_TYPE_CONFIG_VERIFY = 3;
    /// <summary>
    /// Set before a queue starts; DownloadComplate reads it once the queue empties to choose the
    /// next stage.
    /// </summary>
    private int _mNowDownloadType = DOWN_TYPE_CONFIG;

    private const int REQUEST_ENTRY_INFO = 1;
    private const int REQUEST_UPDATE_INFO = 2;
    private const int REQUEST_UPDATE_INFO_VERIFY = 3;
    /// <summary>
    /// Read by OnUpdateListReceive to choose the parser, so it must be set before the request is
    /// sent.
    /// </summary>
    private int _mNowRequestType = REQUEST_ENTRY_INFO;
    /// <summary>
    /// Failed download attempts since the last successful file; DownloadComplate resets it.
    /// </summary>
    private int _http_download_failed_times = 0;
    private HTTPRequest _mUpdateRequest;
    private string _mUpdateListUrl;
    private string _mRequestErrorTips = string.Empty;
    private string _mChannelCdn;
    private string _mChannelEntry;
    private readonly int MAX_DOWNLOAD_TIMES = 3;
    /// <summary>
    /// Query string appended to every request and download URL, so a cache is not served in place
    /// of fresh files.
    /// </summary>
    private string _mDownTimeStamp = string.Empty;
    /// <summary>
    /// Used as a FIFO queue: Enqueue adds at the end, Peek reads index 0 and Dequeue removes it.
    /// </summary>
    private List<FileDownloadData> _mDownLoadQueue;

    private UpdatePackManager()
    {
        _mDownLoadQueue = new List<FileDownloadData>();
    }

    public static UpdatePackManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UpdatePackManager();
            }
            return _instance;
        }
    }

    private void SetNowDownloadType(int stype)
    {
        _mNowDownloadType = stype;
    }

    private int GetNowDownloadType()
    {
        return _mNowDownloadType;
    }

    /// <summary>
    /// Null entries are skipped, so the queue never holds null and a null from Peek means only that
    /// it is empty.
    /// </summary>
    private void Enqueue(FileDownloadData fileInfo)
    {
        if (fileInfo != null)
        {
            _mDownLoadQueue.Add(fileInfo);
        }
    }

    private FileDownloadData Peek()
    {
        if (_mDownLoadQueue.Count > 0)
        {
            return _mDownLoadQueue[0];
        }

        return null;
    }

    /// <summary>
    /// Removes the head; callers read the entry through Peek, not through this return value.
    /// </summary>
    private FileDownloadData Dequeue()
    {
        if (_mDownLoadQueue.Count > 0)
        {
            _mDownLoadQueue.RemoveAt(0);
        }

        return null;
    }

    // 获取更新包的cnd地址
    private string GetChannelCdn()
    {
        // Built once from the ChannelCdn config plus the platform folder and a slash, then reused;
        // for example base X/ and folder Android give X/Android/.
        if (_mChannelCdn == null)
        {
            var web_url = AppConfig.Instance.GetValue(AppConfigDefine.ChannelCdn) as string;
            _mChannelCdn = web_url + GamePath.Instance.PlatformFolder + "/";
        }
        return _mChannelCdn;
    }

    // 获取入口文件信息
    private string GetChannelEntry()
    {
        // Cached like the CDN path; the entry file name comes from the channelCName config value.
        if (_mChannelEntry == null)
        {
            var cdn_url = AppConfig.Instance.GetValue(AppConfigDefine.ChannelEntry) as string;
            var confg_name = AppConfig.Instance.GetValue("channelCName") as string;
            _mChannelEntry = cdn_url + GamePath.Instance.PlatformFolder + "/" + confg_name;
        }
        return _mChannelEntry;
    }

    public void CheckUpdate()
    {
        // Each check gets a new random stamp; VerifyAllRes keeps the stamp from the last
        // CheckUpdate, or an empty one if it never ran.
        _mDownTimeStamp = "?"+GameFramework.Util.GetRandomTimeStamp();
        this.SendEntryRequest();
    }

    public void VerifyAllRes()
    {
        // Skips the entry file and maintenance check and goes straight to update.json in verify
        // mode.
        this.SendUpdateRequest(REQUEST_UPDATE_INFO_VERIFY);
    }

    private void SendEntryRequest()
    {
        GameFramework.Util.Log("检查入口信息.....");

        _mNowRequestType = REQUEST_ENTRY_INFO;
        _mRequestErrorTips = Localization.Get("HOTFIX_COMMON_3");

        // 通过入口配置文件获取cdn路径
        var cdn_url = GetChannelEntry();
        // Without an entry URL no check can run, so both notice buttons quit the application.
        if (!string.IsNullOrEmpty(cdn_url))
        {
            _mUpdateListUrl = cdn_url + _mDownTimeStamp;

            // The callback is shared with the update.json requests; DisableCache plus the time
            // stamp ask for a fresh copy.
            _mUpdateRequest = new HTTPRequest(new Uri(_mUpdateListUrl), OnUpdateListReceive);
            _mUpdateRequest.DisableCache = true;
            _mUpdateRequest.Send();
        }
        else
        {
            Action openUrl = () => { Application.Quit(); };
            OpenNotice(Localization.Get("HOTFIX_COMMON_1"), Localization.Get("HOTFIX_COMMON_5"), openUrl, openUrl);
        }
    }

    /// <summary>
    /// 检查是否需要更新
    /// </summary>
    /// <param name="requestType">请求类型</param>
    private void SendUpdateRequest(int requestType)
    {
        GameFramework.Util.Log("检查更新中.....");

        _mNowRequestType = requestType;
        _mRequestErrorTips = Localization.Get("HOTFIX_COMMON_4");
        // 通过入口配置文件获取cdn路径
        var cdn_url = GetChannelCdn();
        // Both update.json checks fetch the same file; only requestType decides which parser runs
        // on the answer.
        _mUpdateListUrl = cdn_url + "update.json" + _mDownTimeStamp;
        _mUpdateRequest = new HTTPRequest(new Uri(_mUpdateListUrl), OnUpdateListReceive);
        _mUpdateRequest.DisableCache = true;
        _mUpdateRequest.Send();
    }

    private void OnUpdateListReceive(HTTPRequest request, HTTPResponse response)
    {
        string error_msg = string.Empty;
        string error_code = string.Empty;

        // A missing response is reported with code -1 in the error text.
        if (response == null)
        {
            GameFramework.Util.Log("response is null..");
            error_code = "-1";
        }
        else
        {
            error_code = response.StatusCode.ToString();
        }

        switch (request.State)
        {
            case HTTPRequestStates.Finished:
                // A finished request is parsed only on status 200; any other status becomes an
                // error message carrying that code.
                if (response.StatusCode == 200)
                {
                    string json_str = response.DataAsText.Trim();

                    if (_mNowRequestType == REQUEST_ENTRY_INFO)
                    {
                        // 检查入口文件
                        ParserEntryJson(json_str);
                    }
                    else if (_mNowRequestType == REQUEST_UPDATE_INFO)
                    {
                        // 检查差异文件
                        ParserUpdateJson(json_str);
                    }
                    else if (_mNowRequestType == REQUEST_UPDATE_INFO_VERIFY)
                    {
                        // 检查差异文件
                        ParserUpdateJsonByVerify(json_str);
                    }
                }
                else
                {
                    error_msg = string.Format(Localization.Get("HOTFIX_COMMON_101"), _mRequestErrorTips, error_code);
                }
                break;
            case HTTPRequestStates.Aborted:
                error_msg = string.Format(Localization.Get("HOTFIX_COMMON_102"), _mRequestErrorTips, error_code);
                break;
            case HTTPRequestStates.ConnectionTimedOut:
                error_msg = string.Format(Localization.Get("HOTFIX_COMMON_103"), _mRequestErrorTips, error_code);
                break;
            case HTTPRequestStates.TimedOut:
                error_msg = string.Format(Localization.Get("HOTFIX_COMMON_104"), _mRequestErrorTips, error_code);
                break;
            case HTTPRequestStates.Error:
                error_msg = string.Format(Localization.Get("HOTFIX_COMMON_105"), _mRequestErrorTips, error_code);
                break;
            default:
                error_msg = string.Format(Localization.Get("HOTFIX_COMMON_106"), _mRequestErrorTips, error_code);
                break;
        }

        // Every failing case ends here in a notice whose two buttons quit; a successful parse
        // opens its own notices or moves on.
        if (!string.IsNullOrEmpty(error_msg))
        {
            GameFramework.Util.LogError(error_msg);

            Action quitGame = () =>
            {
                Application.Quit();
            };

            OpenNotice(Localization.Get("HOTFIX_COMMON_1"), error_msg, quitGame, quitGame);
        }
    }

    //处理入口数据
    private void ParserEntryJson(string jsonStr)
    {
        // GameNotice is stored before the maintenance check, so it is set whether or not the
        // server is down.
        var entryData = Json.ToObject<ChannelEntryData>(jsonStr);
        if (entryData != null)
        {
            var is_server_down = entryData.isServerDown;
            // 公告内容
            var game_notice = entryData.gameNotice;
            GlobalData.GlobalData.GameNotice = game_notice;
            //--------------维护状态-------------------
            if (is_server_down)
            {
                // 维护公告内容
                string server_down_notice = entryData.serverDownNotice;
                //--------------退出游戏
                Action quitGame = () =>
                {
                    Application.Quit();
                };

                // Maintenance ends the flow here: no update request is sent and both buttons quit.
                OpenNotice(Localization.Get("HOTFIX_COMMON_2"), server_down_notice, quitGame, quitGame);
            }
            else
            {
                SendUpdateRequest(REQUEST_UPDATE_INFO);
            }
        }
        else
        {
            // An entry file that gives no data fails as the request does: both buttons quit.
            Action quitGame = () => { Application.Quit(); };
            OpenNotice(Localization.Get("HOTFIX_COMMON_1"), _mRequestErrorTips, quitGame, quitGame);
        }
    }

    //处理差异补丁数据
    private void ParserUpdateJsonByVerify(string jsonStr)
    {
        // Unlike ParserUpdateJson there is no version or force check: the config files are always
        // downloaded, and VerifyLocalRes runs once both arrive.
        var packData = Json.ToObject<UpdatePackData>(jsonStr);
        //--------------检测是否需要更新-------------------
        string update_ver = packData.topVer;
        string local_ver = AppConfig.Instance.GetValue("version") as string;
        _mResVer = update_ver;
        _mLocalVer = local_ver;
        UpdateCdnRecordFiles(DOWN_TYPE_CONFIG_VERIFY, packData);
    }

    //处理差异补丁数据
    private void ParserUpdateJson(string jsonStr)
    {
        UpdatePackData packData = Json.ToObject<UpdatePackData>(jsonStr);
        //--------------检测是否需要更新-------------------
        string update_ver = packData.topVer;
        string local_ver = AppConfig.Instance.GetValue("version") as string;
        _mResVer = update_ver;
        _mLocalVer = local_ver;

        bool needForceUpdate = false;
        // Force info counts only when it carries a version, and a force update wins over the
        // normal check.
        if (packData.forceInfo != null && !string.IsNullOrEmpty(packData.forceInfo.ver))
        {
            needForceUpdate = StringTools.isNeedUpdata(packData.forceInfo.ver, local_ver);
        }

        if (needForceUpdate)
        {
            // 有强制更新的补丁包
            this.ForceUpdateLogic(packData.forceInfo);
        }
        else
        {
            // Runs only when no force update applies, comparing topVer with the local version
            // through StringTools.isNeedUpdata.
            bool isNeedUpdate = StringTools.isNeedUpdata(update_ver, local_ver);
            if (isNeedUpdate)
            {
                // 更新上次成功的补丁包
                this.UpdateCdnRecordFiles(DOWN_TYPE_CONFIG, packData);
            }
            else
            {
                GameFramework.Util.Log("------------------>不需要更新补丁包！");
                // true tells listeners the patch step is over with nothing to download.
                MsgDispatcher.SendMessage("PATCH_DOWN_STATE", true);
            }
        }
    }

    /// <summary>
    /// 对比appconfig和record文件
    /// </summary>
    /// <param name="downTypeConfig">下载类型标记</param>
    /// <param name="packData">更新数据</param>
    private void UpdateCdnRecordFiles(int downTypeConfig, UpdatePackData packData)
    {
        // Both names come from update.json and are joined to ResourcePath; a name that would
        // resolve outside it stops the update with PATCH_DOWN_STATE false.
        if (!IsUnderResourcePath(packData.appConfig.fileName) || !IsUnderResourcePath(packData.recordConfig.fileName))
        {
            GameFramework.Util.LogError("invalid config file name: " + packData.appConfig.fileName + ", " + packData.recordConfig.fileName);
            MsgDispatcher.SendMessage("PATCH_DOWN_STATE", false);
            return;
        }

        // 获取cnd的url
        string channelCdn = this.GetChannelCdn();
        // appconfig的cnd地址
        // 下载保存路径
        string confgUrl = channelCdn + "appconfig/" + packData.appConfig.fileName;
        string confgSaveUrl = GamePath.Instance.ResourcePath + packData.appConfig.fileName;
        FileDownloadData confgFile = new FileDownloadData(packData.appConfig, confgUrl, confgSaveUrl);

        // record的cnd地址
        // 下载保存路径
        string recordCfngUrl = channelCdn + "appconfig/" + packData.recordConfig.fileName;
        string recordCfngSaveUrl = GamePath.Instance.ResourcePath + packData.recordConfig.fileName;
        FileDownloadData recdFile = new FileDownloadData(packData.recordConfig, recordCfngUrl, recordCfngSaveUrl);

        FileManager.Instance.DelFile(confgSaveUrl);
        FileManager.Instance.DelFile(recordCfngSaveUrl);

        // The type is set before the queue starts, since DownloadComplate reads it when the second
        // of these two files finishes.
        this.SetNowDownloadType(downTypeConfig);
        this.Enqueue(confgFile);
        this.Enqueue(recdFile);

        // 开始下载
        this.OnUpdateQueue();
    }

    private void ForceUpdateLogic(ForcePackInfo forceInfo)
    {
        // 弹出强制更新对话
        string forceMessage = string.Format(Localization.Get("HOTFIX_COMMON_6"), forceInfo.notice);
        //------------------打开游戏更新地址
        string pathURL = forceInfo.url;
        // Confirm opens forceInfo.url and then quits; cancel only quits, so the game never goes on
        // past this notice.
        Action openUrl = () =>
        {
            Application.OpenURL(pathURL);
            Application.Quit();
        };
        //------------------退出游戏
        Action quitGame = () =>
        {
            Application.Quit();
        };


        OpenNotice(Localization.Get("HOTFIX_COMMON_2"), forceMessage, openUrl, quitGame);
    }

    //————————————————————————--------------------------开始下载资源包------------------------------------------
    /// <summary>
    /// 下载更新包
    /// </summary>
    private void OnUpdateQueue()
    {
        // Starts only the head file; the next one starts from DownloadComplate after a success, or
        // the same one again from OnVerDownload after a failure.
        var fileInfo = this.Peek();
        if (fileInfo != null)
        {
            this.UpdateVersionPackage(fileInfo);
        }
    }

    /// <summary>
    /// 下载同一tag的文件
    /// </summary>
    /// <param name="cInfo">文件信息</param>
    private void UpdateVersionPackage(FileDownloadData cInfo)
    {
        string downKey = cInfo.fileName;
        long _length = cInfo.size;
        string crcPramas = cInfo.fileCrc;

        // The stamp goes on the URL only; the file is saved to saveUrl as given.
        string resUrl = cInfo.downUrl + _mDownTimeStamp;
        string savePath = cInfo.saveUrl;

        BestHTTPFileUpdater hotFixDownLoad = new BestHTTPFileUpdater(resUrl, savePath, OnVerDownload);

        hotFixDownLoad.Download("downKey: " + downKey, 1, false, null, OnVerProgress);
        hotFixDownLoad.SetFileCRC(_length, crcPramas);
    }

    private void DownloadComplate()
    {
        _http_download_failed_times = 0;

        // The next file is started before the empty check, so when files remain it is already
        // under way as SendDownedMsg reports it.
        this.Dequeue();
        this.OnUpdateQueue();

        if (_mDownLoadQueue.Count <= 0)
        {
            // Runs once per queue, when its last file has succeeded.
            if (this.GetNowDownloadType() == DOWN_TYPE_CONFIG)
            {
                // 取完队列中的数据
                // 对比本地和配置文件，并转化成下载队列
                this.CompareDiffRes();
            }
            else if (this.GetNowDownloadType() == DOWN_TYPE_RES)
            {
                // 更新结束后不再重启，直接删除旧文件
                this.DelOldFiles();

                // 通知界面显示进入游戏
                MsgDispatcher.SendMessage("PATCH_DOWN_STATE", true);
            }
            else if (this.GetNowDownloadType() == DOWN_TYPE_CONFIG_VERIFY)
            {
                //校验本地文件
                this.VerifyLocalRes();
            }
        }
        else
        {
            // With files left, reports the index of the file just started.
            if (this.GetNowDownloadType() == DOWN_TYPE_RES)
            {
                this.SendDownedMsg();
            }
        }
    }

    /// <summary>
    /// 对比差异资源文件
    /// </summary>
    private void CompareDiffRes()
    {
        string recordFileName = "ResRecord.record";
        // The diff compares the record kept in ConfigPath from the last applied update with the
        // one just downloaded into ResourcePath.
        string lastRecordPath = GamePath.Instance.ConfigPath + recordFileName;
        string curRecordPath = GamePath.Instance.ResourcePath + recordFileName;

        GameFramework.Util.Log("开始对比差异资源文件!");

        // 对比差异化文件
        List<ResHashData> cdnList = ResDiffHelps.Instance.GetDiffList(lastRecordPath, curRecordPath);
        // Entries that are null or resolve outside ResourcePath are dropped before any URL or save
        // path is built from them.
        RemoveOutsidePaths(cdnList);

        // 切换下载状态
        this.SetNowDownloadType(DOWN_TYPE_RES);

        // The type is already DOWN_TYPE_RES here, so every completion from now on takes the
        // resource branch of DownloadComplate.
        if (cdnList == null || cdnList.Count <= 0)
        {
            // 无差异化文件
            this.DelOldFiles();
            // As after the last download, PATCH_DOWN_STATE moves the downloaded configs into place
            // and goes on to the local verify.
            GameFramework.MsgDispatcher.SendMessage("PATCH_DOWN_STATE",true);
        }
        else
        {
            // 清空队列
            _mDownLoadQueue.Clear();
            GameFramework.Util.Log("准备下载差异文件!");

            long _totalLength = 0;
            int _totalCount = cdnList.Count;
            // The queue was just cleared, so _mResDownCount matches the queue length when the
            // downloads begin.
            _mResDownCount = _totalCount;

            // After the loop nothing downloads yet: a USER_ENTER_DOWNLOAD_RES listener is added
            // and PATCH_START_DOWNLOAD reports the title, both versions, the file count and the
            // total bytes, so the user confirms first.
            for (int i = 0; i < _totalCount; i++)
            {
                ResHashData data = cdnList[i];

                FileDownloadData fileInfo = new FileDownloadData();
                var rPath = data.path;

                // 差异化文件名
                fileInfo.fileName = FilePathHelper.GetFileName(rPath);
                fileInfo.size = data.size;
                fileInfo.fileCrc = data.crc;

                // 获取下载路径
                var rCdn = this.GetChannelCdn();
                var dPath = GamePath.Instance.ResourcePath;
                // rPath is relative, so the same path names the file on the CDN and under
                // ResourcePath; for example Android/ui/main.ab is fetched from the CDN root plus
                // that path and saved to ResourcePath plus that path.
                fileInfo.downUrl = rCdn + rPath;
                fileInfo.saveUrl = dPath + rPath;

                GameFramework.Util.Log("差异文件路径==>" + rPath);

                // 计算下载总字节数
                _totalLength += fileInfo.size;

                // 数据装入下队列
                this.Enqueue(fileInfo);
            }

            // 有下载数据
            if (_totalCount > 0)
            {
                // 添加进队列后，等点击进入游戏的按钮再进行下一步操作
                MsgDispatcher.AddEventListener("USER_ENTER_DOWNLOAD_RES", this.EnterDownLoadRes);

                // 告诉资源发生变化
                MsgDispatcher.SendMessage("PATCH_START_DOWNLOAD", Localization.Get("HOTFIX_COMMON_2"), _mResVer, _mLocalVer, _totalCount, _totalLength);
            }
        }
    }

    /// <summary>
    /// Like CompareDiffRes, but diffs the files on disk under ResourcePath and its platform folder
    /// against the current record, so local files that differ from it are fetched again; its prompt
    /// uses HOTFIX_COMMON_7.
    /// </summary>
    private void VerifyLocalRes()
    {
        string recordFileName = "ResRecord.record";
        string curRecordPath = GamePath.Instance.ResourcePath + recordFileName;
        string gameBinDir = GamePath.Instance.ResourcePath + GamePath.Instance.PlatformFolder;

        // 对比差异化文件
        List<ResHashData> cdnList = ResDiffHelps.Instance.VerifyLocalDiffList(GamePath.Instance.ResourcePath, gameBinDir, curRecordPath);
        RemoveOutsidePaths(cdnList);

        // 切换下载状态
        this.SetNowDownloadType(DOWN_TYPE_RES);

        if (cdnList == null || cdnList.Count <= 0)
        {
            // 无差异化文件
            this.DelOldFiles();
            MsgDispatcher.SendMessage("PATCH_DOWN_STATE", true);
        }
        else
        {
            // 清空队列
            _mDownLoadQueue.Clear();
            GameFramework.Util.Log("准备下载差异文件!");

            long _totalLength = 0;
            int _totalCount = cdnList.Count;
            // Total bytes are summed from the record sizes in the loop below.
            _mResDownCount = _totalCount;

            for (int i = 0; i < _totalCount; i++)
            {
                ResHashData data = cdnList[i];

                FileDownloadData fileInfo = new FileDownloadData();
                var rPath = data.path;

                // 差异化文件名
                fileInfo.fileName = FilePathHelper.GetFileName(rPath);
                fileInfo.size = data.size;
                fileInfo.fileCrc = data.crc;

                // 获取下载路径
                var rCdn = this.GetChannelCdn();
                var dPath = GamePath.Instance.ResourcePath;
                fileInfo.downUrl = rCdn + rPath;
                fileInfo.saveUrl = dPath + rPath;

                GameFramework.Util.Log("差异文件路径==>" + rPath);

                // 计算下载总字节数
                _totalLength += fileInfo.size;

                // 数据装入下队列
                this.Enqueue(fileInfo);
            }

            // 有下载数据
            if (_totalCount > 0)
            {
                // 添加进队列后，等点击进入游戏的按钮再进行下一步操作
                MsgDispatcher.AddEventListener("USER_ENTER_DOWNLOAD_RES", this.EnterDownLoadRes);

                // 告诉资源发生变化
                MsgDispatcher.SendMessage("PATCH_START_DOWNLOAD", Localization.Get("HOTFIX_COMMON_7"), _mResVer, _mLocalVer, _totalCount, _totalLength);
            }
        }
    }

    private void RemoveOutsidePaths(List<ResHashData> list)
    {
        if (list == null)
        {
            return;
        }
        // Walks backwards so RemoveAt does not shift entries not yet checked; a null list is left
        // for the caller's own null check.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i] == null || !IsUnderResourcePath(list[i].path))
            {
                GameFramework.Util.LogError("invalid file path: " + (list[i] == null ? "null" : list[i].path));
                list.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Joins relativePath to ResourcePath, resolves it with Path.GetFullPath and accepts it only if
    /// it lies strictly inside the resolved root.
    /// </summary>
    private static bool IsUnderResourcePath(string relativePath)
    {
        if (string.IsNullOrEmpty(relativePath))
        {
            return false;
        }
        string basePath = GamePath.Instance.ResourcePath ?? string.Empty;
        try
        {
            // An empty base resolves against the current directory.
            string root = System.IO.Path.GetFullPath(basePath.Length == 0 ? "." : basePath);
            // A trailing separator is put on root only when basePath ends with one or is empty, so
            // the prefix test then matches whole folder names.
            if (basePath.Length == 0 || basePath.EndsWith("/") || basePath.EndsWith("\\"))
            {
                root = root.TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;
            }
            string full = System.IO.Path.GetFullPath(basePath + relativePath);
            // With base /data/res/, a/b.ab resolves to /data/res/a/b.ab and passes, ../x resolves
            // to /data/x and fails, and a path naming the root itself fails the length test.
            return full.StartsWith(root, StringComparison.Ordinal) && full.Length > root.Length;
        }
        catch (Exception)
        {
            // GetFullPath throws on malformed paths, and any such path counts as outside.
            return false;
        }
    }

    private void EnterDownLoadRes(object[] parms)
    {
        // Removed first so a repeated USER_ENTER_DOWNLOAD_RES cannot start the queue a second
        // time.
        MsgDispatcher.RemoveEventListener("USER_ENTER_DOWNLOAD_RES", this.EnterDownLoadRes);
        this.SendDownedMsg();
        this.OnUpdateQueue();
    }

    /// <summary>
    /// 发送资源下载进度
    /// </summary>
    private void SendDownedMsg()
    {
        // With 5 files queued and 3 left, counting the one in progress, this gives 5 - 3 + 1 = 3,
        // the 1-based index of the current file; at the start it gives 1.
        int _dlfileCount = _mResDownCount - _mDownLoadQueue.Count + 1;
        MsgDispatcher.SendMessage("PATCH_DOWNLOAD_PROGRESS", DOWN_TYPE_CONFIG, _dlfileCount, _mResDownCount);
    }

    /// <summary>
    /// 删除旧文件
    /// </summary>
    private void DelOldFiles()
    {
        // Each listed path is checked against ResourcePath before it is deleted, and empty folders
        // are removed afterwards.
        List<string> delFileList = ResDiffHelps.Instance.GetOldFileList();

        if (delFileList != null && delFileList.Count > 0)
        {
            string pathName;
            foreach (string file in delFileList)
            {
                if (!IsUnderResourcePath(file))
                {
                    GameFramework.Util.LogError("invalid file path: " + file);
                    continue;
                }
                pathName = GamePath.Instance.ResourcePath + file;
                FileManager.Instance.DelFile(pathName);
            }
        }

        // 清空空文件
        FileManager.Instance.RemoveEmptyDirectory(GamePath.Instance.ResourcePath);
    }

    /// <summary>
    /// 下载完成
    /// </summary>
    /// <param name="downloader">下载对象</param>
    /// <param name="state">结果状态</param>
    private void OnVerDownload(IAsyncTask downloader, CommonStateCode state)
    {
        if (state == CommonStateCode.NoError)
        {
            GameFramework.Util.Log("------------------>下载成功！" + downloader.CustomID);

            this.DownloadComplate();
        }
        else
        {
            _http_download_failed_times++;
            // The counter runs 1, 2, 3 with a retry each time; the fourth failure since the last
            // success exceeds MAX_DOWNLOAD_TIMES, sends PATCH_DOWN_STATE false and leaves the file
            // at the queue head.
            if (_http_download_failed_times > MAX_DOWNLOAD_TIMES)
            {
                string error_msg = Localization.Get("HOTFIX_COMMON_8") + state.GetHashCode() + Localization.Get("HOTFIX_COMMON_9");
                GameFramework.Util.LogError(error_msg);
                MsgDispatcher.SendMessage("PATCH_DOWN_STATE", false);
                return;
            }

            // Retries the same head file, since nothing was dequeued.
            this.OnUpdateQueue();
        }

    }

    private void OnVerProgress(IAsyncTask task, int downloaded, int length)
    {
        BestHTTPDownloader downloader = (BestHTTPDownloader)task;

        // A resumed download counts only the new bytes, so the offset is added to both values;
        // resumed at 400 of 1000 with 100 of 600 new bytes done, this reports 500 of 1000.
        if (downloader.FileOffset > 0)
        {
            downloaded += (int)downloader.FileOffset;
            length += (int)downloader.FileOffset;
        }

        // Config downloads send no byte progress; only resource downloads do.
        if (this.GetNowDownloadType() == DOWN_TYPE_RES)
        {
            MsgDispatcher.SendMessage("PATCH_DOWNLOAD_PROGRESS", DOWN_TYPE_RES, downloaded, length);
        }
    }
    //————————————————————————--------------------------开始下载资源包------------------------------------------

    //---------------------------------打开游戏公告---------------------------
    private void OpenNotice(string title, string desc, Action confirmAction = null, Action cancelAction = null)
    {
        // The given actions become the notice buttons; every call in this class passes actions
        // that quit, some after opening a URL.
        CheckViewCtrl.Instance.OpenNoticeTips(title, desc, confirmAction, cancelAction);
    }

    public void Dispose()
    {

    }
}
