using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Newtonsoft.Json;
using System.IO.Compression;

namespace FileSplitTools
{
  public class Main : Form
  {
    public int LastUsedStorageNumber = 0;
    public Dictionary<string, string> RecompileInstructionLog = new Dictionary<string, string>();
    public string DecompileDestinationDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads/FileSplitDecompiled");
    public string SelectedRootDirectory = "";
    public bool DecompileButtonEnabled = true;
    public bool AutoZip = false;
    private System.Windows.Forms.Button Split;
    private System.Windows.Forms.Button SetDestination;
    private System.Windows.Forms.TextBox SelectRootDisplay;
    private System.Windows.Forms.Label SelectRootDisplayLabel;
    private System.Windows.Forms.Button Help;
    private System.Windows.Forms.Button AutoSplit;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.TextBox AutoSplitFileSizeLimit;
    private System.Windows.Forms.TextBox SetDestinationDisplay;
    private System.Windows.Forms.Label SetDestinationDisplayLabel;
    private System.Windows.Forms.Button SetRoot;
    private System.Windows.Forms.Button RecompileDirectory;
    private System.Windows.Forms.CheckBox AutoZipCheckbox;

    public Main(string[] StartupArgs)
    {
      InitializeComponent();

      if (StartupArgs.Length > 0) // Check for CL arguments (used for running this in the command line)
      {
        ShowInTaskbar = false; // This will not be shown a window since it's being run from terminal

        if (StartupArgs[0] == "recompile")
        {
          try // Trying to parse zip state bool
          {
            // The zip flag has to be parsed before Recompile runs, because it decides whether
            // loose folders or .zip files are scanned. A missing or unparsable flag exits with
            // code 8.
            AutoZip = bool.Parse(StartupArgs[3]);
          }
          catch(Exception e)
          {
            Console.WriteLine("Exception Thrown: " + e);
            Environment.Exit(8);
          }
          Recompile(false, StartupArgs[1], StartupArgs[2]);
        }
        if (StartupArgs[0] == "decompile")
        {
          SelectedRootDirectory = StartupArgs[1];
          DecompileDestinationDirectory = StartupArgs[2];
          AutoSplitFileSizeLimit.Text = StartupArgs[3]; // SplitIntoByteChunks takes its chunk size from this box
          try // Trying to parse zip state bool
          {
            AutoZip = bool.Parse(StartupArgs[4]);
          }
          catch (Exception e)
          {
            Console.WriteLine("Exception Thrown: " + e);
            Environment.Exit(8);
          }
          AutoDecompile(false, StartupArgs[3]);
          // Specifically wrote the below code so that the json file will gen AFTER everything completes
          // If I put the json writing code in the FormClosing event then there would be bugs with any auto zipping happening due to file locking. Including rollback
          try
          {
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(this.RecompileInstructionLog, Newtonsoft.Json.Formatting.Indented);
            File.WriteAllText(DecompileDestinationDirectory + "/Log.json", json);
          }
          catch (Exception ex)
          {
            Console.WriteLine("Exception Thrown: " + ex);
            // Exit code 7 means the groups may exist on disk but Log.json does not, so the tree
            // cannot be rebuilt from this output.
            Environment.Exit(7); // This is important because where this program was called NEEDS to know if this program has the full json to force the program to restore backups. Otherwise its SOL and it needs manual user intervention.
          }
          Environment.Exit(0);
        }
      }
    }

