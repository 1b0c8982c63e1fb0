/*
 * Mirrors relative paths read from standard input, one per line, from the working directory into a
 * new GUID-named subfolder, stopping at an empty line or end of input.
 */
using System;
using System.IO;

namespace treecopier
{
    class Program
    {
        static void Main(string[] args)
        {
            string sourcePath = Directory.GetCurrentDirectory();
            string destPath = sourcePath+"\\"+Guid.NewGuid().ToString();
            string s = Console.ReadLine();
            while(s!=""&&s!=null) {
                // Lines without a '/' are skipped, so top-level entries are never copied.
                if (s.Split(new char[] { '/' }).Length < 2) {
                    s = Console.ReadLine();
                    continue;
                }
                string cleanS = s.Replace('/','\\');
                // For "a/b/c.txt" this gives "a\b", and the copy target becomes
                // "<cwd>\<guid>\a\b\c.txt".
                string directory = cleanS.Substring(0, cleanS.LastIndexOf('\\'));
                cleanS = sourcePath +"\\"+ cleanS;
                directory = destPath + "\\" + directory;
                string newFile = directory + "\\" +cleanS.Substring(cleanS.LastIndexOf('\\') + 1);  
                // The parent folder is created even when the source path does not exist.
                Directory.CreateDirectory(directory);
                // A source directory is recreated empty, while a file is copied and overwrites any
                // existing target.
                if (Directory.Exists(cleanS))
                    Directory.CreateDirectory(newFile);
                else if (File.Exists(cleanS))
                    File.Copy(cleanS, newFile, true);
                s = Console.ReadLine();
            }
        }
    }
}
