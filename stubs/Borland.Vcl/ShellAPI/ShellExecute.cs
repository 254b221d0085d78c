// Stand-in for Borland.Vcl.ShellAPI.ShellExecute: there is no shell here to open a document, a
// link or a program, so the call is recorded in LastShellExecute and its verb in
// LastShellOperation. Like the real shell it reports success (a value above 32) for a link with a
// scheme ("http:", "mailto:", ...) and for a file or folder that exists, and SE_ERR_FNF (2) for
// anything else.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Borland.Vcl.ShellAPI
{
  public partial class Unit
  {
    const int SE_ERR_FNF = 2;

    /// <summary>The file or link of the last ShellExecute call; null before the first.</summary>
    public static string LastShellExecute;

    /// <summary>The verb of the last ShellExecute call ("open", "print", ...); null for the default action.</summary>
    public static string LastShellOperation;

    /// <summary>Opens lpFile with its default action (lpOperation 0) or the verb given; above 32 on success.</summary>
    public static int ShellExecute(uint hWnd, IntPtr lpOperation, string lpFile, IntPtr lpParameters, IntPtr lpDirectory, int nShowCmd)
    {
      LastShellOperation = null;
      return Execute(lpFile);
    }

    /// <summary>Applies the verb lpOperation (null: the default action) to lpFile; above 32 on success.</summary>
    public static int ShellExecute(uint hWnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd)
    {
      LastShellOperation = lpOperation;
      return Execute(lpFile);
    }

    static int Execute(string lpFile)
    {
      LastShellExecute = lpFile;
      if (string.IsNullOrEmpty(lpFile))
        return SE_ERR_FNF;
      if (Regex.IsMatch(lpFile, "^[A-Za-z][A-Za-z0-9+.-]+:") || File.Exists(lpFile) || Directory.Exists(lpFile))
        return 42;
      return SE_ERR_FNF;
    }
  }
}
