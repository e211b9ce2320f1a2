using System;
using System.IO;

namespace NationalInstruments.Utilities.TouchHelpFiles
{
    /// <summary>
    /// This tool touches/updates all MStudio docs to give the appearance that all help files in a given location
    /// were all recompiled.
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// touch all MStudio docs
        /// </summary>
        private static void Main(string[] args)
        {
            // Ensure at least one argument is supplied
            if (args.Length == 0)
            {
                // Missing folder argument prints an error and exits without touching anything.
                Console.WriteLine("Error: No arguments supplied");
                return;
            }

            // Only the first argument is used as the folder. Any further arguments are ignored.
            string helpDocPath = args[0];

            // Remove leading and trailing quotes
            helpDocPath = helpDocPath.Trim('"');

            // Files to touch
            // MStudio 4 (.NET)
            // NI.MeasurementStudio.2008_Filters.HxA
            // NI.MeasurementStudio.2008.HXC       XML Index
            // NI.MeasurementStudio.2008_A.HxK     Alphabetical keyword index
            // NI.MeasurementStudio.2008.HxT       Table of Contents
            // NI.MeasurementStudio.2008_K.HxK     Full text keyword index

            var filesToTouch = new string[]
            {
                "NI.MeasurementStudio.2008_Filters.HxA",
                "NI.MeasurementStudio.2008.HXC",
                "NI.MeasurementStudio.2008_A.HxK",
                "NI.MeasurementStudio.2008.HxT",
                "NI.MeasurementStudio.2008_K.HxK",
            };

            foreach (var fileName in filesToTouch)
            {
                // Each file has its own try block, so one missing or locked file is reported and
                // the remaining files are still touched.
                try
                {
                    var fullFileName = Path.Combine(helpDocPath, fileName);

                    Console.Write("Touching file \"{0}\"... ", fullFileName);
                    var fileTime = File.GetLastWriteTime(fullFileName);
                    // Adds ten minutes to the file's own current time rather than setting it to
                    // now, so each file moves forward relative to itself. Running the tool twice
                    // moves it forward twenty minutes.
                    File.SetLastWriteTime(fullFileName, fileTime.AddMinutes(10));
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
