/*
 * Extracts one zip archive into a target folder with SharpZipLib and reports progress, success or
 * failure through MsgDispatcher. StartUnzip counts the named entries in a first pass, reopens the
 * archive and sets state 1. The next Update then extracts every entry within that single frame and
 * sends a progress fraction for each named entry. Once state turns 2 or 3, Update sends the
 * matching result, closes all streams and destroys the object. Every entry path is checked to stay
 * inside the target folder.
 */
using GameFramework;
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using ICSharpCode.SharpZipLib.Zip;
using Game;

public class UnzipObj : MonoBehaviour
{
    string FileToUpZip;
    string ZipedFolder;

    ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInputS;
    ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
    string fileName;
    FileStream streamWriter;
    FileStream file;

    /// <summary>
    /// Number of entries with a non-empty name, counted in StartUnzip's first pass; used as the
    /// denominator for progress.
    /// </summary>
    int zipLeng;
    int zipIndex;
    float rate;
    int state = 0;//1解压中 2成功解压 3解压出错
    bool res = true;
    string errorMessage = string.Empty;

    void Start()
    {

    }

    void Update()
    {
        // The inner loop blocks the frame until every entry is written or one fails, so all
        // progress messages are sent within that one frame.
        if (state == 1)
        {
            while (state == 1)
            {
                UnzipFun();
            }
        }
        else if (state == 2)
        {
            // Each outcome is reported once, because DestroyClass destroys this object before
            // another Update can run.
            SendSuccess();
            DestroyClass();
        }
        else if (state == 3)
        {
            SendFail(errorMessage);
            DestroyClass();
        }
    }

    public void StartUnzip(string zipFile, string targetFolder)
    {
        FileToUpZip = zipFile;
        ZipedFolder = targetFolder;
        res = true;
        // A missing zip sets state 3 directly without setting errorMessage, so the failure message
        // sent carries no specific text.
        if (!File.Exists(FileToUpZip))
        {
            Util.Log(FileToUpZip + " is not exist");
            state = 3;
            return;
        }
        if (!Directory.Exists(ZipedFolder))
        {
            Directory.CreateDirectory(ZipedFolder);
        }

        zipInputS = null;
        theEntry = null;
        fileName = string.Empty;
        streamWriter = null;
        file = null;
        zipLeng = 0;
        zipIndex = 0;
        rate = 0;
        // The first pass only counts entries; the archive is then reopened so the extraction pass
        // starts at the first entry again.
        file = File.OpenRead(FileToUpZip);
        zipInputS = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(file);
        while ((theEntry = zipInputS.GetNextEntry()) != null)
        {
            if (theEntry.Name != string.Empty)
            {
                zipLeng = zipLeng + 1;
            }
        }
        zipInputS.Close();
        file = File.OpenRead(FileToUpZip);
        zipInputS = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(file);
        state = 1;
    }

    /// <summary>
    /// Extracts the next entry. Update calls it again in the same frame until GetNextEntry returns
    /// null (state 2) or an exception sets state 3 and keeps the message.
    /// </summary>
    private void UnzipFun()
    {
        try
        {
            theEntry = zipInputS.GetNextEntry();
            if (theEntry == null)
            {
                state = 2;
            }
            else
            {
                if (theEntry.Name != string.Empty)
                {
                    zipIndex = zipIndex + 1;
                    // Example: the third of four counted entries sends 0.75. Directory entries are
                    // counted and reported too.
                    rate = (float)zipIndex / (float)zipLeng;
                    SendRate(rate);

                    fileName = Path.Combine(ZipedFolder, theEntry.Name);
                    // An entry name that climbs above the folder or is absolute resolves outside
                    // ZipedFolder. It is thrown as an IOException, so the catch sets state 3.
                    if (!IsInsideZipedFolder(fileName))
                    {
                        throw new IOException("zip entry outside target folder: " + theEntry.Name);
                    }
                    // Directory entries end in a separator, so they are created and the call
                    // returns; the next call reads the next entry.
                    if (fileName.EndsWith("/") || fileName.EndsWith("\\"))
                    {
                        Directory.CreateDirectory(fileName);
                        return;
                        
                    }
                    Tools.FileManager.Instance.CheckFileSavePath(fileName);
                    streamWriter = File.Create(fileName);

                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        // Read returns only the current entry's data and returns 0 at its end, so
                        // each output file gets exactly that entry's bytes.
                        size = zipInputS.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // If Read or Write throws, streamWriter stays open here and is closed later by
                    // DestroyClass.
                    streamWriter.Close();
                }
            }
        }
        catch (Exception ex)
        {
            state = 3;
            errorMessage = ex.Message;
        }
    }

    private bool IsInsideZipedFolder(string path)
    {
        // Both paths are made absolute, and root ends in exactly one separator, so "C:/out" does
        // not accept "C:/outside/x". The second test accepts the folder itself, and the ordinal
        // comparison is case-sensitive.
        string root = Path.GetFullPath(ZipedFolder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal)
            || full.TrimEnd('/', '\\') + Path.DirectorySeparatorChar == root;
    }

    /// <summary>
    /// 告诉主线程解压成功
    /// </summary>
    void SendSuccess()
    {
        MsgDispatcher.SendMessageDelay(GameEvent.UNZIP_ONE_SUCCESS, FileToUpZip);
    }

    void SendRate(float rate)
    {
        MsgDispatcher.SendMessageDelay(GameEvent.UNZIP_MUL_PROGRESS, rate);
    }

    /// <summary>
    /// 告诉主线程解压出错
    /// </summary>
    void SendFail(string error="")
    {
        MsgDispatcher.SendMessageDelay(GameEvent.UNZIP_ERROR, error);
    }

    void DestroyClass()
    {
        // Closes the archive file, any output file left open and the zip stream, then destroys
        // both the GameObject and this component.
        if (file != null)
        {
            file.Close();
            file = null;
        }
        if (streamWriter != null)
        {
            streamWriter.Close();
            streamWriter = null;
        }
        if (theEntry != null)
        {
            theEntry = null;
        }
        if (zipInputS != null)
        {
            zipInputS.Close();
            zipInputS = null;
        }
        GC.Collect();
        GC.Collect(1);
        Destroy(gameObject);
        Destroy(this);
    }
}
