using System;
using System.IO;

namespace TouchVS2010HelpFiles
{
    class Program
    {
        /// <summary>
        /// Takes the help folder as the only argument and pushes each listed file's last-write time
        /// ten minutes later; extra arguments are ignored.
        /// </summary>
        static void Main(string[] args)
        {
            if (args == null || args.Length == 0) return; // Not enough arguments then just return
            string PathToTouchHelpFiles = args[0];          // Path to the helpfiles
            string PathToTouchHelpFilesTrimmed;             // Path to the folder, trimmed any trailing quotes
            string[] myHelpFiles;
            string CompleteHelpFilePath;
            DateTime hxFileDate;

            // Trim the first argument in case the caller has passed a trailing quote
            PathToTouchHelpFilesTrimmed = PathToTouchHelpFiles.TrimEnd(new char[] { '"' });
            // Create a list of strings for the filenames of the helpfiles
            myHelpFiles = new String[] {
                "NI.MeasurementStudio.2008_Filters.HxA", 
                "NI.MeasurementStudio.2008.HXC",
                "NI.MeasurementStudio.2008_A.HxK",
                "NI.MeasurementStudio.2008.HxT",
                "NI.MeasurementStudio.2008_K.HxK",
            };
            // Loop through all the filenames
            foreach (string CurrentHelpFile in myHelpFiles)
            {
                // A missing file makes SetLastWriteTime throw, since GetLastWriteTime does not
                // throw for it, so missing files land in the catch.
                try
                {
                    // Create the fullpath and filename
                    CompleteHelpFilePath = Path.Combine(PathToTouchHelpFilesTrimmed, CurrentHelpFile);

                    // Get the last write time
                    hxFileDate = File.GetLastWriteTime(CompleteHelpFilePath);

                    // Add 10 minutes
                    File.SetLastWriteTime(CompleteHelpFilePath, hxFileDate.AddMinutes(10));
                }
                catch
                {
                    continue; // if anything fails then just continue
                }
            }
        }
    }
}
