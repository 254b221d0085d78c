/*
 * Holds the list of defined states for a face controller, each a TLMDCFCStateObject created
 * through the factory passed to the base constructor. FObjects links the list to the setting
 * objects its states draw on. ItemByKind finds the first state whose kind matches a given byte key
 * using Unit.LMDCFCCompareStates. Synchronize and SynchronizeNames pass the same call to each
 * state in index order. The static constructors make sure Unit is initialised before the
 * collection or its factory is used.
 */
using System;
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORBase;
namespace ZALNETOR.Vcl.LMDCFCStateObject
{
	public partial class TLMDCFCStateObjects : TLMDCollection
	{
		/// <summary>
		/// Shared setting objects, set through SettingsObjects; the collection stores the reference
		/// and does not copy it.
		/// </summary>
		internal LMDCFCSettingObject.TLMDCFCSettingObjects FObjects;

		internal TLMDCFCStateObject GetItem(int Index)
		{
			return base.GetItem(Index) as TLMDCFCStateObject;
		}
	
		internal void SetItem(int Index, TLMDCFCStateObject Value)
		{
			base.SetItem(Index, Value);
		}
	
		internal void SetObjects(LMDCFCSettingObject.TLMDCFCSettingObjects aValue)
		{
			FObjects = aValue;
		}
	
		/// <summary>
		/// Left empty, so a change to an item triggers no collection-wide work.
		/// </summary>
		protected internal override void Update(Borland.Vcl.Classes.TCollectionItem Item)
		{
		}
	
		public TLMDCFCStateObjects(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent Owner)
			: base(Owner, TLMDCFCStateObject.TLMDCFCStateObjectFactory.Instance)
		{
		}
	
		public override void Destroy()
	    {
	    	// Guards against repeated calls, so base.Destroy runs only once.
	    	if(!Disposed_)
	    	{
				base.Destroy();
	    		Disposed_ = true;
	    	}
		}
	
		public TLMDCFCStateObject Add()
		{
			return base.Add() as TLMDCFCStateObject;
		}
	
		/// <summary>
		/// Returns the index of the first state whose kind compares true against Index, or -1 when
		/// none match or the collection is empty.
		/// </summary>
		public int ItemByKind(byte[] Index)
		{
			// Works on a copy, so the caller's array is never the one passed to the comparison.
			Index = (byte[])Index.Clone();
			int i;
			int Result = -1;
	
			for (i=0; i<=(Count-1); i++)
				if (Unit.LMDCFCCompareStates(Index, this[i].getKind()) != false)
				{
					Result = i;
					break;
				}
			return Result;
		}
	
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public TLMDCFCStateObject this[int Index]
		{
			get
			{	return GetItem(Index);	}
			set
			{	SetItem(Index, value);	}
		}
	
		[System.ComponentModel.Browsable(false)]
		public LMDCFCSettingObject.TLMDCFCSettingObjects SettingsObjects
		{
			get
			{	return FObjects;	}
			set
			{	SetObjects(value);	}
		}
		// Public methods
		public void Synchronize()
		{
			for (int _i=0; _i<Count; _i++)
			   this[_i].Synchronize();
		}
		public void SynchronizeNames()
		{
			for (int _i=0; _i<Count; _i++)
			   this[_i].SynchronizeName();
		}
		static TLMDCFCStateObjects()
    	{
    		// Runs Unit's static constructor before any instance of this collection exists.
    		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    	}
		[System.CLSCompliant(false)]
	    [System.Runtime.InteropServices.ComVisible(false)]
		public partial class StateObjectsClassFactory : TLMDCollection.CollectionFactory
		{
			public static new StateObjectsClassFactory Instance;
			public StateObjectsClassFactory() : base()
			{
				// Records the collection type this factory stands for and chains it to the base
				// collection factory.
				FInstanceTypeHandle = typeof(ZALNETOR.Vcl.LMDCFCStateObject.TLMDCFCStateObjects).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORBase.TLMDCollection.CollectionFactory.Instance;
			}
			/// <summary>
			/// Publishes the single factory instance in Instance and then runs the collection's static
			/// constructor, so Unit is initialised before any instance is created.
			/// </summary>
			static StateObjectsClassFactory()
			{
				Instance = new ZALNETOR.Vcl.LMDCFCStateObject.TLMDCFCStateObjects.StateObjectsClassFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCFCStateObject.TLMDCFCStateObjects).TypeHandle);
			}
	
			/// <summary>
			/// Builds a new collection owned by Owner; the caller receives it typed as object.
			/// </summary>
			public override System.Object CreateInstance(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent Owner)
			{
				return 
					new ZALNETOR.Vcl.LMDCFCStateObject.TLMDCFCStateObjects(Owner);
			}
		}
	}
}
