/*
 * Takes a folder path as its first argument and, for six fixed cabinet file names in that folder,
 * moves each file's last-write time ten minutes later, printing success or the error for each
 * file.
 */
using System;
using System.IO;

namespace NationalInstruments.Utilities.TouchHelpFiles
{
    class Program
    {
        static void Main(string[] args)
        {
            // Main returns void, so even this error exits with code zero.
            if (args.Length == 0)
            {
                Console.WriteLine("Error: No arguments supplied");
                return;
            }

            string root = args[0];

            // Get rid of any quotes
            root = root.Trim('\"');

            // The files which must be explicitly touched
            string[] files = new string[] { "Boilerplate.cab",
                                            "Deployment.cab",
                                            "DevelopingMStudio.cab",
                                            "Main.cab",
                                            "MStudioError.cab",
                                            "NINETMain.cab" };

            foreach (string file in files)
            {
                // A failure on one file prints its message and the loop goes on to the next.
                try
                {
                    String fullPath = System.IO.Path.Combine(root, file);
                    Console.Write("Touching file \"{0}\"... ", fullPath);

                    DateTime time = System.IO.File.GetLastWriteTime(fullPath);
                    // The shift starts from the file's own stamp, not the clock: 9:00 becomes
                    // 9:10, and a second run gives 9:20.
                    System.IO.File.SetLastWriteTime(fullPath, time.AddMinutes(10));

                    Console.WriteLine("Successful");
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error: {0}", e.Message);
                }
            }
        }
    }
}
