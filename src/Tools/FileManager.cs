using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Tools
{
    /// <summary>
    /// File access by full path. The encrypted files (AppConfig.txt, ResRecord.record, bundled or
    /// downloaded) are stored as the Base64 of their UTF-8 text; the shipped data is written so.
    /// Writes create the missing folders; deleting or copying what is missing does nothing (the
    /// update moves its downloaded configs into place even when none were downloaded).
    /// </summary>
    public class FileManager
    {
        private static FileManager s_Instance;

        public static FileManager Instance
        {
            get { return s_Instance ?? (s_Instance = new FileManager()); }
        }

        public bool IsFileExists(string path)
        {
            return File.Exists(path);
        }

        public bool IsDirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public void CheckDirectory(string dirPath)
        {
            Directory.CreateDirectory(dirPath);
        }

        public void CheckFileSavePath(string filePath)
        {
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        public void SaveLine(string path, string line)
        {
            CheckFileSavePath(path);
            File.AppendAllText(path, line + "\r\n");
        }

        public string[] ReadAllLines(string path)
        {
            return File.ReadAllLines(path);
        }

        public void SaveAllLines(string path, string[] lines)
        {
            CheckFileSavePath(path);
            File.WriteAllLines(path, lines);
        }

        public string ReadEncryptText(string path)
        {
            return ReadEncryptText(File.ReadAllBytes(path));
        }

        public string ReadEncryptText(byte[] bytes)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.ASCII.GetString(bytes)));
        }

        public void SaveEncryptFile(string path, string content)
        {
            SaveBytes(path, Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(content))));
        }

        public byte[] ReadFileBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        public string ReadFileText(string path, bool isEncrypt)
        {
            return isEncrypt ? ReadEncryptText(path) : File.ReadAllText(path);
        }

        public void SaveBytes(string path, byte[] bytes)
        {
            CheckFileSavePath(path);
            File.WriteAllBytes(path, bytes);
        }

        public void DelFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public void DelFolder(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>Deletes every empty folder below root (root itself stays).</summary>
        public void RemoveEmptyDirectory(string root)
        {
            if (!Directory.Exists(root))
            {
                return;
            }
            foreach (string dir in Directory.GetDirectories(root))
            {
                RemoveEmptyDirectory(dir);
                if (Directory.GetFileSystemEntries(dir).Length == 0)
                {
                    Directory.Delete(dir);
                }
            }
        }

        public void CopyFile(string src, string dst)
        {
            if (!File.Exists(src))
            {
                return;
            }
            CheckFileSavePath(dst);
            File.Copy(src, dst, true);
        }

        /// <summary>
        /// Every file below dir, as dir + relative path with '/' separators; exNames (e.g. ".ab"),
        /// when not null, keeps only those extensions.
        /// </summary>
        public List<string> GetAllFiles(string dir, string[] exNames)
        {
            var files = new List<string>();
            if (!Directory.Exists(dir))
            {
                return files;
            }
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                if (exNames == null || Array.IndexOf(exNames, Path.GetExtension(file)) >= 0)
                {
                    files.Add(file.Replace('\\', '/'));
                }
            }
            files.Sort(StringComparer.Ordinal);
            return files;
        }
    }
}
