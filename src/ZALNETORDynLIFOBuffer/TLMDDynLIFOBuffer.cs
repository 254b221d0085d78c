using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORBuffer;

namespace ZALNETOR.Vcl
{
  namespace ZALNETORDynLIFOBuffer
  {
    /// <summary>
    ///  A last-in-first-out buffer of any size: Put lays an item on top, Get takes
    ///  the top item off (null when the buffer is empty).
    /// </summary>
    public class TLMDDynLIFOBuffer : TLMDBuffer
    {
      // The top node; each node's next is the one below it.
      protected TLMDBiDynNode FTop;

      protected internal override void FirstNode(ref object node)
      {
        node = FTop;
      }

      protected internal override void NextNode(ref object node)
      {
        if (node != null)
          node = (node as TLMDBiDynNode).next;
      }

      protected internal override object GetItem(object node)
      {
        return (node as TLMDBiDynNode).item;
      }

      protected internal override bool EOFBuffer(object node)
      {
        return node == null;
      }

      public override bool isEmpty()
      {
        return FTop == null;
      }

      public override bool isFull()
      {
        return (MaxEntries != -1) && (Count >= MaxEntries);
      }

      /// <summary>
      ///  Lays an item on top; a full buffer drops it. A null item is dropped too: Get gives null
      ///  for an empty buffer, so Get then Put leaves the buffer as it was (TLMDStack.Top).
      /// </summary>
      public override void Put(object item)
      {
        if (isFull() || item == null)
          return;
        TLMDBiDynNode node = new TLMDBiDynNode();
        node.item = item;
        node.next = FTop;
        FTop = node;
        FCount++;
      }

      /// <summary>Takes the top item off and returns it; null when empty.</summary>
      public override object Get()
      {
        if (FTop == null)
          return null;
        object res = FTop.item;
        FTop = FTop.next;
        FCount--;
        return res;
      }

      /// <summary>Removes every item, handing each to OnDestroyItem.</summary>
      public override void Clear()
      {
        while (FTop != null)
          clearItem(Get());
      }

      public override void Dispose()
      {
        if (!Disposed_)
        {
          Clear();
          base.Dispose();
        }
      }
    }
  }
}
