/*
 * Checks the list and stack containers through their public calls: the list's cursor walk and
 * 1-based indexing, its stream format, its MaxEntries cap and OnDestroyItem hook, and the stack's
 * order and cap. Each test builds its own container, so no state is shared between tests. Items
 * are numbered from 1, as list[3] giving "c" in a four-item list shows.
 */
using System;
using System.Collections.Generic;
using Borland.Vcl.Classes;
using Xunit;
using ZALNETOR.Vcl.ZALNETORList;
using ZALNETOR.Vcl.ZALNETORStack;

namespace ZALNETOR.Vcl.Tests
{
  public class ListAndStackTests
  {
    /// <summary>
    /// Builds a list with Put in argument order; with no arguments it gives an empty list, so a
    /// test can set MaxEntries before adding anything.
    /// </summary>
    static TLMDList ListOf(params string[] items)
    {
      var list = new TLMDList();
      foreach (var s in items)
        list.Put(s);
      return list;
    }

    // Put, walk both ways with the cursor, seek by index, insert, delete.
    [Fact]
    public void ListWalksSeeksInsertsAndDeletes()
    {
      var list = ListOf("a", "b", "c", "d");
      Assert.Equal(4, list.Count);
      var walked = new List<object>();
      list.First();
      walked.Add(list.Item());
      while (!list.isLast()) { list.Next(); walked.Add(list.Item()); }
      Assert.Equal(new object[] { "a", "b", "c", "d" }, walked);
      // The walk leaves the cursor on "d", item 4, so two Prev calls step back to item 2, "b".
      list.Prev(); list.Prev();
      Assert.Equal("b", list.Item());

      Assert.Equal("c", list[3]);
      list.InsertAt("x", 4);            // after "d", at the tail
      list.Last();
      Assert.Equal("x", list.Item());
      list[1] = "A";
      Assert.Equal("A", list.GetItemByNr(1));

      // Removing item 2 from A, b, c, d, x shifts the rest down one place, so c, d, x become items
      // 2 to 4.
      Assert.Equal("b", list.extractByNr(2));
      Assert.Equal("c", list.Item());   // the successor becomes current
      Assert.Equal(new object[] { "A", "c", "d", "x" }, new[] { list[1], list[2], list[3], list[4] });
    }

    [Fact]
    public void ListLoadsItemsFromAStream()
    {
      var stream = new TMemoryStream();
      // The stream holds a 4-byte item count, then for each item a 4-byte length followed by that
      // many bytes.
      stream.WriteBuffer(BitConverter.GetBytes(2), 4);
      foreach (var item in new[] { new byte[] { 1, 2, 3 }, new byte[] { 9 } })
      {
        stream.WriteBuffer(BitConverter.GetBytes(item.Length), 4);
        stream.WriteBuffer(item, item.Length);
      }
      stream.Position = 0;
      var list = ListOf("old");
      list.LoadFromStream(stream);
      // Loading appends after the existing "old" item instead of replacing it, so the loaded items
      // are numbers 2 and 3.
      Assert.Equal(3, list.Count);
      Assert.Equal("old", list.Item());  // the cursor is back at the first item
      Assert.Equal(new byte[] { 1, 2, 3 }, list[2]);
      Assert.Equal(new byte[] { 9 }, list[3]);
    }

    [Fact]
    public void ListLoadOfATruncatedStreamRaisesReadError()
    {
      var stream = new TMemoryStream();
      stream.WriteBuffer(BitConverter.GetBytes(1), 4);
      // The item claims 10 bytes but only 2 follow, so the read runs past the end of the stream.
      stream.WriteBuffer(BitConverter.GetBytes(10), 4);
      stream.WriteBuffer(new byte[] { 1, 2 }, 2);
      stream.Position = 0;
      Assert.Throws<EReadError>(() => new TLMDList().LoadFromStream(stream));
    }

    [Fact]
    public void ListKeepsMaxEntriesAndHandsDeletedItemsToOnDestroyItem()
    {
      var list = ListOf();
      list.MaxEntries = 2;
      list.Put("a"); list.Put("b"); list.Put("c");
      list.Insert("d");
      // The cap keeps "a" and "b" and does not add "c" or "d"; the later Delete at the first place
      // hands over "a", which confirms this.
      Assert.Equal(2, list.Count);
      Assert.True(list.isFull());

      var destroyed = new List<object>();
      list.OnDestroyItem += (sender, item) => destroyed.Add(item);
      list.First();
      list.Delete();
      Assert.Equal(new object[] { "a" }, destroyed);
      Assert.Equal("b", list.Item());
    }

    [Fact]
    public void ListSeekOutsideTheListKeepsOrClampsThePosition()
    {
      var list = ListOf("a", "b", "c");
      list.Seek(2);
      list.Seek(9);                     // above Count: position unchanged
      Assert.Equal("b", list.Item());
      list.Seek(0);                     // below 1: the first item
      Assert.Equal("a", list.Item());
      list.Clear();
      Assert.True(list.isEmpty());
      Assert.Null(list[1]);
    }

    // Last in, first out; the empty stack gives null.
    [Fact]
    public void StackPopsInLastInFirstOutOrder()
    {
      var stack = new TLMDStack();
      var discarded = new List<object>();
      stack.OnDestroyItem += (sender, item) => discarded.Add(item);
      stack.Push(1); stack.Push(2); stack.Push(3);
      Assert.Equal(3, stack.Top());
      Assert.Equal(3, stack.Count);
      // Pop passes the removed item to OnDestroyItem, while ExtractTop returns the item to the
      // caller.
      stack.Pop();
      Assert.Equal(new object[] { 3 }, discarded);
      Assert.Equal(2, stack.ExtractTop());
      Assert.Equal(1, stack.ExtractTop());
      Assert.True(stack.isEmpty());
      Assert.Null(stack.ExtractTop());
    }

    // Top of an empty stack gives null and leaves the stack empty.
    [Fact]
    public void TopOfAnEmptyStackLeavesItEmpty()
    {
      var stack = new TLMDStack { MaxEntries = 2 };
      Assert.Null(stack.Top());
      // With MaxEntries 2 the third Push is refused, so "b" stays on top.
      stack.Push("a"); stack.Push("b"); stack.Push("c");
      Assert.Equal(2, stack.Count);
      Assert.Equal("b", stack.Top());
    }
  }
}
