using System;
using System.Collections.Generic;
using System.IO;

namespace ZipMgr
{
    public class ZipData
    {
        public string path;

        public ZipData(string path)
        {
            this.path = path;
        }
    }

    public class ZipClass
    {
        /// <summary>
        /// Packs the folder (the callers pass one) with Compress, the folder's name as the top entry.
        /// The archive is built in the temporary folder first, as zipPath may lie inside the folder.
        /// </summary>
        public bool ZipFileFromDirectory(List<ZipData> files, string zipPath, int level)
        {
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                if (files.Count != 1 || !Directory.Exists(files[0].path) || Compress.Zip(files[0].path, temp, level) < 0)
                {
                    return false;
                }
                File.Move(temp, zipPath, true);
                return true;
            }
            finally
            {
                File.Delete(temp);
            }
        }
    }
}
