using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomComponent;

namespace ZALNETOR.Vcl.ZALNETORBase
{
  /// <summary>
  ///  A collection owned by one of the library's components: the designer and the filer find
  ///  the component through GetOwner. Its items are of the class the item class reference names.
  /// </summary>
  public class TLMDCollection : TCollection
  {
    /// <summary>Class reference of TLMDCollection; creates a collection for an owner.</summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class CollectionFactory : TClass
    {
      public static CollectionFactory Instance;

      public CollectionFactory()
      {
        FInstanceTypeHandle = typeof(TLMDCollection).TypeHandle;
      }

      static CollectionFactory()
      {
        Instance = new CollectionFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDCollection).TypeHandle);
      }

      public virtual object CreateInstance(TLMDCustomComponent Owner)
      {
        return new TLMDCollection(Owner, TClass.ClassOf(typeof(TCollectionItem)));
      }
    }

    internal TLMDCustomComponent FOwner;
    protected bool Disposed_;

    public TLMDCollection(TLMDCustomComponent Owner, TClass ItemClass) : base(ItemClass)
    {
      FOwner = Owner;
    }

    protected internal override MarshalByRefObject GetOwner()
    {
      return FOwner;
    }

    public override void Destroy()
    {
      base.Destroy();
    }
  }
}
