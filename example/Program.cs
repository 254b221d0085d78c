// The library's short example: it uses the parts that are in the build and ends by itself.
using System;
using ZALNETOR.Vcl.ZALNETORList;
using ZALNETOR.Vcl.ZALNETORStack;

namespace ZALNETOR.Vcl.Example
{
  static class Program
  {
    static int Main()
    {
      // A list with a cursor: put items in, walk them, insert after the second.
      var list = new TLMDList();
      foreach (var city in new[] { "Berlin", "Paris", "Rome" })
        list.Put(city);
      list.InsertAt("Vienna", 2);
      Console.Write("list:");
      list.First();
      Console.Write(" " + list.Item());
      while (!list.isLast()) { list.Next(); Console.Write(" " + list.Item()); }
      Console.WriteLine();

      // A stack: last in, first out.
      var stack = new TLMDStack();
      for (int i = 1; i <= 3; i++)
        stack.Push(i);
      Console.Write("stack:");
      while (!stack.isEmpty())
        Console.Write(" " + stack.ExtractTop());
      Console.WriteLine();
      return 0;
    }
  }
}
