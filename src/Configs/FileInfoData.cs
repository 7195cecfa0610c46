/*
 * Plain data records for updating: a file's name, byte size and CRC, the same record plus download
 * and save locations, forced-update notice data, the update package description and per-channel
 * entry notices.
 */
using GameFramework;
using System;
using System.IO;
using Tools;

namespace Configs
{
    public class FileInfoData : ICloneable
    {
        public string fileName = string.Empty;
        public long size;
        public string fileCrc = string.Empty;

        public FileInfoData()
        {

        }

        /// <summary>
        /// Copies the three fields; a null source leaves the defaults of empty strings and size 0.
        /// </summary>
        public FileInfoData(FileInfoData fdata)
        {
            if (fdata != null)
            {
                this.fileName = fdata.fileName;
                this.size = fdata.size;
                this.fileCrc = fdata.fileCrc;
            }
        }

        /// <summary>
        /// Reads the file's byte length and its CRC from filePath; if either argument is null or
        /// empty, nothing is read and the defaults stay.
        /// </summary>
        public FileInfoData(string fileName, string filePath)
        {
            if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(filePath))
            {
                this.fileName = fileName;
                FileInfo info = new FileInfo(filePath);
                this.size = info.Length;
                this.fileCrc = CrcVerify.Instance().GetHash(filePath);
            }
        }

        /// <summary>
        /// Shallow copy; the fields are strings and numbers, so no further objects are shared.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class FileDownloadData : FileInfoData
    {
        public string downUrl = string.Empty;
        public string saveUrl = string.Empty;

        public FileDownloadData()
        {
        }

        /// <summary>
        /// Takes name, size and CRC from file_data; a null source gives the defaults.
        /// </summary>
        public FileDownloadData(FileInfoData file_data, string downUrl, string saveUrl) : base(file_data)
        {
            this.downUrl = downUrl;
            this.saveUrl = saveUrl;
        }
    }

    public class ForcePackInfo
    {
        public string notice = string.Empty;
        public string url = string.Empty;
        public string ver = string.Empty;
    }

    public class UpdatePackData
    {
        public FileInfoData appConfig;
        public FileInfoData recordConfig;
        public ForcePackInfo forceInfo;
        public bool needForceUpdate;
        /// <summary>
        /// Holds "1.0.0" until it is set.
        /// </summary>
        public string topVer = "1.0.0";//强更版本
    }

    /// <summary>
    /// 渠道按入口配置(后台区分多个入口时使用)
    /// </summary>
    public class ChannelEntryData
    {
        public int channelId;
        public bool isServerDown;//维护
        public string serverDownNotice;//维护公告
        public string gameNotice;//登陆公告
    }
}
