using System;
using System.IO;
using GameFramework;
using Game;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Unpacks a zip on the calling (worker) thread and reports as UnzipObj does, through
/// SendMessageDelay: UNZIP_MUL_PROGRESS (float 0..1) per entry, then UNZIP_ONE_SUCCESS (the zip's
/// path) or UNZIP_ERROR (the message). An entry that would land outside targetDir fails the unpack.
/// </summary>
public class Uncompress
{
    public bool UnZip(string zipFile, string targetDir)
    {
        try
        {
            string root = Path.GetFullPath(targetDir).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            using (var zip = new ZipFile(zipFile))
            {
                long count = zip.Count;
                long done = 0;
                foreach (ZipEntry entry in zip)
                {
                    string full = Path.GetFullPath(Path.Combine(root, entry.Name));
                    if (!full.StartsWith(root, StringComparison.Ordinal) && full + Path.DirectorySeparatorChar != root)
                    {
                        throw new IOException("zip entry outside target folder: " + entry.Name);
                    }
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(full);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(full));
                        using (Stream input = zip.GetInputStream(entry))
                        using (FileStream output = File.Create(full))
                        {
                            input.CopyTo(output);
                        }
                    }
                    MsgDispatcher.SendMessageDelay(GameEvent.UNZIP_MUL_PROGRESS, (float)++done / count);
                }
            }
        }
        catch (Exception ex)
        {
            MsgDispatcher.SendMessageDelay(GameEvent.UNZIP_ERROR, ex.Message);
            return false;
        }
        MsgDispatcher.SendMessageDelay(GameEvent.UNZIP_ONE_SUCCESS, zipFile);
        return true;
    }
}
