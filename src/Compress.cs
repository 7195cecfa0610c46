/*
 * Packs a file or a folder tree into a zip archive with SharpZipLib and reports the archive's
 * size. Zip picks the folder path or the single-file path. The folder path opens the output stream
 * once, sets the level, and hands the stream to a recursive helper that writes a folder entry,
 * then each file read whole with its CRC-32, then recurses into subfolders under that folder's
 * name. Results come back as booleans, which Zip turns into -1 on failure or the zipped file's
 * byte length on success.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

class Compress
{

    public Compress()
    {
    }

    /// <summary>
    /// 压缩文件夹
    /// </summary>
    /// <param name="FolderToZip">要打包的文件夹</param>
    /// <param name="s">压缩输出流</param>		
    /// <param name="ParentFolderName">此文件的上级目录,注意这里是在压缩文件中的目录</param>
    /// <returns></returns>
    private static bool ZipFileDictory(string FolderToZip, ZipOutputStream s, string ParentFolderName)
    {
        // res turns false only if writing this folder's own entries throws; a failing subfolder
        // makes the method return false at once instead.
        bool res = true;
        string[] folders, filenames;
        ZipEntry entry = null;
        FileStream fs = null;
        Crc32 crc = new Crc32();

        try
        {
            //创建当前文件夹
            entry = new ZipEntry(Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip) + "/"));//加上 “/” 才会当成是文件夹创建
            s.PutNextEntry(entry);
            s.Flush();

            //先压缩文件，再递归压缩文件夹
            filenames = Directory.GetFiles(FolderToZip);
            foreach (string file in filenames)
            {

                //打开压缩文件
                fs = File.OpenRead(file);

                // The whole file is buffered so its size and CRC can be set on the entry before
                // PutNextEntry writes the entry header.
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                entry = new ZipEntry(Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip) + "/" + Path.GetFileName(file)));

                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;

                fs.Close();

                // Reset per file so each entry's checksum covers only that file's bytes.
                crc.Reset();
                crc.Update(buffer);

                entry.Crc = crc.Value;
                s.PutNextEntry(entry);

                s.Write(buffer, 0, buffer.Length);

            }
        }
        catch
        {
            res = false;
        }
        finally
        {
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }
            if (entry != null)
            {
                entry = null;
            }
            GC.Collect();
            GC.Collect(1);
        }

        // Subfolders are listed after the try, and the first subfolder that returns false ends the
        // walk with false.
        folders = Directory.GetDirectories(FolderToZip);
        foreach (string folder in folders)
        {
            if (!ZipFileDictory(folder, s, Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip))))
                return false;
        }

        return res;
    }

    /// <summary>
    /// 压缩文件夹
    /// </summary>
    /// <param name="FolderToZip">文件夹路径</param>
    /// <param name="ZipedFile">压缩输出文件路径</param>
    /// <param name="level">压缩级别 1-9 9级压缩率最高，速度最慢</param>
    /// <returns></returns>
    private static bool ZipFileDictory(string FolderToZip, string ZipedFile, int level)
    {
        // A missing folder returns false before any output file is created.
        if (!Directory.Exists(FolderToZip))
            return false;

        FileStream fs = File.Create(ZipedFile);
        ZipOutputStream s = new ZipOutputStream(fs);
        bool res;
        try
        {
            s.SetLevel(level);

            res = ZipFileDictory(FolderToZip, s, string.Empty);

            // Finish writes the archive's central directory; the finally closes the zip stream,
            // then the file stream, even if the recursion throws.
            s.Finish();
        }
        finally
        {
            s.Close();

            fs.Close();
        }
        return res;
    }

    /// <summary>
    /// 压缩单个文件
    /// </summary>
    /// <param name="FileToZip">要压缩的文件</param>
    /// <param name="ZipedFile">压缩输出文件路径</param>
    /// <param name="level">压缩级别 1-9 9级压缩率最高，速度最慢</param>
    /// <returns></returns>
    private static bool ZipFile(string FileToZip, string ZipedFile, int level)
    {
        if (!File.Exists(FileToZip))
        {
            // Throws instead of returning false; Zip only calls this after confirming the file
            // exists.
            throw new FileNotFoundException("指定要压缩的文件: " + FileToZip + " 不存在!");
        }

        FileStream fs = null;
        ZipOutputStream s = null;
        ZipEntry entry = null;
        bool res = true;

        try
        {
            //打开要压缩的文件
            fs = File.OpenRead(FileToZip);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            fs.Close();

            //创建压缩文件
            fs = File.Create(ZipedFile);
            s = new ZipOutputStream(fs);

            // The entry holds only the bare file name, so the archive has one top-level entry and
            // no folder.
            entry = new ZipEntry(Path.GetFileName(FileToZip));
            s.PutNextEntry(entry);

            s.SetLevel(level);
            s.Write(buffer, 0, buffer.Length);
        }
        catch
        {
            res = false;
        }
        finally
        {
            if (entry != null)
            {
                entry = null;
            }
            if (s != null)
            {
                s.Finish();
                s.Close();
            }
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }

            GC.Collect();
            GC.Collect(1);
        }

        return res;
    }

    /// <summary>
    /// 递归压缩文件夹
    /// </summary>
    /// <param name="FileToZip">要压缩的文件夹</param>
    /// <param name="ZipedFile">压缩文件</param>
    /// <param name="level">压缩等级</param>
    /// <returns></returns>
    public static long Zip(string FileToZip, string ZipedFile, int level)
    {
        // When FileToZip is neither a folder nor a file, nothing is zipped and -1 is returned.
        if (Directory.Exists(FileToZip))
        {
            //递归压缩文件夹
            if (!ZipFileDictory(FileToZip, ZipedFile, level))
            {
                return -1;
            }
        }
        else if (File.Exists(FileToZip))
        {
            //压缩单个文件
            if (!ZipFile(FileToZip, ZipedFile, level))
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }

        // The archive is reopened to measure it, so success returns its length in bytes, e.g. 2048
        // for a 2 KB zip.
        using (FileStream zipped = File.Open(ZipedFile, FileMode.Open))
        {
            return zipped.Length;
        }
    }
}
