/*
 * Tests the file search component against a temporary folder tree built for each test: the
 * constructor writes four files (one in a subfolder, one of 2000 bytes, one with an old write
 * time), and Dispose deletes the tree. The Grep helper applies each test's settings before
 * starting an unthreaded search. Names strips the trailing delimiter and sorts, so expected lists
 * don't depend on search order. The threaded test instead pumps messages until OnFinished fires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Borland.Delphi.System;
using Xunit;
using ZALNETOR.Vcl.ZALNETORFileGrep;
using ZALNETOR.Vcl.ZALNETORListBox;

namespace ZALNETOR.Vcl.Tests
{
  public class FileGrepTests : IDisposable
  {
    /// <summary>
    /// A new GUID per test instance keeps each test's folder apart from every other run.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "grep-" + Guid.NewGuid().ToString("N"));

    public FileGrepTests()
    {
      Directory.CreateDirectory(Path.Combine(root, "sub"));
      File.WriteAllText(Path.Combine(root, "a.txt"), "hello world");
      File.WriteAllText(Path.Combine(root, "b.log"), "Hello");
      File.WriteAllText(Path.Combine(root, "sub", "c.txt"), "nothing here");
      File.WriteAllText(Path.Combine(root, "big.txt"), new string('x', 2000));
      // Only a.txt gets a 2001 write time, so the modified-before-2010 search finds it alone; the
      // other files keep the time they were written.
      File.SetLastWriteTime(Path.Combine(root, "a.txt"), new DateTime(2001, 5, 6));
    }

    public void Dispose() { Directory.Delete(root, true); }

    TLMDFileGrep Grep(Action<TLMDFileGrep> setup)
    {
      // rvFilename by default makes each found line just the file name; a setup may widen
      // ReturnValues.
      var grep = new TLMDFileGrep(null) { ThreadedSearch = false, Dirs = root, ReturnValues = TLMDReturnValues.rvFilename };
      setup(grep);
      grep.Grep();
      return grep;
    }

    static string[] Names(TLMDFileGrep g)
    {
      var names = new List<string>();
      // Found lines end with the delimiter, so trimming ';' leaves the bare name; the ordinal sort
      // fixes the order for the comparisons.
      for (int i = 0; i < g.Found.Count; i++) names.Add(g.Found[i].TrimEnd(';'));
      names.Sort(StringComparer.Ordinal);
      return names.ToArray();
    }

    // Files found by mask with and without subfolders, the result lines built from the chosen
    // fields, the found and finished events, an attached list box.
    [Fact]
    public void FileGrepFindsFilesByMaskInFoldersAndSubfolders()
    {
      var found = new List<string>();
      bool finished = false;
      var box = new TLMDListBox(null);
      var grep = Grep(g =>
      {
        g.FileMasks = "*.txt";
        g.OutStringList = box;
        g.OnFound += (s, text) => found.Add(text);
        g.OnFinished += s => finished = true;
      });
      Assert.Equal(new[] { "a.txt", "big.txt", "c.txt" }, Names(grep));
      Assert.Equal(3, found.Count);
      Assert.Equal(3, box.Items.Count);
      Assert.True(finished);
      // A cancel while no search runs does not stop the next search.
      grep.Cancel();
      grep.Grep();
      Assert.Equal(new[] { "a.txt", "big.txt", "c.txt" }, Names(grep));
      Assert.Equal(new[] { "a.txt", "big.txt" }, Names(Grep(g => { g.FileMasks = "*.txt"; g.RecurseSubDirs = false; })));

      var full = Grep(g => { g.FileMasks = "b.log"; g.ReturnValues = TLMDReturnValues.rvDir | TLMDReturnValues.rvFilename | TLMDReturnValues.rvSize; g.ReturnDelimiter = '|'; });
      // For b.log: the folder with its trailing separator, the name, and 5 as the size (the length
      // of "Hello"), each field followed by '|'.
      Assert.Equal(root + Path.DirectorySeparatorChar + "|b.log|5|", full.Found[0]);
    }

    [Fact]
    public void FileGrepFiltersBySizeDateAndContent()
    {
      // Only big.txt, at 2000 bytes, reaches the 1000-byte minimum.
      Assert.Equal(new[] { "big.txt" }, Names(Grep(g => { g.FileMasks = "*.*"; g.MinSize = 1000; })));
      // Ignoring case, "hello world" and "Hello" both contain HELLO; with case kept (next line)
      // only b.log matches.
      Assert.Equal(new[] { "a.txt", "b.log" }, Names(Grep(g => { g.FileMasks = "*.*"; g.Content = "HELLO"; g.CaseSensitiveContent = false; })));
      Assert.Equal(new[] { "b.log" }, Names(Grep(g => { g.FileMasks = "*.*"; g.Content = "Hello"; })));
      Assert.Equal(new[] { "a.txt" }, Names(Grep(g =>
      {
        g.FileMasks = "*.*";
        g.LookForDates = TLMDLookFors.lfModifiedBefore;
        g.ModifiedBefore.Year = 2010;
      })));
    }

    [Fact]
    public void ThreadedFileGrepFinishesThroughTheMessageLoop()
    {
      bool finished = false;
      var grep = new TLMDFileGrep(null) { Dirs = root, FileMasks = "*.log", ReturnValues = TLMDReturnValues.rvFilename };
      int foundOn = 0;
      grep.OnFound += (s, text) => foundOn = Environment.CurrentManagedThreadId;
      grep.OnFinished += s => finished = true;
      grep.Grep();
      // ThreadedSearch is left at its default here, so the result is only known once the message
      // loop delivers OnFinished.
      ApplicationTests.Pump(() => finished);
      Assert.Equal(new[] { "b.log" }, Names(grep));
      Assert.NotEqual(Environment.CurrentManagedThreadId, foundOn);   // the search ran off the interface thread
    }
  }
}
