using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBuffer;

namespace ZALNETOR.Vcl
{
  namespace ZALNETORList
  {
    ////////////////////////////////////////////////////////////////////////////////
    //  TLMDList
    ////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    ///  The TLMDList class defines the double link list. This is a list with 
    ///  current member functionality with recognized functionality as First, Next, 
    ///  Prev, Last and so on.
    /// </summary>
    public class TLMDList : TLMDBuffer
    {
      protected TLMDBiDynNode FRoot;
      protected TLMDBiDynNode FLast;
      protected TLMDBiDynNode FCurrent;
      private TLMDCompareItemEvent FOnCompareItem;

      /// <summary>Allocates a node.</summary>
      internal TLMDBiDynNode AllocNode()
      {
        // Every node the list creates comes from here, and FreeNode is its counterpart.
        return new TLMDBiDynNode();
      }

      /// <summary>Deletes a node.</summary>
      /// <param name = "Node">The node</param>
      internal void FreeNode(TLMDBiDynNode Node)
      {
        if (Node != null)
          Node.Free();
      }

      /// <summary>Sets the node to the first node of the list.</summary>
      /// <param name = "node">The node.</param>
      protected internal override void FirstNode(ref object node)
      {
        node = FRoot;
      }

      /// <summary>Moves the node to the next node.</summary>
      /// <param name = "node">The node.</param>
      protected internal override void NextNode(ref object node)
      {
        // A null node stays null, so iteration through the base class stops at EOFBuffer.
        if (node != null)
          node = (node as TLMDBiDynNode).next;
      }

      /// <summary>Returns the Item from a specific node.</summary>
      /// <param name = "node">The node.</param>
      protected internal override object GetItem(object node)
      {
        // The node must be non-null and a TLMDBiDynNode; otherwise the cast yields null and the
        // access throws.
        return (node as TLMDBiDynNode).item;
      }

      /// <summary>Returns true when the end of the buffer is reached.</summary>
      /// <param name = "node">Pointer at the node.</param>
      protected internal override bool EOFBuffer(object node)
      {
        return (node == null);
      }

      /// <summary>Replaces an object with another object at a certain position.</summary>
      protected internal void SetItem(int index, object item)
      {
        // Seek may leave FCurrent where it was when the index is out of range, so the assignment
        // goes to whatever node is current.
        Seek(index);
        if (FCurrent != null)
          FCurrent.item = item;
      }

      /// <summary>Constructor for the list object.</summary>
      public TLMDList() : base()
      {
        FRoot = null;
        FLast = null;
        FCurrent = null;
      }

      /// <summary>Destructor for the list object.</summary>
      public override void Dispose()
      {
        // The guard makes repeated Dispose calls harmless. Clear runs first so that every node is
        // freed before the base class is torn down.
        if (!Disposed_)
        {
          Clear();
          FRoot = null;
          FCurrent = null;
          FLast = null;
          base.Dispose();
          Disposed_ = true;
        }
      }

      /// <summary>Returns the Item, the object; a Get-operation.</summary>
      public object Item()
      {
        object res = null;
        if (FCurrent != null)
          res = FCurrent.item;
        return res;
      }

      /// <summary>Moves to the first item in the list.</summary>
      public void First()
      {
        object pn = null;
        FirstNode(ref pn);
        FCurrent = pn as TLMDBiDynNode;
      }

      /// <summary>Moves to the next item in the list.</summary>
      public void Next()
      {
        // When there is no current position, Next starts at the first item. At the last item it
        // stays put instead of becoming null.
        if (FCurrent == null)
          First();
        else if (FCurrent.next != null)
        {
          object pn = FCurrent;
          NextNode(ref pn);
          FCurrent = pn as TLMDBiDynNode;
        }
      }

      /// <summary>Moves to the last item in the list.</summary>
      public void Last()
      {
        FCurrent = FLast;
      }

      /// <summary>Moves to the previous item in the list.</summary>
      public void Prev()
      {
        // At the first item, or when nothing is current, the position does not change.
        if (FCurrent != null)
          if (FCurrent.prev != null)
            FCurrent = FCurrent.prev;
      }

      /// <summary>True if current position is the last item.</summary>
      public bool isLast()
      {
        // On an empty list, both values are null and this returns true.
        return (FCurrent == FLast);
      }

      /// <summary>Seeks an item at a certain list index.</summary>
      public void Seek(int index)
      {
        // Indices are 1-based: 1 is the first item and FCount is the last. An index above FCount
        // leaves the position unchanged.
        int i;
        if (index <= FCount)
        {
          // The walk starts from whichever end is nearer. For example, with FCount of 10, index 3
          // walks forward from First, and index 5 or higher walks backward from Last.
          if (FCount / 2 > index)
          {
            First();
            i = 1;
            // Index 0 or a negative index stops at the first item, because the loop never runs.
            if (i < index)
              do
              {
                i++;
                Next();
              } while (i < index);
          }
          else
          {
            Last();
            i = FCount;
            if (i > index)
              do
              {
                i--;
                Prev();
              } while (i > index);
          }
        }
      }

      /// <summary>True if list is empty.</summary>
      public override bool isEmpty()
      {
        return FRoot == null;
      }

      /// <summary>True if list is full.</summary>
      public override bool isFull()
      {
        bool res = false;
        // -1 means no limit on the number of entries.
        if (MaxEntries != -1)
          res = Count >= FMaxEntries;
        return res;
      }

