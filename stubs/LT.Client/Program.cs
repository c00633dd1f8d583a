// Stand-in for the live-ticker client (LT.Client.exe) that the updater restarts, and, built as
// LT.Client.VersionBridge.exe, for the version bridge that a bridge update package carries. Both are
// other programs. It only appends one line, its name and its arguments, to started.txt beside it, so
// a run shows that it was started.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

internal static class Program
{
    private static void Main(string[] args)
    {
        string name = Assembly.GetExecutingAssembly().GetName().Name;
        File.AppendAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "started.txt"), new[] { name + " " + string.Join(" ", args) });
    }
}
