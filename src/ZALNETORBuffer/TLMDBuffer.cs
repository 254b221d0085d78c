using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl
{
  namespace ZALNETORBuffer
  {
    /// <summary>A node of a doubly linked buffer: the item and its two neighbours.</summary>
    public class TLMDBiDynNode
    {
      public object item;
      public TLMDBiDynNode prev;
      public TLMDBiDynNode next;
    }

    ////////////////////////////////////////////////////////////////////////////////
    //  TLMDBuffer
    ////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    ///  The base of the library's buffers (list, LIFO buffer): the item count, the
    ///  entry limit, update counting, the destroy-item event and loading from a stream.
    ///  A descendant keeps the items and walks them through FirstNode, NextNode,
    ///  GetItem and EOFBuffer.
    /// </summary>
    public abstract class TLMDBuffer : IDisposable
    {
      protected int FCount;
      // -1 means no limit on the number of entries.
      protected int FMaxEntries = -1;
      protected int FUpdateCount;
      protected bool Disposed_;
      private TLMDDestroyItemEvent FOnDestroyItem;

      protected internal abstract void FirstNode(ref object node);
      protected internal abstract void NextNode(ref object node);
      protected internal abstract object GetItem(object node);
      protected internal abstract bool EOFBuffer(object node);

      public abstract bool isEmpty();
      public abstract bool isFull();
      /// <summary>Adds an item to the buffer.</summary>
      public abstract void Put(object item);
      /// <summary>Takes an item out of the buffer and returns it.</summary>
      public abstract object Get();
      /// <summary>Removes every item.</summary>
      public abstract void Clear();

      public virtual void Dispose()
      {
        Disposed_ = true;
      }

      /// <summary>Takes an item out of the buffer; the same as Get.</summary>
      public object extract()
      {
        return Get();
      }

      /// <summary>Hands an item that leaves the buffer to OnDestroyItem, if one is set.</summary>
      public void clearItem(object item)
      {
        if (FOnDestroyItem != null)
          FOnDestroyItem(this, item);
      }

      public void BeginUpdate()
      {
        FUpdateCount++;
      }

      public void EndUpdate()
      {
        if (FUpdateCount > 0)
          FUpdateCount--;
      }

      /// <summary>
      ///  Adds the items held in a stream: an Int32 count, then for each item an
      ///  Int32 size and that many bytes, put into the buffer as a byte array.
      /// </summary>
      public virtual void LoadFromStream(TStream Stream)
      {
        int count = 0, size = 0;
        Stream.Read(ref count);
        for (int i = 0; i < count; i++)
        {
          Stream.Read(ref size);
          byte[] data = new byte[size];
          Stream.ReadBuffer(data, size);
          Put(data);
        }
      }

      /// <summary>The number of items.</summary>
      [Browsable(false)]
      public int Count
      {
        get { return FCount; }
      }

      /// <summary>The most items the buffer takes; -1 for no limit.</summary>
      public int MaxEntries
      {
        get { return FMaxEntries; }
        set { FMaxEntries = value; }
      }

      /// <summary>Called with each item that leaves the buffer to be destroyed.</summary>
      public event TLMDDestroyItemEvent OnDestroyItem
      {
        add { FOnDestroyItem = value; }
        remove { if (FOnDestroyItem == value) FOnDestroyItem = null; }
      }

      public TLMDDestroyItemEvent get_OnDestroyItem()
      {
        return FOnDestroyItem;
      }
    }
  }
}
