/*
 * These tests run the TestCytaFen program's entry point in-process and check its console output
 * and the EJDAD_CS.txt file it writes in a fresh temporary folder.
 */
using System;
using Xunit;

public class ProgramTests
{
    static string Run(params string[] Args)
    {
        // Console output goes to this writer so the printed return code and message can be
        // checked.
        System.IO.StringWriter Output = new System.IO.StringWriter();
        Console.SetOut(Output);
        // The entry point takes the whole argument array as its single parameter.
        System.Reflection.Assembly.Load("TestCytaFen").EntryPoint.Invoke(null, new object[] { Args });
        return Output.ToString();
    }

    [Fact]
    public void LoadsTheSchemeFileIntoTheStore()
    {
        string RunPath = System.IO.Directory.CreateTempSubdirectory().FullName;
        System.IO.File.WriteAllLines(System.IO.Path.Combine(RunPath, "AMEX_261210.txt"), new string[] { "R1", "R2" });
        string Output = Run("AMEX", "261210", RunPath);
        Assert.Contains("The Return Code is <0>", Output);
        Assert.Contains("2 AMEX records loaded for 261210", Output);
        // Source lines R1 and R2 become AMEX;261210;R1 and AMEX;261210;R2.
        Assert.Equal(new string[] { "AMEX;261210;R1", "AMEX;261210;R2" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(RunPath, "EJDAD_CS.txt")));
    }

    [Fact]
    public void ReportsWrongArgumentsAndMissingFile()
    {
        // A lone argument is expected to give code -1000.
        Assert.Contains("The Return Code is <-1000>", Run("AMEX"));
        string RunPath = System.IO.Directory.CreateTempSubdirectory().FullName;
        Assert.Contains("The Return Code is <-1>", Run("VISA", "261210", RunPath));
        // A missing scheme file must not create the store file.
        Assert.False(System.IO.File.Exists(System.IO.Path.Combine(RunPath, "EJDAD_CS.txt")));
    }
}
