/*
 * Appends timestamped error lines to error.log in the application's base directory through one
 * shared instance. The private constructor keeps Instance the only one, and its lock serializes
 * writes from several threads.
 */
using System;
using System.IO;

namespace SOLTEZA
{
    //日志类:把错误写入程序目录下的 error.log
    public class LogHelper
    {
        //共用的唯一实例
        public static readonly LogHelper Instance = new LogHelper();
        private readonly object _lock = new object();

        private LogHelper()
        {
        }
        //记录错误信息
        public void Error(string message)
        {
            Append(message);
        }
        //记录错误信息和异常
        public void Error(string message, Exception e)
        {
            Append(message + " " + e.GetType().FullName + ": " + e.Message);
        }
        //追加一行到日志文件,写不进时不抛出异常
        private void Append(string text)
        {
            // Any failure, such as a bad path or a locked file, is swallowed so logging does not
            // throw into the caller.
            try
            {
                string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");
                lock (_lock)
                {
                    File.AppendAllText(fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
