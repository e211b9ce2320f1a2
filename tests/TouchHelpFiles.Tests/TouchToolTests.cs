/*
 * Runs each touch tool as a separate dotnet process against a temporary folder of empty files
 * stamped at a fixed start time, then checks the printed lines and how far each file's last-write
 * time moved. MakeFolder builds the folder, Run launches the tool and requires a zero exit code,
 * and AssertMoved compares every timestamp with Start plus a number of minutes. Timestamps carry
 * over between runs in one test, so the expected minutes grow by 10 per run that touches a file
 * and depend on the order of the runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class TouchToolTests
{
    const string CabTool = "TouchHelpFiles", HxTool = "TouchHxHelpFiles", Vs2010Tool = "TouchVS2010HelpFiles";

    static readonly string[] CabFiles = { "Boilerplate.cab", "Deployment.cab", "DevelopingMStudio.cab", "Main.cab", "MStudioError.cab", "NINETMain.cab" };

    static readonly string[] HxFiles = { "NI.MeasurementStudio.2008_Filters.HxA", "NI.MeasurementStudio.2008.HXC",
        "NI.MeasurementStudio.2008_A.HxK", "NI.MeasurementStudio.2008.HxT", "NI.MeasurementStudio.2008_K.HxK" };

    static readonly DateTime Start = new DateTime(2020, 1, 1, 9, 0, 0);

    /// <summary>
    /// Only the CAB tool gets the cab names; the Hx tool and the VS2010 tool both get the Hx names.
    /// </summary>
    static string[] FilesOf(string tool) => tool == CabTool ? CabFiles : HxFiles;

    static string MakeFolder(string[] files)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        foreach (string file in files)
        {
            string path = Path.Combine(folder, file);
            File.WriteAllText(path, "");
            File.SetLastWriteTime(path, Start);
        }
        return folder;
    }

    static string[] Run(string tool, string workingDirectory, params string[] args)
    {
        // Standard output is captured so its lines can be compared.
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, WorkingDirectory = workingDirectory };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, tool + ".dll"));
        foreach (string arg in args) start.ArgumentList.Add(arg);
        using var process = Process.Start(start);
        // Output is read to the end before waiting, so a full pipe cannot stall the child before
        // it exits.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        // Dropping empty entries turns a trailing newline into nothing, and a silent run into an
        // empty array.
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    static void AssertMoved(string folder, string[] files, int minutes) =>
        Assert.All(files, file => Assert.Equal(Start.AddMinutes(minutes), File.GetLastWriteTime(Path.Combine(folder, file))));

    /// <summary>
    /// Expected start of each output line; the result word follows after the trailing space on the
    /// same line.
    /// </summary>
    static string Touching(string folder, string file) => $"Touching file \"{Path.Combine(folder, file)}\"... ";

    [Theory]
    [InlineData(CabTool)]
    [InlineData(HxTool)]
    public void NationalInstrumentsToolReportsEachFileAndMovesItTenMinutesPerRun(string tool)
    {
        string[] files = FilesOf(tool);
        string folder = MakeFolder(files);

        // Lines must match one per file, in the order of the files array.
        Assert.Equal(files.Select(file => Touching(folder, file) + "Successful"), Run(tool, folder, folder));
        AssertMoved(folder, files, 10);
        Run(tool, folder, folder);
        AssertMoved(folder, files, 20);
    }

    [Fact]
    public void Vs2010ToolMovesTheHxFilesTenMinutesSilently()
    {
        string folder = MakeFolder(HxFiles);

        Assert.Empty(Run(Vs2010Tool, folder, folder));
        AssertMoved(folder, HxFiles, 10);
    }

    [Theory]
    [InlineData(CabTool, "13.0.40.178")]
    [InlineData(HxTool, "13.0.35.193")]
    public void NationalInstrumentsAssembliesCarryTheMStudioVersion(string tool, string version)
    {
        Assert.Equal(new Version(version), AssemblyName.GetAssemblyName(Path.Combine(AppContext.BaseDirectory, tool + ".dll")).Version);
    }

    [Theory]
    [InlineData(CabTool)]
    [InlineData(HxTool)]
    [InlineData(Vs2010Tool)]
    public void ErrorPaths(string tool)
    {
        bool reports = tool != Vs2010Tool;
        string[] files = FilesOf(tool);

        // No argument: an error line (or nothing), and the working folder stays untouched.
        string folder = MakeFolder(files);
        Assert.Equal(reports ? new[] { "Error: No arguments supplied" } : new string[0], Run(tool, folder));
        AssertMoved(folder, files, 0);

        // One file missing: it is reported (or skipped) and the rest are still touched.
        File.Delete(Path.Combine(folder, files[2]));
        string[] output = Run(tool, folder, folder);
        // Only the remaining files are checked from here on, since files[2] no longer exists.
        string[] present = files.Where((file, i) => i != 2).ToArray();
        AssertMoved(folder, present, 10);
        if (reports)
        {
            Assert.Equal(files.Length, output.Length);
            Assert.StartsWith(Touching(folder, files[2]) + "Error: ", output[2]);
            Assert.Equal(Touching(folder, files[3]) + "Successful", output[3]);
        }
        else Assert.Empty(output);

        // Quotes: the National Instruments tools trim both; the VS2010 tool trims only a trailing one.
        Run(tool, folder, folder + "\"");
        AssertMoved(folder, present, 20);
        Run(tool, folder, "\"" + folder + "\"");
        // With the leading quote kept by the VS2010 tool the files stay at 20 minutes, while the
        // other tools move them from 20 to 30.
        AssertMoved(folder, present, reports ? 30 : 20);
    }
}
