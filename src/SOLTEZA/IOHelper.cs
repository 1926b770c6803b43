/*
 * Static wrappers over System.IO for checking, creating, reading, writing, copying, deleting and
 * searching files and folders. Most methods catch every exception, log it through
 * LogHelper.Instance.Error and report failure as false or null instead of throwing. Text is read
 * and written with Encoding.Default. Some methods build on others: CreateFile calls CreateDir for
 * the parent folder, DeleteLine calls CreateFile, and the string overloads of CopyDir, DeleteDir
 * and FindFile hand subfolders to their DirectoryInfo overloads, which recurse depth-first. The
 * DeleteDir(DirectoryInfo) and FindFile overloads have no catch, so their exceptions reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace SOLTEZA
{
    //文件操作类
    public class IOHelper
    {
        //文件是否存在
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Exists(string fileName)
        {
            try
            {
                // File.Exists returns false rather than throwing for a null or empty path or a
                // directory path, so false covers all of these as well as a missing file.
                if (!System.IO.File.Exists(fileName))
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //文件夹是否存在
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ExistsDir(string dirName)
        {
            try
            {
                if (!System.IO.Directory.Exists(dirName))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("文件操作错误" + ex.Message);
                return false;
            }
            return true;
        }
        //创建文件夹
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreateDir(string dirName)
        {
            try
            {
                // An existing folder returns false, so false means either "already there" or
                // "creation failed"; CreateFile ignores this result.
                if (System.IO.Directory.Exists(dirName))
                {
                    return false;
                }
                System.IO.Directory.CreateDirectory(dirName);
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("文件操作错误:", ex);
                return false;
            }
            return true;
        }
        //创建文件
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreateFile(string fileName)
        {
            try
            {
                // Splits on the last backslash only, e.g. "C:\\logs\\a.txt" gives index 7 and
                // creates "C:\\logs" first. A name with no backslash (-1) or one starting with it
                // (0) skips folder creation, and forward slashes are never split on.
                int index = fileName.LastIndexOf("\\", System.StringComparison.Ordinal);
                if (index > 0)
                {
                    IOHelper.CreateDir(fileName.Substring(0, index));
                }
                // File.Create truncates an existing file to zero length. The stream is closed at
                // once so the file is not left open.
                FileStream fileStream = System.IO.File.Create(fileName);
                fileStream.Close();
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //从文件中全部读取文件
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Read(string fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    // Null is returned both for a missing file and, through the catch below, for a
                    // read error. An existing empty file gives "".
                    return null;
                }
                StreamReader streamReader = new StreamReader(fileName, Encoding.Default);
                try
                {
                    return streamReader.ReadToEnd();
                }
                finally
                {
                    // The finally disposes the reader even when ReadToEnd throws; the outer catch
                    // then logs and falls through to return null.
                    if (streamReader != null)
                    {
                        streamReader.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
            }
            return null;
        }
        //读取文件的第一行
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ReadLine(string fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return null;
                }
                StreamReader streamReader = new StreamReader(fileName, Encoding.Default);
                try
                {
                    // Only the first line is read. ReadLine returns null for an empty file, so
                    // callers get the same result as for a missing file.
                    return streamReader.ReadLine();
                }
                finally
                {
                    if (streamReader != null)
                    {
                        streamReader.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
            }
            return null;
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> ReadAllLine(string fileName)
        {
            List<string> result;
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    result = null;
                    return result;
                }
                StreamReader streamReader = new StreamReader(fileName, Encoding.Default);
                try
                {
                    List<string> list = new List<string>();
                    // An empty file yields an empty list, not null. A trailing line break adds no
                    // extra item, e.g. "a\r\nb\r\n" gives ["a","b"].
                    while (!streamReader.EndOfStream)
                    {
                        string item = streamReader.ReadLine();
                        list.Add(item);
                    }
                    result = list;
                    return result;
                }
                finally
                {
                    if (streamReader != null)
                    {
                        streamReader.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
            }
            result = null;
            return result;
        }
        //删除文件内容
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DeleteLine(IList<string> Content, string fileName, IList<int> lineNumber)
        {
            try
            {
                // Creating the file first also creates its parent folder through CreateFile, which
                // the StreamWriter alone would not do.
                if (!System.IO.File.Exists(fileName))
                {
                    IOHelper.CreateFile(fileName);
                }
                // The file is overwritten from Content, not read from disk. Each zero-based index
                // listed in lineNumber is skipped, e.g. Content ["a","b","c"] with lineNumber [1]
                // writes "a" and "c". Indexes outside Content are ignored.
                StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.Default);
                for (int i = 0; i < Content.Count; i++)
                {
                    if (!lineNumber.Contains(i))
                    {
                        streamWriter.WriteLine(Content[i]);
                    }
                }
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //开始将数据写入到文件中
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Write(string fileName, string content)
        {
            try
            {
                // Overwrites, or creates the file if missing. Unlike DeleteLine, it does not
                // create a missing parent folder, so that case fails and returns false.
                StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.Default);
                streamWriter.Write(content);
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //追加一行到文件中
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WriteLine(string fileName, string content)
        {
            try
            {
                // Appends, creating the file if missing. WriteLine adds a line break after
                // content, so consecutive calls produce one line each.
                StreamWriter streamWriter = new StreamWriter(fileName, true, Encoding.Default);
                streamWriter.WriteLine(content);
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //复制文件夹
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CopyDir(DirectoryInfo fromDir, string toDir)
        {
            try
            {
                // Files are copied with overwrite on, so existing files in toDir are replaced. The
                // recursive calls' results are not checked: a subfolder that fails logs and
                // returns false on its own, the remaining folders still copy, and this call still
                // returns true.
                if (!System.IO.Directory.Exists(fromDir.FullName))
                {
                    return false;
                }
                if (!System.IO.Directory.Exists(toDir))
                {
                    System.IO.Directory.CreateDirectory(toDir);
                }
                DirectoryInfo[] directories = fromDir.GetDirectories();
                FileInfo[] files = fromDir.GetFiles();
                foreach (FileInfo fileInfo in files)
                {
                    System.IO.File.Copy(fileInfo.FullName, Path.Combine(toDir, fileInfo.Name), true);
                }
                foreach (DirectoryInfo fromDir2 in directories)
                {
                    // The subfolder keeps its name under the target, e.g. toDir "D:\\bak" and
                    // subfolder "img" give "D:\\bak\\img".
                    string toDir2 = System.IO.Path.Combine(toDir, fromDir2.Name);
                    IOHelper.CopyDir(fromDir2, toDir2);
                }
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //复制文件夹
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CopyDir(string fromDir, string toDir)
        {
            try
            {
                if (!System.IO.Directory.Exists(fromDir))
                {
                    return false;
                }
                if (!System.IO.Directory.Exists(toDir))
                {
                    System.IO.Directory.CreateDirectory(toDir);
                }
                // Repeats the DirectoryInfo overload's steps for the top folder, then hands each
                // subfolder to that overload.
                DirectoryInfo directoryInfo = new DirectoryInfo(fromDir);
                DirectoryInfo[] directories = directoryInfo.GetDirectories();
                FileInfo[] files = directoryInfo.GetFiles();
                foreach (FileInfo fileInfo in files)
                {
                    System.IO.File.Copy(fileInfo.FullName, Path.Combine(toDir, fileInfo.Name), true);
                }
                foreach (DirectoryInfo fromDir2 in directories)
                {
                    string toDir2 = System.IO.Path.Combine(toDir, fromDir2.Name);
                    IOHelper.CopyDir(fromDir2, toDir2);
                }
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //删除文件
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DeleteFile(string fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    // A missing file returns false, the same as a failed delete.
                    return false;
                }
                System.IO.File.Delete(fileName);
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //删除文件夹
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeleteDir(DirectoryInfo dir)
        {
            // Depth-first: files are deleted, then subfolders, then the folder itself, which must
            // be empty by then because Delete() is called without the recursive flag. Attributes
            // are reset to Normal first because read-only files cannot be deleted. A missing
            // folder is a silent no-op.
            if (dir.Exists)
            {
                DirectoryInfo[] directories = dir.GetDirectories();
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo fileInfo in files)
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                    fileInfo.Delete();
                }
                foreach (DirectoryInfo dir2 in directories)
                {
                    IOHelper.DeleteDir(dir2);
                }
                dir.Attributes = FileAttributes.Normal;
                dir.Delete();
            }
        }
        //删除文件夹
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DeleteDir(string dir, bool onlyDir)
        {
            try
            {
                // A missing folder still returns true. Exceptions from the recursive delete are
                // caught here, logged, and turned into false.
                if (System.IO.Directory.Exists(dir))
                {
                    DirectoryInfo dir2 = new DirectoryInfo(dir);
                    IOHelper.DeleteDir(dir2);
                }
            }
            catch (Exception e)
            {
                LogHelper.Instance.Error("文件操作错误", e);
                return false;
            }
            return true;
        }
        //查找文件
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool FindFile(string dir, string fileName)
        {
            // A missing folder returns false. Access errors during the search are not caught and
            // reach the caller.
            if (System.IO.Directory.Exists(dir))
            {
                DirectoryInfo dir2 = new DirectoryInfo(dir);
                return IOHelper.FindFile(dir2, fileName);
            }
            return false;
        }
        //查找文件
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool FindFile(DirectoryInfo dir, string fileName)
        {
            // Files in the current folder are checked before any subfolder, and the search stops
            // at the first match. The == comparison is exact and case-sensitive, so "A.txt" does
            // not match "a.txt".
            DirectoryInfo[] directories = dir.GetDirectories();
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo fileInfo in files)
            {
                if (fileInfo.Name == fileName)
                {
                    return true;
                }
            }
            foreach (DirectoryInfo dir2 in directories)
            {
                if (IOHelper.FindFile(dir2, fileName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
