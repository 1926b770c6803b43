/*
 * Runs a demo on the one folder given on the command line. It writes, appends, reads and trims a
 * text file there, then copies the folder to a sibling, searches the copy and deletes it. Last it
 * fills a DataBag and prints its fields. Each IOHelper result is printed as it is returned.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SOLTEZA
{
    //示例:在给定的文件夹上使用 IOHelper 和 DataBag
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("用法: SOLTEZA.Example <文件夹>");
                return 1;
            }
            // Trimming the trailing separator keeps the copy a sibling: an argument of data/
            // becomes data, so the copy is data-copy and not a folder inside data.
            string dir = Path.GetFullPath(args[0]).TrimEnd(Path.DirectorySeparatorChar);
            string file = Path.Combine(dir, "example.txt");
            string copy = dir + "-copy";
            Console.WriteLine("Write: " + IOHelper.Write(file, "line 1" + Environment.NewLine));
            Console.WriteLine("WriteLine: " + IOHelper.WriteLine(file, "line 2"));
            List<string> lines = IOHelper.ReadAllLine(file);
            Console.WriteLine("ReadAllLine: " + (lines == null ? "null" : string.Join(" | ", lines)));
            Console.WriteLine("DeleteLine: " + IOHelper.DeleteLine(lines, file, new List<int> { 0 }));
            Console.WriteLine("CopyDir: " + IOHelper.CopyDir(dir, copy));
            Console.WriteLine("FindFile: " + IOHelper.FindFile(copy, "example.txt"));
            Console.WriteLine("DeleteDir: " + IOHelper.DeleteDir(copy, true));

            DataBag bag = new DataBag();
            bag.FromIP = "127.0.0.1";
            bag.FromPort = 5000;
            bag.TargetIP = "127.0.0.1";
            bag.TargetPort = 80;
            bag.Valid = true;
            bag.Buffer = new byte[] { 0x47, 0x45, 0x54 };
            bag.GTime = DateTime.Now;
            Console.WriteLine("DataBag: {0}:{1} -> {2}:{3}, valid {4}, {5} bytes, {6:yyyy-MM-dd HH:mm:ss}",
                bag.FromIP, bag.FromPort, bag.TargetIP, bag.TargetPort, bag.Valid, bag.Buffer.Length, bag.GTime);
            return 0;
        }
    }
}
