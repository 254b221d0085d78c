// Stand-in for Borland.Vcl.Classes: persistent objects, components and their owner/notification
// rules, lists, string lists, collections, streams and the filer (TFiler, TReader, TWriter) that
// streams DefineProperties data in this stand-in's own simple binary format.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace Borland.Vcl.Classes
{
  public partial class Unit
  {
    static Unit() { }

    public const ushort fmCreate = 0xFFFF;

    /// <summary>A window whose messages go to Method (as Borland.Vcl.WinUtils.AllocateHWnd makes it).</summary>
    public static int AllocateHWnd(Borland.Vcl.WinUtils.TWndMethod Method)
    {
      return Borland.Vcl.WinUtils.Unit.AllocateHWnd(Method);
    }

    /// <summary>Destroys a window made by AllocateHWnd.</summary>
    public static void DeallocateHWnd(int Wnd)
    {
      Borland.Vcl.WinUtils.Unit.DeallocateHWnd(Wnd);
    }
  }

  public delegate void TNotifyEvent(object Sender);
  public delegate void TStreamProc(TStream Stream);
  public delegate void TReaderProc(TReader Reader);
  public delegate void TWriterProc(TWriter Writer);
  public delegate void TGetChildProc(Component Child);
  public delegate void TGetStrProc(string S);

  public enum TOperation { opInsert, opRemove }

  /// <summary>A help context number (a subrange of Integer).</summary>
  public enum THelpContext { MinValue = -int.MaxValue, MaxValue = int.MaxValue }

  public enum TThreadPriority { tpIdle, tpLowest, tpLower, tpNormal, tpHigher, tpHighest, tpTimeCritical }

  [Flags]
  public enum TShiftState { ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }

  [Flags]
  public enum TComponentState
  {
    Empty = 0, csLoading = 1, csReading = 2, csWriting = 4, csDestroying = 8, csDesigning = 16,
    csAncestor = 32, csUpdating = 64, csFixups = 128, csFreeNotification = 256, csInline = 512,
    csDesignInstance = 1024
  }

  public class EStreamError : Exception { public EStreamError(string message) : base(message) { } }
  public class EReadError : EStreamError { public EReadError(string message) : base(message) { } }
  public class EFilerError : EStreamError { public EFilerError(string message) : base(message) { } }
  public class EListError : Exception { public EListError(string message) : base(message) { } }
  public class EComponentError : Exception { public EComponentError(string message) : base(message) { } }

  /// <summary>An object that can copy another's state and define extra streamed data.</summary>
  public class TPersistent : MarshalByRefObject
  {
    /// <summary>Copies Source into this object: Source's AssignTo does it, else EConvertError.</summary>
    public virtual void Assign(MarshalByRefObject Source)
    {
      if (Source is TPersistent p)
        p.AssignTo(this);
      else
        AssignError(Source);
    }

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      if (Dest is TPersistent p)
        p.AssignError(this);
      else
        throw new Borland.Vcl.SysUtils.EConvertError("Cannot assign to " + (Dest == null ? "nil" : Dest.GetType().Name));
    }

    internal void AssignError(object Source)
    {
      throw new Borland.Vcl.SysUtils.EConvertError("Cannot assign a " + (Source == null ? "nil" : Source.GetType().Name) + " to a " + GetType().Name);
    }

    protected internal virtual void DefineProperties(TFiler Filer) { }

    protected internal virtual MarshalByRefObject GetOwner() { return null; }
  }

  /// <summary>
  ///  A component: owner and owned components, name, state, free notifications, Loaded.
  ///  It is a System.ComponentModel.Component, as in Delphi for .NET.
  /// </summary>
  public class TComponent : Component, IDisposable, IHasParent
  {
    internal TComponent FOwner;
    internal List<Component> FComponents;
    internal List<TComponent> FFreeNotifies;
    internal string FName = "";
    internal TComponentState FComponentState;
    internal int FTag;
    internal int FDesignInfo;
    internal bool FSubComponent;
    protected bool Disposed_;

    public TComponent(Component AOwner)
    {
      if (AOwner is TComponent owner)
        owner.InsertComponent(this);
    }

    public TComponent Owner { get { return FOwner; } }

    /// <summary>The owner, as TPersistent.GetOwner gives it.</summary>
    protected internal virtual MarshalByRefObject GetOwner() { return FOwner; }

    public string Name
    {
      get { return FName; }
      set { SetName(value); }
    }

    /// <summary>A number for the program's own use; published with default 0, so it is not stored while 0.</summary>
    [DefaultValue(0)]
    public int Tag { get { return FTag; } set { FTag = value; } }

    public TComponentState ComponentState { get { return FComponentState; } }

    /// <summary>Marks the component as part of its owner (a sub-component), kept and streamed with the owner.</summary>
    public void SetSubComponent(bool IsSubComponent) { FSubComponent = IsSubComponent; }

    public int ComponentCount { get { return FComponents == null ? 0 : FComponents.Count; } }

    public Component get_Components(int Index) { return FComponents[Index]; }

    protected internal virtual void SetName(string NewName)
    {
      // This stub stores the name as given, with no check that it is a valid identifier or unique
      // among the owner's components. The VCL raises EComponentError in those cases, so a
      // duplicate or malformed name goes unnoticed here.
      FName = NewName ?? "";
    }

    public void InsertComponent(TComponent AComponent)
    {
      if (AComponent.FOwner != null)
        AComponent.FOwner.RemoveComponent(AComponent);
      if (FComponents == null)
        FComponents = new List<Component>();
      FComponents.Add(AComponent);
      AComponent.FOwner = this;
      // A component put on a form in the designer is designed too, from its constructor on.
      if ((FComponentState & TComponentState.csDesigning) != 0)
        AComponent.SetDesigning(true);
      Notification(AComponent, TOperation.opInsert);
    }

    public void RemoveComponent(TComponent AComponent)
    {
      Notification(AComponent, TOperation.opRemove);
      FComponents?.Remove(AComponent);
      AComponent.FOwner = null;
    }

    public void RemoveComponent(Component AComponent) { RemoveComponent((TComponent)AComponent); }

    /// <summary>Has this component told when AComponent is destroyed.</summary>
    public void FreeNotification(TComponent AComponent)
    {
      if (AComponent == null || AComponent == this)
        return;
      if (FFreeNotifies == null)
        FFreeNotifies = new List<TComponent>();
      if (!FFreeNotifies.Contains(AComponent))
        FFreeNotifies.Add(AComponent);
      if (AComponent.FFreeNotifies == null)
        AComponent.FFreeNotifies = new List<TComponent>();
      if (!AComponent.FFreeNotifies.Contains(this))
        AComponent.FFreeNotifies.Add(this);
      FComponentState |= TComponentState.csFreeNotification;
    }

    public void RemoveFreeNotification(TComponent AComponent)
    {
      FFreeNotifies?.Remove(AComponent);
      AComponent?.FFreeNotifies?.Remove(this);
    }

    /// <summary>
    ///  Told when a component is inserted into or removed from the owner, or destroyed. The owned
    ///  components are told too, the one concerned among them (RemoveComponent tells before it
    ///  takes the component out), so a component learns that it leaves its owner.
    /// </summary>
    protected internal virtual void Notification(Component AComponent, TOperation Operation)
    {
      if (Operation == TOperation.opRemove && AComponent is TComponent c)
        RemoveFreeNotification(c);
      if (FComponents != null)
        foreach (Component child in FComponents.ToArray())
          if (child is TComponent tc)
            tc.Notification(AComponent, Operation);
    }

    /// <summary>Called once the component's properties are read; clears csLoading.</summary>
    protected internal virtual void Loaded()
    {
      FComponentState &= ~TComponentState.csLoading;
    }

    protected internal virtual void DefineProperties(TFiler Filer) { }

    protected internal virtual void ReadState(TReader Reader)
    {
      Reader.ReadData(this);
    }

    protected internal void SetDesigning(bool Value)
    {
      if (Value) FComponentState |= TComponentState.csDesigning;
      else FComponentState &= ~TComponentState.csDesigning;
      if (FComponents != null)
        foreach (Component c in FComponents)
          if (c is TComponent tc)
            tc.SetDesigning(Value);
    }

    internal void SetState(TComponentState State, bool On)
    {
      if (On) FComponentState |= State;
      else FComponentState &= ~State;
    }

    public virtual void Assign(MarshalByRefObject Source)
    {
      if (Source is TPersistent p)
        p.AssignTo(this);
      else
        throw new Borland.Vcl.SysUtils.EConvertError("Cannot assign a " + (Source == null ? "nil" : Source.GetType().Name) + " to a " + GetType().Name);
    }

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      throw new Borland.Vcl.SysUtils.EConvertError("Cannot assign a " + GetType().Name + " to a " + (Dest == null ? "nil" : Dest.GetType().Name));
    }

    public virtual void GetChildren(TGetChildProc Proc, Component Root) { }

    /// <summary>Whether the component is placed in a parent (a control in its parent control); none here.</summary>
    public virtual bool HasParent() { return false; }

    /// <summary>The owner of the children a form file reads for this component; null for the root.</summary>
    protected internal virtual Component GetChildOwner() { return null; }

    /// <summary>Destroys the component: Destroy, then the .NET disposal.</summary>
    public new virtual void Dispose()
    {
      Destroy();
    }

    /// <summary>
    ///  Tells the components that asked for it, frees the owned components and leaves
    ///  the owner.
    /// </summary>
    public virtual void Destroy()
    {
      if ((FComponentState & TComponentState.csDestroying) != 0 && FOwner == null && FComponents == null)
        return;
      FComponentState |= TComponentState.csDestroying;
      if (FFreeNotifies != null)
        foreach (TComponent c in FFreeNotifies.ToArray())
          c.Notification(this, TOperation.opRemove);
      FFreeNotifies = null;
      if (FComponents != null)
      {
        foreach (Component c in FComponents.ToArray())
          if (c is TComponent tc)
          {
            tc.FComponentState |= TComponentState.csDestroying;
            RemoveComponent(tc);
            ((IDisposable)tc).Dispose();
          }
        FComponents = null;
      }
      FOwner?.RemoveComponent(this);
      base.Dispose();
    }
  }

  /// <summary>A non-visual container of components, like a form without a window.</summary>
  public class TDataModule : TComponent
  {
    public TDataModule(Component AOwner) : base(AOwner) { }
  }

  /// <summary>TComponent's HasParent, as the compiler reaches it through TComponentHelper on any Component.</summary>
  public interface IHasParent
  {
    bool HasParent();
  }

  /// <summary>TComponent's members, as Delphi for .NET reaches them on any Component.</summary>
  public static class TComponentHelper
  {
    public static TComponentState get_ComponentState(Component c) { return (c as TComponent)?.FComponentState ?? TComponentState.Empty; }
    public static Component get_Owner(Component c) { return (c as TComponent)?.FOwner; }
    public static string get_Name(Component c) { return c is TComponent tc ? tc.FName : c?.Site?.Name ?? ""; }
    public static void set_Name(Component c, string value) { if (c is TComponent tc) tc.SetName(value); }
    public static int get_ComponentCount(Component c) { return (c as TComponent)?.ComponentCount ?? 0; }
    public static Component get_Components(Component c, int Index) { return ((TComponent)c).get_Components(Index); }
    public static int get_Tag(Component c) { return (c as TComponent)?.FTag ?? 0; }
    public static void set_Tag(Component c, int value) { if (c is TComponent tc) tc.FTag = value; }
    public static int get_DesignInfo(Component c) { return (c as TComponent)?.FDesignInfo ?? 0; }
    public static void set_DesignInfo(Component c, int value) { if (c is TComponent tc) tc.FDesignInfo = value; }
  }

  public delegate int TListSortCompare(object Item1, object Item2);

  /// <summary>The class reference type of TPersistent (class of TPersistent), as TAliasType names it.</summary>
  public class TPersistentClass : Borland.Delphi.System.TClass { }

  /// <summary>A list of objects.</summary>
  public class TList
  {
    /// <summary>Sorts the list with Compare (a stable sort).</summary>
    public void Sort(TListSortCompare Compare)
    {
      // This stub sorts stably: items that Compare calls equal keep their order through the index
      // tie-break. The VCL's TList.Sort is a quicksort that can reorder equal items.
      var sorted = new List<object>(FList);
      int i = 0;
      var keyed = sorted.ConvertAll(o => new KeyValuePair<int, object>(i++, o));
      keyed.Sort((a, b) => { int c = Compare(a.Value, b.Value); return c != 0 ? c : a.Key.CompareTo(b.Key); });
      FList.Clear();
      foreach (var k in keyed) FList.Add(k.Value);
    }

    /// <summary>
    /// An index out of range raises the ArgumentOutOfRangeException of List in this stub. The VCL's
    /// TList raises EListError instead.
    /// </summary>
    protected List<object> FList = new List<object>();

    public int Count { get { return FList.Count; } }
    public int Add(object Item) { FList.Add(Item); return FList.Count - 1; }
    public void Insert(int Index, object Item) { FList.Insert(Index, Item); }
    public void Delete(int Index) { FList.RemoveAt(Index); }

    /// <summary>Moves the item at CurIndex to NewIndex.</summary>
    public void Move(int CurIndex, int NewIndex)
    {
      if (CurIndex == NewIndex) return;
      object item = FList[CurIndex];
      FList.RemoveAt(CurIndex);
      FList.Insert(NewIndex, item);
    }
    public int Remove(object Item) { int i = FList.IndexOf(Item); if (i >= 0) FList.RemoveAt(i); return i; }
    public int IndexOf(object Item) { return FList.IndexOf(Item); }
    public virtual void Clear() { FList.Clear(); }
    public object this[int Index] { get { return FList[Index]; } set { FList[Index] = value; } }
    public object get_Items(int Index) { return FList[Index]; }
    public void set_Items(int Index, object Value) { FList[Index] = Value; }
  }

  /// <summary>A list of strings, each with an object.</summary>
  public abstract class TStrings : TPersistent
  {
    protected int FUpdateCount;

    public abstract int Count { get; }
    public abstract string get_Strings(int Index);
    public abstract void set_Strings(int Index, string Value);
    public abstract object get_Objects(int Index);
    public abstract void set_Objects(int Index, object Value);
    public abstract void Insert(int Index, string S);
    public abstract void InsertObject(int Index, string S, object AObject);
    public abstract void Delete(int Index);
    public abstract void Clear();

    public string this[int Index]
    {
      get { return get_Strings(Index); }
      set { set_Strings(Index, value); }
    }

    public virtual int Add(string S) { return AddObject(S, null); }

    public virtual int AddObject(string S, object AObject)
    {
      int i = Count;
      InsertObject(i, S, AObject);
      return i;
    }

    public void AddStrings(TStrings Strings)
    {
      BeginUpdate();
      for (int i = 0; i < Strings.Count; i++)
        AddObject(Strings.get_Strings(i), Strings.get_Objects(i));
      EndUpdate();
    }

    public virtual int IndexOf(string S)
    {
      // This stub compares ordinally, ignoring case. The VCL's TStrings compares with
      // AnsiCompareText, which follows the user's locale, so some non-ASCII strings match here but
      // not there, or the reverse.
      for (int i = 0; i < Count; i++)
        if (string.Compare(get_Strings(i), S, StringComparison.OrdinalIgnoreCase) == 0)
          return i;
      return -1;
    }

    public int IndexOfObject(object AObject)
    {
      for (int i = 0; i < Count; i++)
        if (Equals(get_Objects(i), AObject))
          return i;
      return -1;
    }

    public int IndexOfName(string Name)
    {
      for (int i = 0; i < Count; i++)
      {
        string s = get_Strings(i);
        int p = s.IndexOf('=');
        if (p >= 0 && string.Compare(s.Substring(0, p), Name, StringComparison.OrdinalIgnoreCase) == 0)
          return i;
      }
      return -1;
    }

    public string get_Names(int Index)
    {
      string s = get_Strings(Index);
      int p = s.IndexOf('=');
      return p >= 0 ? s.Substring(0, p) : "";
    }

    public string get_Values(string Name)
    {
      int i = IndexOfName(Name);
      return i >= 0 ? get_Strings(i).Substring(Name.Length + 1) : "";
    }

    public void set_Values(string Name, string Value)
    {
      int i = IndexOfName(Name);
      if (string.IsNullOrEmpty(Value))
      {
        if (i >= 0) Delete(i);
      }
      else if (i >= 0)
        set_Strings(i, Name + "=" + Value);
      else
        Add(Name + "=" + Value);
    }

    public virtual void Move(int CurIndex, int NewIndex)
    {
      if (CurIndex == NewIndex) return;
      string s = get_Strings(CurIndex);
      object o = get_Objects(CurIndex);
      Delete(CurIndex);
      InsertObject(NewIndex, s, o);
    }

    public virtual void Exchange(int Index1, int Index2)
    {
      string s = get_Strings(Index1);
      object o = get_Objects(Index1);
      set_Strings(Index1, get_Strings(Index2));
      set_Objects(Index1, get_Objects(Index2));
      set_Strings(Index2, s);
      set_Objects(Index2, o);
    }

    public void BeginUpdate() { FUpdateCount++; }
    public void EndUpdate() { if (FUpdateCount > 0) FUpdateCount--; if (FUpdateCount == 0) Changed(); }
    protected virtual void Changed() { }

    /// <summary>The strings, each followed by a line break.</summary>
    public string Text
    {
      get
      {
        var sb = new StringBuilder();
        for (int i = 0; i < Count; i++)
          sb.Append(get_Strings(i)).Append("\r\n");
        return sb.ToString();
      }
      set
      {
        BeginUpdate();
        Clear();
        if (!string.IsNullOrEmpty(value))
        {
          string[] lines = value.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
          int n = lines.Length;
          if (n > 0 && lines[n - 1].Length == 0) n--;
          for (int i = 0; i < n; i++)
            Add(lines[i]);
        }
        EndUpdate();
      }
    }

    public string CommaText
    {
      get
      {
        var parts = new List<string>();
        for (int i = 0; i < Count; i++)
        {
          string s = get_Strings(i);
          parts.Add(s.IndexOfAny(new[] { ' ', ',', '"' }) >= 0 || s.Length == 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s);
        }
        return string.Join(",", parts);
      }
      set
      {
        BeginUpdate();
        Clear();
        int i = 0;
        string v = value ?? "";
        while (i < v.Length)
        {
          var sb = new StringBuilder();
          if (v[i] == '"')
          {
            i++;
            while (i < v.Length && !(v[i] == '"' && (i + 1 >= v.Length || v[i + 1] != '"')))
            {
              if (v[i] == '"') i++;
              sb.Append(v[i++]);
            }
            i++;
          }
          else
            while (i < v.Length && v[i] != ',' && v[i] != ' ')
              sb.Append(v[i++]);
          Add(sb.ToString());
          while (i < v.Length && (v[i] == ',' || v[i] == ' ')) i++;
        }
        EndUpdate();
      }
    }

    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TStrings s)
      {
        BeginUpdate();
        Clear();
        AddStrings(s);
        EndUpdate();
      }
      else
        base.Assign(Source);
    }

    public virtual void LoadFromStream(TStream Stream)
    {
      int size = (int)(Stream.Size - Stream.Position);
      byte[] data = new byte[size];
      Stream.ReadBuffer(data, size);
      Text = Encoding.Default.GetString(data);
    }

    public virtual void SaveToStream(TStream Stream)
    {
      byte[] data = Encoding.Default.GetBytes(Text);
      Stream.WriteBuffer(data, data.Length);
    }

    public virtual void LoadFromFile(string FileName)
    {
      Text = File.ReadAllText(FileName, Encoding.Default);
    }

    public virtual void SaveToFile(string FileName)
    {
      File.WriteAllText(FileName, Text, Encoding.Default);
    }
  }

  public enum TDuplicates { dupIgnore, dupAccept, dupError }

  /// <summary>A string list kept in memory, optionally sorted.</summary>
  public class TStringList : TStrings, IDisposable
  {
    readonly List<KeyValuePair<string, object>> FItems = new List<KeyValuePair<string, object>>();
    bool FSorted;
    public TDuplicates Duplicates;

    /// <summary>Told after each change (outside BeginUpdate/EndUpdate); assigned with =.</summary>
    public TNotifyEvent OnChange;

    /// <summary>Frees the list: the strings go without telling OnChange.</summary>
    public void Dispose()
    {
      OnChange = null;
      FItems.Clear();
    }

    public override int Count { get { return FItems.Count; } }
    public override string get_Strings(int Index) { Check(Index); return FItems[Index].Key; }
    public override void set_Strings(int Index, string Value) { Check(Index); FItems[Index] = new KeyValuePair<string, object>(Value, FItems[Index].Value); Changed(); }
    public override object get_Objects(int Index) { Check(Index); return FItems[Index].Value; }
    /// <summary>
    /// In this stub, changing an object does not call Changed, so OnChange is not told. The VCL's
    /// TStringList reports this change as it reports a string change.
    /// </summary>
    public override void set_Objects(int Index, object Value) { Check(Index); FItems[Index] = new KeyValuePair<string, object>(FItems[Index].Key, Value); }

    void Check(int Index)
    {
      if (Index < 0 || Index >= FItems.Count)
        throw new EListError("List index out of bounds (" + Index + ")");
    }

    public override void Insert(int Index, string S) { InsertObject(Index, S, null); }

    /// <summary>
    /// This stub inserts at any index even while Sorted is on, and so does set_Strings. The VCL's
    /// TStringList raises EListError for both on a sorted list.
    /// </summary>
    public override void InsertObject(int Index, string S, object AObject)
    {
      FItems.Insert(Index, new KeyValuePair<string, object>(S, AObject));
      Changed();
    }

    public override int AddObject(string S, object AObject)
    {
      if (!FSorted)
        return base.AddObject(S, AObject);
      // This stub finds the place by a linear, ordinal, case-insensitive scan. The VCL finds it by
      // a binary search with AnsiCompareText, so the order of some non-ASCII strings can differ.
      int i = 0;
      while (i < FItems.Count && string.Compare(FItems[i].Key, S, StringComparison.OrdinalIgnoreCase) < 0)
        i++;
      if (i < FItems.Count && string.Compare(FItems[i].Key, S, StringComparison.OrdinalIgnoreCase) == 0)
      {
        if (Duplicates == TDuplicates.dupIgnore) return i;
        if (Duplicates == TDuplicates.dupError) throw new EListError("String list does not allow duplicates");
      }
      InsertObject(i, S, AObject);
      return i;
    }

    public override void Delete(int Index) { Check(Index); FItems.RemoveAt(Index); Changed(); }
    public override void Clear() { if (FItems.Count > 0) { FItems.Clear(); Changed(); } }

    public bool Sorted
    {
      get { return FSorted; }
      set
      {
        FSorted = value;
        if (value)
          FItems.Sort((a, b) => string.Compare(a.Key, b.Key, StringComparison.OrdinalIgnoreCase));
      }
    }

    protected override void Changed()
    {
      if (FUpdateCount == 0)
        OnChange?.Invoke(this);
    }
  }

  /// <summary>An item of a collection.</summary>
  public class TCollectionItem : TPersistent
  {
    /// <summary>The class reference of TCollectionItem (a collection's item class).</summary>
    public class MetaTCollectionItem : Borland.Delphi.System.TClass
    {
      public static MetaTCollectionItem Instance = new MetaTCollectionItem();

      public MetaTCollectionItem()
      {
        FInstanceTypeHandle = typeof(TCollectionItem).TypeHandle;
      }
    }

    internal TCollection FCollection;

    public TCollectionItem(TCollection Collection)
    {
      if (Collection != null)
        Collection.InsertItem(this);
    }

    public TCollection Collection { get { return FCollection; } }

    public int Index
    {
      get { return FCollection == null ? -1 : FCollection.FItems.IndexOf(this); }
      set
      {
        int cur = Index;
        if (cur >= 0 && value != cur)
        {
          FCollection.FItems.RemoveAt(cur);
          FCollection.FItems.Insert(value, this);
          FCollection.Changed();
        }
      }
    }

    protected void Changed(bool AllItems)
    {
      // This stub calls Update even while the collection is between BeginUpdate and EndUpdate. The
      // VCL's TCollectionItem.Changed reports nothing while the collection's update count is above
      // zero.
      FCollection?.Update(AllItems ? null : this);
    }

    protected internal override MarshalByRefObject GetOwner() { return FCollection; }

    /// <summary>The name the designer shows: the class name unless a descendant says more.</summary>
    protected internal virtual string GetDisplayName() { return GetType().Name; }

    public string DisplayName
    {
      get { return GetDisplayName(); }
      set { SetDisplayName(value); }
    }

    protected internal virtual void SetDisplayName(string Value) { Changed(false); }

    /// <summary>Leaves the collection.</summary>
    public virtual void Destroy()
    {
      if (FCollection != null)
      {
        FCollection.FItems.Remove(this);
        TCollection c = FCollection;
        FCollection = null;
        c.Changed();
      }
    }
  }

  /// <summary>A collection of items of one class, told of each change through Update.</summary>
  public class TCollection : TPersistent
  {
    /// <summary>The class reference of TCollection.</summary>
    public class MetaTCollection : Borland.Delphi.System.TClass
    {
      public static MetaTCollection Instance = new MetaTCollection();

      public MetaTCollection()
      {
        FInstanceTypeHandle = typeof(TCollection).TypeHandle;
      }
    }

    internal readonly List<TCollectionItem> FItems = new List<TCollectionItem>();
    readonly Type FItemClass;
    int FUpdateCount;

    public TCollection(Type ItemClass) { FItemClass = ItemClass; }

    /// <summary>A collection of the items of the referenced class.</summary>
    public TCollection(Borland.Delphi.System.TClass ItemClass) { FItemClass = ItemClass.InstanceType(); }

    protected internal TCollectionItem GetItem(int Index) { return FItems[Index]; }
    protected internal void SetItem(int Index, TCollectionItem Value) { FItems[Index].Assign(Value); }

    /// <summary>Frees the items; the collection being destroyed reports no more changes.</summary>
    public virtual void Destroy()
    {
      FUpdateCount = 1;
      foreach (TCollectionItem item in FItems.ToArray())
        item.Destroy();
    }

    public int Count { get { return FItems.Count; } }

    public TCollectionItem Add()
    {
      return (TCollectionItem)Activator.CreateInstance(FItemClass, new object[] { this });
    }

    internal void InsertItem(TCollectionItem Item)
    {
      FItems.Add(Item);
      Item.FCollection = this;
      Changed();
    }

    public void Delete(int Index)
    {
      TCollectionItem item = FItems[Index];
      // This stub only takes the item out of the collection and clears its Collection. The VCL's
      // TCollection.Delete also frees the item.
      FItems.RemoveAt(Index);
      item.FCollection = null;
      Changed();
    }

    public void Clear()
    {
      if (FItems.Count == 0) return;
      // This stub drops the items without freeing them and leaves each item's Collection pointing
      // here. The VCL's Clear frees every item, inside BeginUpdate and EndUpdate.
      FItems.Clear();
      Changed();
    }

    public TCollectionItem get_Items(int Index) { return FItems[Index]; }
    public void set_Items(int Index, TCollectionItem Value) { FItems[Index].Assign(Value); }

    public void BeginUpdate() { FUpdateCount++; }
    public void EndUpdate() { if (--FUpdateCount == 0) Changed(); }

    internal void Changed()
    {
      if (FUpdateCount == 0)
        Update(null);
    }

    protected internal virtual void Update(TCollectionItem Item) { }

    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TCollection c)
      {
        BeginUpdate();
        Clear();
        foreach (TCollectionItem item in c.FItems)
          Add().Assign(item);
        EndUpdate();
      }
      else
        base.Assign(Source);
    }
  }
}
