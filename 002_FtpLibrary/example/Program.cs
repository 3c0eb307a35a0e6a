/*
 * Console loop that passes each input line to FtpItem.Parse until input ends. A line that Parse
 * rejects with null is echoed with a prefix. Other lines print their type, size, minute-precision
 * timestamp and name, plus the link target for symlinks.
 */
using System;
using FtpLibrary;

namespace FtpLibraryExample
{
    // Reads FTP LIST lines on standard input and prints each parsed item.
    class Program
    {
        static void Main()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                FtpItem item = FtpItem.Parse(line);
                if (item == null)
                {
                    Console.WriteLine("not understood: " + line);
                    continue;
                }
                Console.Write("{0} {1} {2:yyyy-MM-dd HH:mm} {3}", item.Type, item.Size, item.Modified, item.Name);
                Console.WriteLine(item.IsSymlink ? " -> " + item.SymlinkPath : "");
            }
        }
    }
}