    private void Recompile(bool DebugMessages, string rootDirectory, string decompiledDirectory) // DebugMessages is for when you are running the gui verison (ShowInTaskBar property)
    {
      DateTime startTime = DateTime.Now;
      if (!Directory.Exists(rootDirectory)) // Check if arg passed is good
      {
        if (DebugMessages) { MessageBox.Show("RootDirectory specified is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
        else { Environment.Exit(1); }
      }
      if (!Directory.Exists(decompiledDirectory))
      {
        if (DebugMessages) { MessageBox.Show("DecompiledDirectory specified is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
        else { Environment.Exit(2); }
      }
      string tooBigDirectory = Path.Combine(decompiledDirectory, "AutoDecomp-TooBig"); // Files that exceed the limit get stored into segmented chunks and then stored here.
      string logFilePath = Path.Combine(decompiledDirectory, "Log.json");
      if (!Directory.Exists(tooBigDirectory))
      {
        // A Manual split makes no AutoDecomp-TooBig, so there are no chunks to rebuild.
      }
      else if (!AutoZip)
      {
        // Each chunk folder "N" has its metadata in a sibling "N.json" that sits beside the
        // folder, not inside it. That is why the json is looked up in tooBigDirectory by the
        // folder's name.
        foreach (string _bytechunkdir in Directory.GetDirectories(tooBigDirectory)) // if tooBigDirectory has segmented large files, handle that first
        {
          try
          {
            dynamic _bytechunkmeta = JsonConvert.DeserializeObject(File.ReadAllText(Path.Combine(tooBigDirectory, Path.GetFileName(_bytechunkdir) + ".json")));
            string OriginPath = Convert.ToString(_bytechunkmeta.Origin);
            string ChunkFileName = Convert.ToString(_bytechunkmeta.FileName);
            bool ChunkSuccess = Convert.ToBoolean(_bytechunkmeta.SplitSuccess);
            string relativePath = "";
            int segmentIndex = 0;
            // Origin is stored relative to the parent of the old root, so its first segment is the
            // old root's own name. Dropping it re-roots the path, for example "photos\a\b" becomes
            // "\a\b" under the new root.
            foreach (string directory in OriginPath.Split('\\'))
            {
              if (segmentIndex > 0)
              {
                relativePath += "\\" + directory;
              }
              segmentIndex++;
            }
            string _bytechunkfpath = rootDirectory + relativePath.Replace('\\', Path.DirectorySeparatorChar);
            // The check runs on both the directory and the final file path. The log supplies these
            // segments and the file name, and either could contain ".." or a rooted path.
            EnsureInsideRoot(rootDirectory, _bytechunkfpath);
            if (!Directory.Exists(_bytechunkfpath))
            {
              Directory.CreateDirectory(_bytechunkfpath);
            }
            string _newfilepath = Path.Combine(_bytechunkfpath, ChunkFileName);
            EnsureInsideRoot(rootDirectory, _newfilepath);
            // SplitSuccess false means SplitIntoByteChunks fell back to storing the whole file
            // under its own name instead of as chunks.
            if (!ChunkSuccess)
            {
              File.Copy(Path.Combine(_bytechunkdir, ChunkFileName), _newfilepath);
            }
            else
            {
              // Time to construct original file!
              using (var combinedStream = new FileStream(_newfilepath, FileMode.Create, FileAccess.Write))
              {
                // Chunks are numbered from 1 with no gaps, so reading stops at the first missing
                // index. A gap would silently truncate the rebuilt file.
                int chunkindex = 1;
                while (true)
                {
                  string incrementedFileName = Path.Combine(_bytechunkdir, "chunk-" + chunkindex.ToString() + ".bytechunk");
                  if (!File.Exists(incrementedFileName)) { break; }
                  using (var inputStream = new FileStream(incrementedFileName, FileMode.Open, FileAccess.Read))
                  {
                    inputStream.CopyTo(combinedStream);
                  }
                  chunkindex++;
                }
              }
            }
          }
          catch (Exception e)
          {
            if (DebugMessages) { MessageBox.Show("An error occured during chunk reassembly. Error:\n\n" + e + "\n\nEmpty your new root directory and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            else
            {
              Console.WriteLine("Exception Thrown: " + e);
              Environment.Exit(3);
            }
          }
        }
      }
      else
      {
        // In zip mode each chunk folder was zipped to "N.zip" with "N.json" left unzipped beside
        // it. Only the .zip entries are processed here, so the json files are skipped by the
        // extension test.
        foreach (string zipPath in Directory.GetFiles(tooBigDirectory)) // if tooBigDirectory has segmented large files, handle that first
        {
          // The extract target is the zip path without its extension, which recreates the "N"
          // folder the chunks were originally written into.
          string extractPath = Path.GetDirectoryName(zipPath) + "/" + Path.GetFileNameWithoutExtension(zipPath);
          if (Path.GetExtension(zipPath) == ".zip")
          {
            try
            {
              // Needs to be changed back by extracting the zip it was contained in
              ZipFile.ExtractToDirectory(zipPath, extractPath);
              // The zip is deleted right after extraction, so a second recompile run over the same
              // folder finds no zips to process.
              File.Delete(zipPath); // we wont need that zip
              // The json name is taken from the zip name without its extension, which gives
              // "N.json".
              dynamic _bytechunkmeta = JsonConvert.DeserializeObject(File.ReadAllText(Path.Combine(tooBigDirectory, Path.GetFileNameWithoutExtension(zipPath)+ ".json")));
              string OriginPath = Convert.ToString(_bytechunkmeta.Origin);
              string ChunkFileName = Convert.ToString(_bytechunkmeta.FileName);
              bool ChunkSuccess = Convert.ToBoolean(_bytechunkmeta.SplitSuccess);
              string relativePath = "";
              int segmentIndex = 0;
              // The first segment is dropped for the same reason as in the non-zip branch above.
              foreach (string directory in OriginPath.Split('\\'))
              {
                if (segmentIndex > 0)
                {
                  relativePath += "\\" + directory;
                }
                segmentIndex++;
              }
              string _bytechunkfpath = rootDirectory + relativePath.Replace('\\', Path.DirectorySeparatorChar); // Gets path to original directory of the byte chunk
              EnsureInsideRoot(rootDirectory, _bytechunkfpath);
              if (!Directory.Exists(_bytechunkfpath)) // Creates the path if it doesn't exist
              {
                Directory.CreateDirectory(_bytechunkfpath);
              }
              string _newfilepath = Path.Combine(_bytechunkfpath, ChunkFileName); // Gets path to saved chunk.
              EnsureInsideRoot(rootDirectory, _newfilepath);
              if (!ChunkSuccess) // If the file wasn't successfully chunked to begin with, no need for reassembly
              {
                File.Copy(Path.Combine(extractPath, ChunkFileName), _newfilepath); // Copies the chunk exactly as it is (it is not broken)
              }
              else
              {
                // Time to construct original file!
                using (var combinedStream = new FileStream(_newfilepath, FileMode.Create, FileAccess.Write))
                {
                  int chunkindex = 1;
                  while (true)
                  {
                    string incrementedFileName = Path.Combine(extractPath, "chunk-" + chunkindex.ToString() + ".bytechunk");
                    if (!File.Exists(incrementedFileName)) { break; } // Done copying chunks.
                    using (var inputStream = new FileStream(incrementedFileName, FileMode.Open, FileAccess.Read))
                    {
                      inputStream.CopyTo(combinedStream);
                    }
                    chunkindex++;
                  }
                }
              }
            }
            catch (Exception e)
            {
              if (DebugMessages) { MessageBox.Show("An error occured during chunk reassembly. Error:\n\n" + e + "\n\nEmpty your new root directory and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
              else { Console.WriteLine("Exception Thrown: " + e); Environment.Exit(3); }
            }
          }
        }
      }

      // Done with the chunks! The grouped files still need reassembly.

      dynamic newmeta = JsonConvert.DeserializeObject(File.ReadAllText(logFilePath));

      if (!AutoZip)
      {
        foreach (string i in Directory.GetDirectories(decompiledDirectory))
        {
          try
          {
            // AutoDecomp-TooBig sits among the group folders but was already handled above and has
            // no entry in the log.
            if (i != tooBigDirectory && Directory.Exists(i)) // Don't want that to be accidentally found in this search! EDIT: That and check if this item is even a directory.
            {
              string DistinctPath = Path.GetFileName(i); // the single folder amongst decompileDirectory we are acting upon

              // the resulting path with \\ separators
              string relativePath = string.Empty;

              // spiting directories 'storage\\memes'
              int segmentIndex = 0;
              // The log maps a group folder name such as "decomp-3" to its origin relative to the
              // parent of the old root. The first segment is the old root's name and is replaced
              // by rootDirectory.
              foreach (string directory in Convert.ToString(newmeta[DistinctPath]).Split('\\'))
              {
                if (segmentIndex > 0)
                {
                  relativePath += "\\" + directory;
                }
                segmentIndex++; // index instead of incremental booleans
              }

              // we have resulting path from folder in log
              string resultDirectory = rootDirectory + relativePath.Replace('\\', Path.DirectorySeparatorChar);
              EnsureInsideRoot(rootDirectory, resultDirectory);

              if (!Directory.Exists(resultDirectory))
              {
                Directory.CreateDirectory(resultDirectory);
              }

              foreach (string file in Directory.GetFiles(i))
              {
                // get filename from file
                string filename = Path.Combine(resultDirectory, Path.GetFileName(file));

                // copy file into folder
                File.Copy(file, filename, true);
              }
            }
          }
          catch (Exception e)
          {
            if (DebugMessages) { MessageBox.Show("An error occured during file reassembly. Error:\n\n" + e + "\n\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            else { Console.WriteLine("Exception Thrown: " + e); Environment.Exit(4); }
          }
        }
      }
      else
      {
        // In zip mode only the "decomp-N.zip" files at the top level are groups. The
        // AutoDecomp-TooBig folder is never matched here because it is not a file.
        foreach (string zipPath in Directory.GetFiles(decompiledDirectory))
        {
          if (Path.GetExtension(zipPath) == ".zip") 
          {
            // decompile zip 
            string extractPath = Path.GetDirectoryName(zipPath) + "/" + Path.GetFileNameWithoutExtension(zipPath);
            // Extraction happens outside the try block, so an extraction failure is not reported
            // through exit code 4.
            ZipFile.ExtractToDirectory(zipPath, extractPath);
            File.Delete(zipPath); // we wont need that zip
            try
            {
              if (extractPath != tooBigDirectory && Directory.Exists(extractPath)) // Don't want that to be accidentally found in this search! EDIT: That and check if this item is even a directory.
              {
                string DistinctPath = Path.GetFileName(extractPath); // the single folder amongst decompileDirectory we are acting upon.

                // the resulting path with \\ separators
                string relativePath = string.Empty;

                // spiting directories 'storage\\memes'
                int segmentIndex = 0;
                // The log key is the extracted folder's name, which equals the zip name without
                // ".zip", for example "decomp-3".
                foreach (string directory in Convert.ToString(newmeta[DistinctPath]).Split('\\'))
                {
                  if (segmentIndex > 0)
                  {
                    relativePath += "\\" + directory;
                  }
                  segmentIndex++; // index instead of incremental booleans
                }

                // we have resulting path from folder in log
                string resultDirectory = rootDirectory + relativePath.Replace('\\', Path.DirectorySeparatorChar);
                EnsureInsideRoot(rootDirectory, resultDirectory);

                if (!Directory.Exists(resultDirectory))
                {
                  Directory.CreateDirectory(resultDirectory);
                }

                foreach (string file in Directory.GetFiles(extractPath))
                {
                  // get filename from file
                  string filename = Path.Combine(resultDirectory, Path.GetFileName(file));

                  // copy file into folder
                  File.Copy(file, filename, true);
                }
              }
            }
            catch (Exception e)
            {
              if (DebugMessages) { MessageBox.Show("An error occured during file reassembly. Error:\n\n" + e + "\n\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
              else { Console.WriteLine("Exception Thrown: " + e); Environment.Exit(4); }
            }
          }
        }
      }
      if (DebugMessages)
      {
        TimeSpan ts = DateTime.Now - startTime;
        MessageBox.Show("Done! Operation completed in " + ((int)ts.TotalMilliseconds).ToString() + "ms");

      }
      else
      {
        Environment.Exit(0);
      }
    }
    /// <summary>
    /// Throws if path does not resolve to rootDirectory or somewhere below it. A separator is
    /// appended to both sides so that "C:\root2" is not accepted as being under "C:\root", while
    /// the root itself still matches. The comparison ignores case, as Windows paths do.
    /// </summary>
    private static void EnsureInsideRoot(string rootDirectory, string path)
    {
      string root = Path.GetFullPath(rootDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
      {
        throw new IOException("Path '" + path + "' lies outside of the root directory.");
      }
    }
    private void Main_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Copies one group of files into the next free "decomp-N" folder, or into "decomp-N.zip" in
    /// zip mode, and records in the log where the group came from. All files must come from one
    /// directory, because the log stores a single origin for each group. An empty array does
    /// nothing, which lets callers flush a group that may be empty.
    /// </summary>
    private void Decompile(String[] FileNames)
    {
      if (FileNames.Length == 0) { return; }
      else if (!Directory.Exists(SelectedRootDirectory))
      {
        MessageBox.Show("Invalid file root origin.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
      }
      // Origins are recorded relative to this parent folder, so each origin starts with the root
      // folder's own name.
      string origindir = Path.GetDirectoryName(SelectedRootDirectory);
      if (!AutoZip)
      {
        // The probe looks for the next number not yet taken, and the kind of entry it checks for
        // depends on the zip mode. LastUsedStorageNumber only grows, so later groups keep probing
        // from the last number used.
        while (Directory.Exists(DecompileDestinationDirectory + "/decomp-" + (LastUsedStorageNumber + 1).ToString()))
        {
          LastUsedStorageNumber++;
        }
      }
      else
      {
        while (File.Exists(DecompileDestinationDirectory + "/decomp-" + (LastUsedStorageNumber + 1).ToString() + ".zip"))
        {
          LastUsedStorageNumber++;
        }
      }
      string FormattedDecompDirectory = DecompileDestinationDirectory + "/decomp-" + (LastUsedStorageNumber + 1).ToString(); // We don't wanna use a folder that already exists!
      Directory.CreateDirectory(FormattedDecompDirectory);
      string sourceDirectory = string.Empty;
      foreach (string file in FileNames)
      {
        if (sourceDirectory == string.Empty)
        {
          sourceDirectory = Path.GetDirectoryName(file);
        }
        if (sourceDirectory != string.Empty)
        {
          if (sourceDirectory != Path.GetDirectoryName(file))
          {
            // This returns after the folder has been created and some files may already have been
            // copied, and before any log entry is written.
            MessageBox.Show("Please avoid selecting files from multiple different directories at once!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
          }
        }
        // No overwrite is requested. The folder was just created and names within one directory
        // are unique.
        File.Copy(file, Path.Combine(FormattedDecompDirectory, Path.GetFileName(file)));
      }
      if (AutoZip)
      {
        // The zip replaces the folder entirely, so the "decomp-N" name can only be reused while
        // the probe above checks for ".zip" files.
        ZipFile.CreateFromDirectory(FormattedDecompDirectory, FormattedDecompDirectory + ".zip");
        System.IO.Directory.Delete(FormattedDecompDirectory, true);
      }
      // For example, with root C:\data\photos and files in C:\data\photos\a, splitting at the
      // first "C:\data" leaves "\photos\a", and the stored origin is "photos\a".
      string[] originParts = sourceDirectory.Split(new string[] { origindir }, 2, StringSplitOptions.None);
      originParts[1] = originParts[1].Replace(Path.DirectorySeparatorChar, '\\'); // Log.json keeps backslashes on every platform

      RecompileInstructionLog.Add("decomp-" + (LastUsedStorageNumber + 1).ToString(), (originParts[1].StartsWith("\\")) ? originParts[1].Substring(1) : originParts[1]);
    }

    private void Split_Click(object sender, EventArgs e)
    {
      DateTime startTime = DateTime.Now;
      System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog
      {
        CheckFileExists = true,
        CheckPathExists = true,
        Multiselect = true,
      };
      System.Windows.Forms.DialogResult FileDialogResult = System.Windows.Forms.DialogResult.None;
      // The dialog runs on its own STA thread and Join blocks until it closes, so FileDialogResult
      // is set before it is read.
      var th = new Thread(() =>
      {
        FileDialogResult = open.ShowDialog();
      });
      th.SetApartmentState(ApartmentState.STA);
      th.Start();
      th.Join();
      if (FileDialogResult == System.Windows.Forms.DialogResult.OK)
      {
        Decompile(open.FileNames);
        RecompileDirectory.Text = "Recompile\n(Reload Program To Recompile)";
        DecompileButtonEnabled = false;
        TimeSpan ts = DateTime.Now - startTime;
        MessageBox.Show("Done! Completed in " + ((int)ts.TotalMilliseconds).ToString() + " ms");
      }
    }

    private void SetDestination_Click(object sender, EventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog open = new System.Windows.Forms.FolderBrowserDialog
      {
        Description = "Select destination directory for decompiled files.",
        ShowNewFolderButton = true,
        RootFolder = System.Environment.SpecialFolder.UserProfile,
      };
      System.Windows.Forms.DialogResult FileDialogResult = System.Windows.Forms.DialogResult.None;
      var th = new Thread(() =>
      {
        FileDialogResult = open.ShowDialog();
      });
      th.SetApartmentState(ApartmentState.STA);
      th.Start();
      th.Join();
      if (FileDialogResult == System.Windows.Forms.DialogResult.OK)
      {
        SetDestinationDisplay.Text = open.SelectedPath;
        DecompileDestinationDirectory = open.SelectedPath;
      }
    }

    private void Main_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // In window mode the log is written only when the form closes, and any write error is
        // discarded. Without a split in this session there is no log to write, and an earlier
        // Log.json in the destination is kept.
        if (DecompileButtonEnabled) { return; }
        string json = Newtonsoft.Json.JsonConvert.SerializeObject(this.RecompileInstructionLog, Newtonsoft.Json.Formatting.Indented);
        File.WriteAllText(DecompileDestinationDirectory + "/Log.json", json);
      }
      catch
      {

      }
    }

    private void Help_Click(object sender, EventArgs e)
    {
      MessageBox.Show("How To Use Gui:\r\n\r\n1. Click the \"Set Destination Directory\" button to pick the folder that you want to decompile your files into\r\n\r\n2. Click the \"Set Root\" button to pick the folder that you want to decompile\r\n\r\n3. Check that both paths are correct (with the text boxes near their corresponding buttons)\r\n\r\n4. Choose a mode. Select \"Manual\" or \"Auto\". Manual mode is the primative original mode this tool used. It can't create ByteChunks (files split into smaller chunks of itself because\r\nit exceeds the set limit) but does allow you to manually select groups of files to group together (with no size constraints). Auto mode is typically what you want. It can create\r\nByteChunks, use set limits, and efficiently group/manage files together by grouping all of the smallest ones first. Plus you dont have to do anything!\r\n\r\n5. If you are using auto mode: before you actually click the button, set your size limit to the amount you want.\r\n\r\n6. Check 'Auto Zip' mode on or off. Auto Zip mode turns all decompiled groups and bytechunks into zip folders. This means that when recompiling you must also check Auto Zip mode.\r\n\r\n7. Click the button for the mode you want and complete your operations. The program will generate a .json file containing a log of exactly how all of your files should go back\r\ntogether. This file only generates AFTER the program has closed.", "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    /// <summary>
    /// Writes filepath as "chunk-1.bytechunk", "chunk-2.bytechunk" and so on into
    /// storagepath/(foldernumber+1), and writes the metadata to the sibling
    /// "(foldernumber+1).json". The caller must create that folder first and must use the same
    /// numbering. If the split fails, the whole file is copied into the folder and SplitSuccess is
    /// recorded as false.
    /// </summary>
    private void SplitIntoByteChunks(string filepath, string storagepath, int foldernumber, bool DebugMessages)
    {
      string storageFolder = storagepath + "/" + (foldernumber + 1).ToString();
      long maxFileSize = 0;
      try
      {
        // The limit is read from the text box in MB, which the command line fills with its limit.
        // With the default "25", each chunk is 26,214,400 bytes.
        maxFileSize = long.Parse(AutoSplitFileSizeLimit.Text) * 1024 * 1024;
      }
      catch
      {
        // On a parse failure this returns before the json is written, so the chunk folder is left
        // without metadata.
        MessageBox.Show("Please make sure Auto Size Limit is a valid int64!", "Error");
        return;
      }
      bool SplitSuccess = true; // true if closed by the end of try block
      Exception SplitException = null; // if not null, the SplitSuccess would be false and the error would be passed onto the json file
      try // Main try statement
      {
        int chunkIndex = 1;

        long remainingSize = new FileInfo(filepath).Length;

        using (var fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
        {
          while (remainingSize > 0)
          {
            // maximum chunk size
            long chunkSize = Math.Min(maxFileSize, remainingSize);

            // Combine path with directory of split files on end
            string outputFileName = Path.Combine(storageFolder, "chunk-" + chunkIndex.ToString() + ".bytechunk");

            // Write the data with a buffer
            using (var outputFileStream = new FileStream(outputFileName, FileMode.Create, FileAccess.Write))
            {
              byte[] buffer = new byte[4096]; // 4KB buffer
              long bytesWritten = 0;

              while (bytesWritten < chunkSize)
              {
                int length = fileStream.Read(buffer, 0, buffer.Length);
                if (length == 0)
                  break; // done writing

                // A single read can cross a chunk boundary. Only the part that fits is written,
                // and the rest of that buffer is not carried over to the next chunk.
                int bytesToWrite = (int)Math.Min(length, chunkSize - bytesWritten);
                outputFileStream.Write(buffer, 0, bytesToWrite);
                bytesWritten += bytesToWrite;
              }
            }// buffer ends

            chunkIndex++;
            remainingSize -= chunkSize;
          }// writing ends
        } // reading ends

      } // mainbody of try block ends.
      catch (Exception e)  // if something fails, store the file whole
      {
        SplitException = e;
        SplitSuccess = false;
        if (DebugMessages) { MessageBox.Show("An error occured trying to turn file at '" + filepath + "'\ninto byte chunks. Error:\n\n" + e + "\n\nThe file will instead be stored as whole.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        else { System.Console.WriteLine("An error occured trying to turn file at '" + filepath + "'\ninto byte chunks. Error:\n\n" + e + "\n\nThe file will instead be stored as whole."); }
        // Overwriting is allowed so that any partial chunk output already in the folder does not
        // block the fallback copy.
        File.Copy(filepath, Path.Combine(storageFolder, Path.GetFileName(filepath)), true); // fall back on saving the original file
      }
      // write json with the origin, whether the split worked and the file name.
      string relative = Path.GetDirectoryName(filepath).Split(new string[] { Path.GetDirectoryName(SelectedRootDirectory) }, 2, StringSplitOptions.None)[1].Replace(Path.DirectorySeparatorChar, '\\');
      // Origin uses the same rule as the group log, relative to the parent of the root. Recompile
      // drops its first segment.
      var dictionary = new Dictionary<string, object> { { "Origin", (relative.StartsWith("\\")) ? relative.Substring(1) : relative}, { "SplitSuccess", SplitSuccess },{"FileName", Path.GetFileName(filepath) } };
      if (!SplitSuccess) // don't want the additional exception key if there wasnt an exception!
      {
        dictionary.Add("Exception", SplitException == null ? "" : SplitException.ToString());
      }
      string json = Newtonsoft.Json.JsonConvert.SerializeObject(dictionary, Newtonsoft.Json.Formatting.Indented);
      // The json is kept outside the chunk folder so that it stays unzipped when the folder is
      // zipped.
      File.WriteAllText(storageFolder + ".json", json);
    }

    
    /// <summary>
    /// Runs two passes over the root. The first splits every file larger than the limit into
    /// chunks. The second packs the remaining files of each directory into groups, smallest first.
    /// sizelimit is in whole MB. With DebugMessages false, errors end the process with code 1, 5 or
    /// 6.
    /// </summary>
    private void AutoDecompile(bool DebugMessages, string sizelimit) // DebugMessages is for when you are running the gui verison (ShowInTaskBar property)
    {
      DateTime startTime = DateTime.Now;
      if (!Directory.Exists(SelectedRootDirectory))
      {
        if (DebugMessages) { MessageBox.Show("Invalid file root origin.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
        else { Environment.Exit(1); }
      }
      List<string> ExcludedPaths = new List<string>();
      long SizeLimit = 0;
      try
      {
        SizeLimit = long.Parse(sizelimit);
        if (SizeLimit < 1) { throw new FormatException(); } // Below 1 MB every file would be split into empty chunks without end
      }
      catch
      {
        if (DebugMessages)
        {
          MessageBox.Show("Please make sure Auto Size Limit is a valid int64!", "Error");
          return;
        }
        else
        {
          Environment.Exit(5);
        }
      }
      // Files too big for any group get split into chunks in their own folders first
      int TooBigFolderNumber = 0;
      string TooBigStorage = DecompileDestinationDirectory + "/AutoDecomp-TooBig";
      if (Directory.Exists(TooBigStorage) && DecompileButtonEnabled)
      {
        // An AutoDecomp-TooBig left from before this session is removed first, so old chunk
        // folders and json files cannot mix with this run's. Chunks of an earlier split in this
        // session stay, because this session's log still refers to that output.
        Directory.Delete(TooBigStorage, true);
      }
      Directory.CreateDirectory(TooBigStorage);

      // How it works: Go through all files in each directory. If a file is bigger than the size limit, make a new directory, split it up, move to directory. Mark as excluded by path
      ProcessDirectory(SelectedRootDirectory, true);

      // Then group the remaining smaller files
      ProcessDirectory(SelectedRootDirectory, false);

      TimeSpan ts = DateTime.Now - startTime;

      RecompileDirectory.Text = "Recompile\n(Reload Program To Recompile)";
      DecompileButtonEnabled = false;

      if (DebugMessages)
      {
        MessageBox.Show("Done! Completed in " + ((int)ts.TotalMilliseconds).ToString() + " ms");
      }

      void ProcessDirectory(string path, bool InitialSizeCheck) // InitialSizeCheck: TRUE is if it is the initial check of file size, where large files get broken into chunks.....
                                                                // InitialSizeCheck: FALSE is if it is a second check, where smaller files get piecemealed into folder groups
      {
        try
        {
          List<string> listOfFiles = Directory.GetFiles(path).ToList<string>();
          List<string> MiniPaths = new List<string>();
          long writtenSizeOfMiniPaths = 0; // The total size in bytes of all of the stored files after the initatial setup shizz
          // Sort files by size, smallest first
          listOfFiles.Sort(delegate (string x, string y)
          {
            // Sorting smallest first lets each group take as many small files as possible before
            // it fills.
            return new FileInfo(x).Length.CompareTo(new FileInfo(y).Length);
          });
          foreach (string _path in listOfFiles)
          {
            if (InitialSizeCheck)
            {
              FileInfo info = new FileInfo(_path);
              // Compared in bytes, so a file even slightly larger than the limit is split.
              long ByteSize = info.Length;
              if (ByteSize > SizeLimit * 1048576)
              {
                if (!AutoZip)
                {
                  while (Directory.Exists(TooBigStorage + "/" + (TooBigFolderNumber + 1).ToString()))
                  {
                    TooBigFolderNumber++;
                  }
                }
                else
                {
                  // In zip mode numbered folders are deleted after zipping, so free numbers are
                  // found by probing the .zip files instead.
                  while (File.Exists(TooBigStorage + "/" + (TooBigFolderNumber + 1).ToString() + ".zip"))
                  {
                    TooBigFolderNumber++;
                  }
                }
                string storageFolder = TooBigStorage + "/" + (TooBigFolderNumber + 1).ToString();
                Directory.CreateDirectory(storageFolder);
                // The folder number is passed before the increment, because SplitIntoByteChunks
                // adds one to it itself. This matches storageFolder above.
                SplitIntoByteChunks(_path, TooBigStorage, TooBigFolderNumber, DebugMessages);
                if (AutoZip)
                {
                  ZipFile.CreateFromDirectory(storageFolder, storageFolder + ".zip");
                  Directory.Delete(storageFolder, true);
                }
                ExcludedPaths.Add(_path);
              }
            }// end of single file loopth
            else // if not initial size check
            {
              if (!ExcludedPaths.Contains(_path)) // Dont wanna put the excluded files in this new recompilation!
              {
                FileInfo info = new FileInfo(_path);
                long ByteSize = info.Length;
                if (writtenSizeOfMiniPaths + ByteSize > SizeLimit * 1048576) // Adding this file would exceed limit
                {

                  // Decompile what is in miniPaths and reset the written size!

                  Decompile(MiniPaths.ToArray());
                  // Marking flushed files as excluded does not change the result within this pass,
                  // because each path is visited only once.
                  ExcludedPaths.AddRange(MiniPaths);
                  writtenSizeOfMiniPaths = 0;
                  // We reset this so that we can restart because that file size that we don't add would be the beginning of a new minipath group!

                  MiniPaths.Clear();

                }
                // Adding the file, regardless
                MiniPaths.Add(_path);
                writtenSizeOfMiniPaths += ByteSize;
              }
            } // end of if not initialfile check
          } // END OF FILE LOOP
          if (!InitialSizeCheck)
          {
              Decompile(MiniPaths.ToArray()); // One more decomp for the remaining files not yet decompiled
              ExcludedPaths.AddRange(MiniPaths);
          }
          // Evaluate all sub folders now
          foreach (string _path in Directory.GetDirectories(path))
          {
            ProcessDirectory(_path, InitialSizeCheck);
          }
        } // End of MAIN try() statement  
        catch(Exception e)
        {
          // In window mode an error in one directory is shown and that subtree is abandoned, while
          // the other directories continue.
          if (DebugMessages) { MessageBox.Show("An error occured: \n\n" + e, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
          else { Console.WriteLine("Exception Thrown: " + e);Environment.Exit(6); }
        }
      } // End of Func
    }

    private void AutoSplit_Click(object sender, EventArgs e)
    {
      // The text box value is parsed as whole MB, and the same value is parsed again inside
      // SplitIntoByteChunks.
      AutoDecompile(true, AutoSplitFileSizeLimit.Text);
    }

    private void SetRoot_Click(object sender, EventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog open = new System.Windows.Forms.FolderBrowserDialog
      {
        Description = "Select root directory.",
        ShowNewFolderButton = false,
        RootFolder = System.Environment.SpecialFolder.UserProfile,
      };
      System.Windows.Forms.DialogResult FileDialogResult = System.Windows.Forms.DialogResult.None;
      var th = new Thread(() =>
      {
        FileDialogResult = open.ShowDialog();
      });

      th.SetApartmentState(ApartmentState.STA);
      th.Start();
      th.Join();
      if (FileDialogResult == System.Windows.Forms.DialogResult.OK)
      {
        SelectRootDisplay.Text = open.SelectedPath;
        SelectedRootDirectory = open.SelectedPath;
      }
    }

    private void RecompileDirectory_Click(object sender, EventArgs e)
    {
      // Blocked once a split has run in this session. The closing handler would otherwise write
      // this session's log over the folder being recompiled.
      if (!DecompileButtonEnabled) { return; } // If you allow this one even if the other button still is enabled, it will write to the log what will become an IMPOSSIBLE RECOMPILE!!!
      System.Windows.Forms.FolderBrowserDialog open = new System.Windows.Forms.FolderBrowserDialog
      {
        Description = "Select a directory to recompile.",
        ShowNewFolderButton = false,
        RootFolder = System.Environment.SpecialFolder.UserProfile,
      };
      System.Windows.Forms.DialogResult FileDialogResult = System.Windows.Forms.DialogResult.None;
      var th = new Thread(() =>
      {
        FileDialogResult = open.ShowDialog();
      });
      th.SetApartmentState(ApartmentState.STA);
      th.Start();
      th.Join();
      if (FileDialogResult == System.Windows.Forms.DialogResult.OK)
      {
        // Show another dialog asking the point of where it should start recompiling from. Use the root directory thing
        System.Windows.Forms.FolderBrowserDialog open2 = new System.Windows.Forms.FolderBrowserDialog
        {
          Description = "Select a directory to set as the root for recompiled files to go to.",
          ShowNewFolderButton = true,
          RootFolder = System.Environment.SpecialFolder.UserProfile,
        };
        System.Windows.Forms.DialogResult FileDialogResult2 = System.Windows.Forms.DialogResult.None;
        var th2 = new Thread(() =>
        {
          FileDialogResult2 = open2.ShowDialog();
        });
        th2.SetApartmentState(ApartmentState.STA);
        th2.Start();
        th2.Join();
        if (FileDialogResult2 == System.Windows.Forms.DialogResult.OK)
        {
          Recompile(true, open2.SelectedPath, open.SelectedPath);
        }

      }
    }

    private void AutoZipCheckbox_CheckedChanged(object sender, EventArgs e)
    {
      AutoZip = AutoZipCheckbox.Checked;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private IContainer components = null;

    private void InitializeComponent()
    {
      this.Split = new System.Windows.Forms.Button();
      this.SetDestination = new System.Windows.Forms.Button();
      this.SelectRootDisplay = new System.Windows.Forms.TextBox();
      this.SelectRootDisplayLabel = new System.Windows.Forms.Label();
      this.Help = new System.Windows.Forms.Button();
      this.AutoSplit = new System.Windows.Forms.Button();
      this.Label2 = new System.Windows.Forms.Label();
      this.AutoSplitFileSizeLimit = new System.Windows.Forms.TextBox();
      this.SetDestinationDisplay = new System.Windows.Forms.TextBox();
      this.SetDestinationDisplayLabel = new System.Windows.Forms.Label();
      this.SetRoot = new System.Windows.Forms.Button();
      this.RecompileDirectory = new System.Windows.Forms.Button();
      this.AutoZipCheckbox = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // Split
      // 
      this.Split.BackColor = System.Drawing.Color.Black;
      this.Split.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.Split.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Split.ForeColor = System.Drawing.Color.White;
      this.Split.Location = new System.Drawing.Point(15, 68);
      this.Split.Name = "Split";
      this.Split.Size = new System.Drawing.Size(143, 35);
      this.Split.TabIndex = 1;
      this.Split.Text = "Manual";
      this.Split.UseVisualStyleBackColor = false;
      this.Split.Click += new System.EventHandler(this.Split_Click);
      // 
      // SetDestination
      // 
      this.SetDestination.BackColor = System.Drawing.Color.Black;
      this.SetDestination.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.SetDestination.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.SetDestination.ForeColor = System.Drawing.Color.White;
      this.SetDestination.Location = new System.Drawing.Point(128, 3);
      this.SetDestination.Name = "SetDestination";
      this.SetDestination.Size = new System.Drawing.Size(186, 36);
      this.SetDestination.TabIndex = 2;
      this.SetDestination.Text = "Set Destination Directory";
      this.SetDestination.UseVisualStyleBackColor = false;
      this.SetDestination.Click += new System.EventHandler(this.SetDestination_Click);
      // 
      // SelectRootDisplay
      // 
      this.SelectRootDisplay.BackColor = System.Drawing.Color.Black;
      this.SelectRootDisplay.Enabled = false;
      this.SelectRootDisplay.ForeColor = System.Drawing.Color.White;
      this.SelectRootDisplay.Location = new System.Drawing.Point(91, 125);
      this.SelectRootDisplay.Name = "SelectRootDisplay";
      this.SelectRootDisplay.ReadOnly = true;
      this.SelectRootDisplay.Size = new System.Drawing.Size(223, 20);
      this.SelectRootDisplay.TabIndex = 3;
      this.SelectRootDisplay.Text = "?";
      this.SelectRootDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // SelectRootDisplayLabel
      // 
      this.SelectRootDisplayLabel.AutoSize = true;
      this.SelectRootDisplayLabel.ForeColor = System.Drawing.Color.White;
      this.SelectRootDisplayLabel.Location = new System.Drawing.Point(175, 109);
      this.SelectRootDisplayLabel.Name = "SelectRootDisplayLabel";
      this.SelectRootDisplayLabel.Size = new System.Drawing.Size(58, 13);
      this.SelectRootDisplayLabel.TabIndex = 4;
      this.SelectRootDisplayLabel.Text = "Root Path:";
      this.SelectRootDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Help
      // 
      this.Help.BackColor = System.Drawing.Color.Black;
      this.Help.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Help.ForeColor = System.Drawing.Color.White;
      this.Help.Location = new System.Drawing.Point(3, 3);
      this.Help.Name = "Help";
      this.Help.Size = new System.Drawing.Size(41, 24);
      this.Help.TabIndex = 5;
      this.Help.Text = "Help";
      this.Help.UseVisualStyleBackColor = false;
      this.Help.Click += new System.EventHandler(this.Help_Click);
      // 
      // AutoSplit
      // 
      this.AutoSplit.BackColor = System.Drawing.Color.Black;
      this.AutoSplit.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.AutoSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.AutoSplit.ForeColor = System.Drawing.Color.White;
      this.AutoSplit.Location = new System.Drawing.Point(165, 68);
      this.AutoSplit.Name = "AutoSplit";
      this.AutoSplit.Size = new System.Drawing.Size(69, 35);
      this.AutoSplit.TabIndex = 6;
      this.AutoSplit.Text = "Auto";
      this.AutoSplit.UseVisualStyleBackColor = false;
      this.AutoSplit.Click += new System.EventHandler(this.AutoSplit_Click);
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.ForeColor = System.Drawing.Color.White;
      this.Label2.Location = new System.Drawing.Point(237, 68);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(77, 13);
      this.Label2.TabIndex = 7;
      this.Label2.Text = "Size Limit (mb):";
      this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // AutoSplitFileSizeLimit
      // 
      this.AutoSplitFileSizeLimit.BackColor = System.Drawing.Color.Black;
      this.AutoSplitFileSizeLimit.ForeColor = System.Drawing.Color.White;
      this.AutoSplitFileSizeLimit.Location = new System.Drawing.Point(240, 84);
      this.AutoSplitFileSizeLimit.Name = "AutoSplitFileSizeLimit";
      this.AutoSplitFileSizeLimit.Size = new System.Drawing.Size(74, 20);
      this.AutoSplitFileSizeLimit.TabIndex = 8;
      this.AutoSplitFileSizeLimit.Text = "25";
      this.AutoSplitFileSizeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // SetDestinationDisplay
      // 
      this.SetDestinationDisplay.BackColor = System.Drawing.Color.Black;
      this.SetDestinationDisplay.Enabled = false;
      this.SetDestinationDisplay.ForeColor = System.Drawing.Color.White;
      this.SetDestinationDisplay.Location = new System.Drawing.Point(81, 42);
      this.SetDestinationDisplay.Name = "SetDestinationDisplay";
      this.SetDestinationDisplay.ReadOnly = true;
      this.SetDestinationDisplay.Size = new System.Drawing.Size(233, 20);
      this.SetDestinationDisplay.TabIndex = 9;
      this.SetDestinationDisplay.Text = "?";
      this.SetDestinationDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // SetDestinationDisplayLabel
      // 
      this.SetDestinationDisplayLabel.AutoSize = true;
      this.SetDestinationDisplayLabel.ForeColor = System.Drawing.Color.White;
      this.SetDestinationDisplayLabel.Location = new System.Drawing.Point(12, 45);
      this.SetDestinationDisplayLabel.Name = "SetDestinationDisplayLabel";
      this.SetDestinationDisplayLabel.Size = new System.Drawing.Size(63, 13);
      this.SetDestinationDisplayLabel.TabIndex = 10;
      this.SetDestinationDisplayLabel.Text = "Destination:";
      this.SetDestinationDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // SetRoot
      // 
      this.SetRoot.BackColor = System.Drawing.Color.Black;
      this.SetRoot.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.SetRoot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.SetRoot.ForeColor = System.Drawing.Color.White;
      this.SetRoot.Location = new System.Drawing.Point(12, 109);
      this.SetRoot.Name = "SetRoot";
      this.SetRoot.Size = new System.Drawing.Size(73, 36);
      this.SetRoot.TabIndex = 11;
      this.SetRoot.Text = "Set Root";
      this.SetRoot.UseVisualStyleBackColor = false;
      this.SetRoot.Click += new System.EventHandler(this.SetRoot_Click);
      // 
      // RecompileDirectory
      // 
      this.RecompileDirectory.BackColor = System.Drawing.Color.Black;
      this.RecompileDirectory.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.RecompileDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.RecompileDirectory.ForeColor = System.Drawing.Color.White;
      this.RecompileDirectory.Location = new System.Drawing.Point(15, 157);
      this.RecompileDirectory.Name = "RecompileDirectory";
      this.RecompileDirectory.Size = new System.Drawing.Size(299, 36);
      this.RecompileDirectory.TabIndex = 12;
      this.RecompileDirectory.Text = "Recompile Directory \r\n(You dont need to set a destination and root for this)";
      this.RecompileDirectory.UseVisualStyleBackColor = false;
      this.RecompileDirectory.Click += new System.EventHandler(this.RecompileDirectory_Click);
      // 
      // AutoZipCheckbox
      // 
      this.AutoZipCheckbox.AutoSize = true;
      this.AutoZipCheckbox.ForeColor = System.Drawing.Color.White;
      this.AutoZipCheckbox.Location = new System.Drawing.Point(50, 7);
      this.AutoZipCheckbox.Name = "AutoZipCheckbox";
      this.AutoZipCheckbox.Size = new System.Drawing.Size(72, 17);
      this.AutoZipCheckbox.TabIndex = 13;
      this.AutoZipCheckbox.Text = "Auto Zip?";
      this.AutoZipCheckbox.UseVisualStyleBackColor = true;
      this.AutoZipCheckbox.CheckedChanged += new System.EventHandler(this.AutoZipCheckbox_CheckedChanged);
      // 
      // Main
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Black;
      this.ClientSize = new System.Drawing.Size(326, 200);
      this.Controls.Add(this.AutoZipCheckbox);
      this.Controls.Add(this.RecompileDirectory);
      this.Controls.Add(this.SetRoot);
      this.Controls.Add(this.SetDestinationDisplayLabel);
      this.Controls.Add(this.SetDestinationDisplay);
      this.Controls.Add(this.AutoSplitFileSizeLimit);
      this.Controls.Add(this.Label2);
      this.Controls.Add(this.AutoSplit);
      this.Controls.Add(this.Help);
      this.Controls.Add(this.SelectRootDisplayLabel);
      this.Controls.Add(this.SelectRootDisplay);
      this.Controls.Add(this.SetDestination);
      this.Controls.Add(this.Split);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.Name = "Main";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Main";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
      this.Load += new System.EventHandler(this.Main_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