      /// <summary>Adds an item at the end of the list, becomes last.</summary>
      public override void Put(object item)
      {
        TLMDBiDynNode newNode;
        // When the list is full, the item is silently dropped.
        if ((MaxEntries == -1) || (Count < MaxEntries))
        {
          newNode = AllocNode();
          newNode.item = item;
          newNode.prev = null;
          newNode.next = null;
          FCount++;
          // Only the first item added to an empty list becomes current. Later puts leave the
          // current position alone.
          if (FRoot == null)
          {
            FRoot = newNode;
            FLast = newNode;
            FCurrent = newNode;
          }
          else
          {
            FLast.next = newNode;
            newNode.prev = FLast;
            FLast = newNode;
          }
        }
      }

      /// <summary>Extracts the current item and removes it from the list.</summary>
      public override object Get()
      {
        TLMDBiDynNode ANode;
        object res = null;
        if (FCurrent != null)
        {
          res = FCurrent.item;
          // The neighbours are relinked around the current node, updating FRoot and FLast when it
          // is at either end.
          ANode = FCurrent.prev;
          if (ANode != null)
            ANode.next = FCurrent.next;
          else
            FRoot = FCurrent.next;
          ANode = FCurrent.next;
          if (ANode != null)
            ANode.prev = FCurrent.prev;
          else
            FLast = FCurrent.prev;
          FCount--;
          FreeNode(FCurrent);
          // After removal, the successor becomes current. Removing the last item leaves no current
          // position, so a following Next restarts at First.
          FCurrent = ANode;
        }
        return res;
      }

      /// <summary>Gets and removes the current node.</summary>
      public new object extract()
      {
        return Get();
      }

      /// <summary>Extracts the node at a certain index and returns the item.</summary>
      public object extractByNr(int index)
      {
        Seek(index);
		object res = Get();
        return res;
      }

      /// <summary>Gets the item from a certain index.</summary>
      public object GetItemByNr(int index)
      {
        Seek(index);
        if (FCurrent != null)
          return GetItem(FCurrent);
        else
          return null;
      }

      /// <summary>Removes and deletes the current item.</summary>
      public void Delete()
      {
        // When OnDestroyItem is set, the removed item is passed to it for disposal. Otherwise the
        // item is only unlinked.
        if (get_OnDestroyItem() != null)
          get_OnDestroyItem()(this, Get());
        else
          Get();
      }

      /// <summary>Inserts an item after the current position in the list.</summary>
      public void Insert(object item)
      {
        TLMDBiDynNode newNode;
        if ((MaxEntries == -1) || (Count < MaxEntries))
          if (FCurrent == null)
            Put(item);
          else
          {
            newNode = AllocNode();
            newNode.item = item;
            newNode.prev = FCurrent;
            newNode.next = FCurrent.next;
            if (newNode.next != null)
              newNode.next.prev = newNode;
            FCurrent.next = newNode;
            // FLast must follow an insertion at the tail, or Put and Last would lose the new node.
            if (FCurrent == FLast)
              FLast = newNode;
            FCount++;
          }
      }

      /// <summary>Inserts an item after the item at a certain index in the list.</summary>
      public void InsertAt(object item, int index)
      {
        // Inserts after the item at a 1-based index. An index outside the list inserts after
        // whatever node is current.
        Seek(index);
        Insert(item);
      }

      /// <summary>Overriden Clear method. Clears the whole content of the list.</summary>
      public override void Clear()
      {
        while (FRoot != null)
        {
          // The successor is saved before the head is freed, so the walk never reads a freed node.
          FCurrent = FRoot.next;
          FreeNode(FRoot);
          if (FCurrent != null)
            FCurrent.prev = null;
          FRoot = FCurrent;
        }
        FCurrent = null;
        FLast = null;
        FCount = 0;
      }

      /// <summary>Loads the entire list from a stream.</summary>
      /// <param name = "Stream">The stream.</param>
      public override void LoadFromStream(Borland.Vcl.Classes.TStream Stream)
      {
        // The base load runs between BeginUpdate and EndUpdate, and afterwards the position is
        // reset to the first item.
        BeginUpdate();
        base.LoadFromStream(Stream);
        EndUpdate();
        First();
      }


      /// <summary>Allows array access to the TLMDList object.</summary>
      [System.Runtime.CompilerServices.IndexerName("Items")]
      [Browsable(false)]
      public object this[int index]
      {
        get { return GetItemByNr(index); }
        set { SetItem(index, value); }
      }

      /// <summary>
      ///  Allows you to assign an event handler for the OnCompareItem event, which 
      ///  is used to compare two node items. The method pointed to in the event must 
      ///  have the prototype:
      /// 
      ///  def MyCompareNodes (Sender: TObject; Node1, Node2: TObject;
      ///  VAR Compare: Integer);
      /// </summary>
      [Browsable(false)]
      public new event TLMDCompareItemEvent OnCompareItem
      {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
          // Only one handler is kept. Adding a second handler replaces the first.
          set_OnCompareItem(value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
          // A handler is removed only if it is the one currently stored.
          if (get_OnCompareItem() == value)
            set_OnCompareItem(null);
        }
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TLMDCompareItemEvent get_OnCompareItem()
      {
          return FOnCompareItem;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnCompareItem(TLMDCompareItemEvent Value)
      {
          FOnCompareItem = Value;
      }
    }
  }
}
