using System;
using System.Windows.Forms;

namespace FileSplitTools
{
  public static class Program
  {
    /// <summary>
    /// Starts the form. The form's constructor handles the "decompile" and "recompile" arguments
    /// itself and exits; with no arguments the window opens.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
      Application.Run(new Main(args));
    }
  }
}
