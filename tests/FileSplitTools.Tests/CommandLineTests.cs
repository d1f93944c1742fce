using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace FileSplitTools.Tests
{
  public class CommandLineTests
  {
    /// <summary>
    /// Starts the built program with mono, as a user does from a terminal, and returns its exit
    /// code. The tests run under xvfb-run, so the form it creates has a display.
    /// </summary>
    public static int Run(params string[] args)
    {
      string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileSplitTools.exe");
      var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
      {
        UseShellExecute = false,
        RedirectStandardOutput = true,
      };
      using (var process = Process.Start(info))
      {
        process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return process.ExitCode;
      }
    }

    public static string NewFolder()
    {
      string path = Path.Combine(Path.GetTempPath(), "tmp-fst-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(path);
      return path;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void DecompileThenRecompileRebuildsTheTree(bool zip)
    {
      string work = NewFolder();
      string root = NewFolder(); // right in the temp folder, and named as it starts: "/tmp/tmp-..."
      File.WriteAllText(Path.Combine(root, "x.txt"), "first");
      Directory.CreateDirectory(Path.Combine(root, "a"));
      File.WriteAllText(Path.Combine(root, "a", "y.txt"), "second");
      var big = new byte[3000000];
      new Random(1).NextBytes(big);
      File.WriteAllBytes(Path.Combine(root, "a", "big.bin"), big);
      File.WriteAllBytes(Path.Combine(root, "one.bin"), big.Take(1500000).ToArray()); // over the limit by less than 1 MiB
      File.WriteAllBytes(Path.Combine(root, "a", "p.bin"), big.Take(600000).ToArray()); // p and q together are over it too
      File.WriteAllBytes(Path.Combine(root, "a", "q.bin"), big.Skip(600000).Take(600000).ToArray());
      string output = Path.Combine(work, "out");
      string rebuilt = Path.Combine(work, "new");
      Directory.CreateDirectory(rebuilt);

      Assert.Equal(0, Run("decompile", root, output, "1", zip.ToString()));
      Assert.True(File.Exists(Path.Combine(output, "Log.json")));
      long[] Sizes(string folder) // the file sizes in a folder, or in folder.zip in zip mode
      {
        if (zip) { using (var archive = ZipFile.OpenRead(folder + ".zip")) { return archive.Entries.Select(e => e.Length).ToArray(); } }
        return Directory.GetFiles(folder).Select(f => new FileInfo(f).Length).ToArray();
      }
      foreach (string group in Directory.GetFileSystemEntries(output, "decomp-*"))
      {
        long size = Sizes(Path.Combine(output, Path.GetFileNameWithoutExtension(group))).Sum();
        Assert.True(size <= 1048576, group + " holds " + size + " bytes");
      }
      long[] sizes = Sizes(Path.Combine(output, "AutoDecomp-TooBig", "2")); // one.bin, in the root, takes 1
      Assert.Equal(3, sizes.Length); // 3,000,000 bytes in chunks of at most 1 MiB
      Assert.All(sizes, size => Assert.True(size <= 1048576));
      Assert.Equal(0, Run("recompile", rebuilt, output, zip.ToString()));

      AssertRebuilt(root, rebuilt);
      Directory.Delete(work, true);
      Directory.Delete(root, true);
    }

    /// <summary>Every file under root stands, byte for byte, at the same place under rebuilt.</summary>
    internal static void AssertRebuilt(string root, string rebuilt)
    {
      foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
      {
        string copy = rebuilt + file.Substring(root.Length);
        Assert.True(File.Exists(copy), copy + " was not rebuilt");
        Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
      }
    }

    [Theory]
    [InlineData(8, "decompile", "{root}", "{out}", "1", "maybe")]
    [InlineData(8, "recompile", "{root}", "{out}", "maybe")]
    [InlineData(1, "decompile", "{missing}", "{out}", "1", "false")]
    [InlineData(1, "recompile", "{missing}", "{out}", "false")]
    [InlineData(5, "decompile", "{root}", "{out}", "big", "false")]
    [InlineData(5, "decompile", "{root}", "{out}", "0", "false")]
    [InlineData(2, "recompile", "{root}", "{missing}", "false")]
    public void ErrorPathsExitWithTheirCode(int expected, params string[] args)
    {
      string work = NewFolder();
      string[] resolved = args.Select(a => a.Replace("{root}", work).Replace("{out}", Path.Combine(work, "out")).Replace("{missing}", Path.Combine(work, "missing"))).ToArray();
      Assert.Equal(expected, Run(resolved));
      Directory.Delete(work, true);
    }
  }
}
