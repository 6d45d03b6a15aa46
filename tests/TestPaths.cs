using System;
using System.IO;
using System.Runtime.CompilerServices;

// Where the tests find the repository and the programs' output folder (build/, or ISIM_OUT when set).
static class TestPaths
{
    public static readonly string Root = Path.GetDirectoryName(Path.GetDirectoryName(SourceFile()));
    public static readonly string Build = Environment.GetEnvironmentVariable("ISIM_OUT") ?? Path.Combine(Root, "build");

    static string SourceFile([CallerFilePath] string path = "")
    {
        return path;
    }
}
