using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FileSplitTools.Tests
{
  public class ManualSplitTests
  {
    /// <summary>
    /// The Manual button's job without its dialogs: the window's form, the files picked from one
    /// folder handed to Decompile as Split_Click does, and Log.json written by the closing handler.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ManualSplitThenRecompileRebuildsThePickedFiles(bool zip)
    {
      string work = CommandLineTests.NewFolder();
      string root = Path.Combine(work, "photos");
      Directory.CreateDirectory(Path.Combine(root, "a"));
      File.WriteAllText(Path.Combine(root, "a", "y.txt"), "second");
      File.WriteAllText(Path.Combine(root, "a", "z.txt"), "third");
      string output = Path.Combine(work, "out");
      string rebuilt = Path.Combine(work, "new");
      Directory.CreateDirectory(rebuilt);

      using (var form = new Main(new string[0]))
      {
        form.SelectedRootDirectory = root;
        form.DecompileDestinationDirectory = output;
        const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        ((CheckBox)typeof(Main).GetField("AutoZipCheckbox", hidden).GetValue(form)).Checked = zip;
        typeof(Main).GetMethod("Decompile", hidden).Invoke(form, new object[] { Directory.GetFiles(Path.Combine(root, "a")) });
        form.DecompileButtonEnabled = false;
        typeof(Main).GetMethod("Main_FormClosing", hidden).Invoke(form, new object[] { form, new FormClosingEventArgs(CloseReason.UserClosing, false) });
      }

      Assert.Equal(0, CommandLineTests.Run("recompile", rebuilt, output, zip.ToString()));
      CommandLineTests.AssertRebuilt(root, rebuilt);
      Directory.Delete(work, true);
    }

    /// <summary>Closing the window with no split in the session leaves an earlier Log.json as it was.</summary>
    [Fact]
    public void ClosingWithoutASplitKeepsAnEarlierLog()
    {
      string work = CommandLineTests.NewFolder();
      File.WriteAllText(Path.Combine(work, "Log.json"), "{ \"decomp-1\": \"photos\" }");
      using (var form = new Main(new string[0]))
      {
        form.DecompileDestinationDirectory = work;
        typeof(Main).GetMethod("Main_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, new FormClosingEventArgs(CloseReason.UserClosing, false) });
      }
      Assert.Equal("{ \"decomp-1\": \"photos\" }", File.ReadAllText(Path.Combine(work, "Log.json")));
      Directory.Delete(work, true);
    }
  }
}
