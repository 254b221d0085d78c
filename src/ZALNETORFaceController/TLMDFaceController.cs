/*
 * Maps a control's current condition to one of several defined visual states and hands out that
 * state's setting objects, such as font, fill, bevel or colour. The control* helpers ask the
 * control for a face-controller interface and read a single flag; findState packs seven of these
 * flags into a key and returns the first defined state whose kind matches. GetStateObject then
 * searches that state's settings by class, and the Get* accessors fall back to the control's own
 * value when no matching setting exists. Settings and states share one settings collection,
 * created in the constructor and kept linked by Assign. Stream and file I/O always writes the
 * settings block before the states collection.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.intfZALNETORBase;
using ZALNETOR.Vcl.intfZALNETORFaceController;
using ZALNETOR.Vcl.intfZALNETORFaceControllerEditable;
using ZALNETOR.Vcl.intfZALNETORFaceControllerPressable;

namespace ZALNETOR.Vcl.ZALNETORFaceController
{
	public partial class TLMDFaceController : TLMDCustomComponent, System.IDisposable
	{
		/// <summary>
		/// Owned collection of setting objects, shared by reference with FDefinedStates.
		/// </summary>
		internal LMDCFCSettingObject.TLMDCFCSettingObjects FSettingObjects;
		internal LMDCFCStateObject.TLMDCFCStateObjects FDefinedStates;
		/// <summary>
		/// Controls registered for repainting; UpdateControls invalidates each of them.
		/// </summary>
		internal TList FControls;
		protected bool Disposed_;

		/// <summary>
		/// Copies the contents into the existing collection, so the owned instance and its settings
		/// link stay in place.
		/// </summary>
		internal void SetStateObjects(LMDCFCStateObject.TLMDCFCStateObjects anObject)
		{
			FDefinedStates.Assign(anObject);
		}
	
		internal void SetSettingObjects(LMDCFCSettingObject.TLMDCFCSettingObjects aValue)
		{
			FSettingObjects.Assign(aValue);
		}
	
		internal void LoadSettingsFromStream(TStream Stream)
		{
			FSettingObjects.LoadFromStream(Stream);
		}
	
		internal void SaveSettingsToStream(TStream Stream)
		{
			FSettingObjects.SaveToStream(Stream);
		}
	
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// Settings are written as a binary "Settings" property, and only when at least one
			// setting object exists.
			Filer.DefineBinaryProperty("Settings", new TStreamProc(LoadSettingsFromStream), 
				new TStreamProc(SaveSettingsToStream), (FSettingObjects.Count > 0));
		}
	
		protected internal bool controlFocused(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			// Each control* helper follows this pattern: if the control does not expose the
			// interface, it returns the default (false, or clBackground for the colour helper).
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				Result = intf.fcGetFocused();
			}
			return Result;
		}
	
		protected internal bool controlMouseAbove(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				Result = intf.fcGetMouseAbove();
			}
			return Result;
		}
	
		protected internal bool controlTransparent(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				Result = intf.fcGetTransparent();
			}
			return Result;
		}
	
		protected internal bool controlBackCtlXP(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				Result = intf.fcGetBackCtlXP();
			}
			return Result;
		}
	
		protected internal TColor controlBackColor(TControl aControl)
		{
			TColor Result = TColor.clBackground;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				Result = intf.fcGetBackColor();
			}
			return Result;
		}
	
		protected internal bool controlBorderCtlXP(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				Result = intf.fcGetBorderCtlXP();
			}
			return Result;
		}
	
		protected internal bool controlBorderCtl3D(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				Result = intf.fcGetBorderCtl3D();
			}
			return Result;
		}
	
		protected internal bool controlPressed(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			// Pressed is read through the pressable interface; modified, read-only and wrong-data
			// are read through the editable interface.
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceControllerPressable).TypeHandle, out Owner))
			{
				ILMDFaceControllerPressable intf = Owner as ILMDFaceControllerPressable;
				Result = intf.fcGetPressed();
			}
			return Result;
		}
	
		protected internal bool controlModified(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceControllerEditable).TypeHandle, out Owner))
			{
				ILMDFaceControllerEditable intf = Owner as ILMDFaceControllerEditable;
				Result = intf.fcGetModified();
			}
			return Result;
		}
	
		protected internal bool controlReadOnly(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceControllerEditable).TypeHandle, out Owner))
			{
				ILMDFaceControllerEditable intf = Owner as ILMDFaceControllerEditable;
				Result = intf.fcGetReadOnly();
			}
			return Result;
		}
	
		protected internal bool controlWrongData(TControl aControl)
		{
			bool Result = false;
			object Owner;
	
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceControllerEditable).TypeHandle, out Owner))
			{
				ILMDFaceControllerEditable intf = Owner as ILMDFaceControllerEditable;
				Result = intf.fcGetInvalidData();
			}
			return Result;
		}
	
		protected internal bool controlDisabled(TControl aControl)
		{
			bool Result = false;
			object Owner;
			
			if(intfZALNETORBase.Unit.ZALNETORSupports(aControl, typeof(ILMDFaceController).TypeHandle, out Owner))
			{
				ILMDFaceController intf = Owner as ILMDFaceController;
				// Reports the inverse of enabled, so a control that lacks the interface counts as
				// not disabled.
				Result = !intf.fcGetEnabled();
			}
			return Result;
		}
	
		
		/// <summary>
		/// Returns the first setting object in the control's current state whose type is an
		/// instance of objectClass's instance type, or null when no state matches or no setting
		/// fits.
		/// </summary>
		protected internal MarshalByRefObject GetStateObject(TControl aControl, [Borland.Delphi.System.TAliasType(
			typeof(TPersistentClass))]  Borland.Delphi.System.TClass objectClass)
	
		{
			LMDCFCStateObject.TLMDCFCStateObject state;
	
			int i;
			MarshalByRefObject Result = null;
			
			state = findState(aControl);
			if(state != null)
			{
				for (i=0; i<=(state.Settings.Count-1); i++)
				{
					// An entry that is not a MarshalByRefObject is cast to null here, so it never
					// matches.
					if(objectClass.InstanceType().IsInstanceOfType(state.Settings.get_Objects(i) as MarshalByRefObject))
					{
						Result = state.Settings.get_Objects(i) as MarshalByRefObject;
						break;
					}
				}
			}
			return Result;
		}
	
		protected internal override void Loaded()
		{
			base.Loaded();
			// States are re-synchronised once streaming has finished and settings and states are
			// both loaded.
			FDefinedStates.Synchronize();
		}
	
		public TLMDFaceController(System.ComponentModel.Component aComponent)
			: base(aComponent)
		{
			// Settings are created first, so the states collection can be linked to them on the
			// next lines.
			FSettingObjects = new LMDCFCSettingObject.TLMDCFCSettingObjects(this);
			FDefinedStates = new LMDCFCStateObject.TLMDCFCStateObjects(this);
			FDefinedStates.SettingsObjects = FSettingObjects;
			FControls = new TList();
		}
	
		public virtual void Dispose()
		{
			if(!Disposed_)
			{
				object Temp;
	
				// Frees the control list itself, then the states, then the settings those states
				// refer to; the nil-out through Temp leaves each field null.
				Temp = FControls as object;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref Temp);
				FControls = Temp as TList;
	
				Temp = FDefinedStates as object;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref Temp);
				FDefinedStates = Temp as LMDCFCStateObject.TLMDCFCStateObjects;
	
				Temp = FSettingObjects as object;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref Temp);
				FSettingObjects = Temp as LMDCFCSettingObject.TLMDCFCSettingObjects;
				
				base.Dispose();
    			Disposed_ = true;
			}
		}
	
		public override void Assign(MarshalByRefObject Source)
		{
			if(Source is TLMDFaceController)
			{
				// Copies the settings first, re-links them, and then copies the states, so the
				// copied states belong to this controller's settings.
				FSettingObjects.Assign(((TLMDFaceController)Source).Settings);
				FDefinedStates.SettingsObjects = FSettingObjects;
				FDefinedStates.Assign(((TLMDFaceController)Source).States);
			}
			else
				base.Assign(Source);
		}
	
		
		public int AddSettingObject(MarshalByRefObject aSettingObject)
		{
			// Adds the object under an empty name; the returned value is whatever Add gives back.
			return FSettingObjects.Add(aSettingObject, "");
		}
	
		public int AddSettingObject(ZALNETOR.Vcl.LMDCFCSettingObject.TLMDCFCSettingObjectKind aKind)
		{
			return FSettingObjects.Add(aKind);
		}
	
		public void RemoveSettingObject(MarshalByRefObject aSettingObject)
		{
			FSettingObjects.Remove(aSettingObject);
			// States are re-synchronised after a setting object is removed from the shared
			// collection.
			FDefinedStates.Synchronize();
		}
	
		public TFont GetFont(TControl aControl)
		{
			return GetStateObject(aControl, TFont.MetaTFont.Instance) as TFont;
		}
	
		public ZALNETOR3DCaption.TLMD3DCaption GetFont3D(TControl aControl)
		{
			return GetStateObject(aControl, ZALNETOR3DCaption.TLMD3DCaption.Caption3DFactory.Instance) as ZALNETOR3DCaption.TLMD3DCaption;
		}
	
		public bool GetTransparent(TControl aControl)
		{
			// Uses the state's TLMDCtlSettings when present; otherwise falls back to the control's
			// own transparency flag.
			LMDCFCSettingObject.TLMDCtlSettings SettingObject = GetStateObject(aControl, LMDCFCSettingObject.TLMDCtlSettings.CtlSettingsFactory.Instance) as LMDCFCSettingObject.TLMDCtlSettings;
			if(SettingObject != null)
				return SettingObject.Transparent;
			else
				return controlTransparent(aControl);
		}
	
		public bool GetBackCtlXP(TControl aControl)
		{
			// This and GetBorderCtl3D always read from the control and never consult state
			// settings.
			return controlBackCtlXP(aControl);
		}
	
		public TColor GetBackColor(TControl aControl)
		{
			LMDCFCSettingObject.TLMDColorObject SettingObject = GetStateObject(aControl, LMDCFCSettingObject.TLMDColorObject.ColorObjectFactory.Instance) as LMDCFCSettingObject.TLMDColorObject;
			if(SettingObject != null)
				return SettingObject.Color;
			else
				return controlBackColor(aControl);
		}
	
		public ZALNETORFillObject.TLMDFillObject GetFillObject(TControl aControl)
		{
			return GetStateObject(aControl, ZALNETORFillObject.TLMDFillObject.FillObjectClassInfo.Instance) as ZALNETORFillObject.TLMDFillObject;
		}
	
		public ZALNETORBitmapEffectObject.TLMDBitmapEffectObject GetBackFX(TControl aControl)
		{
			return GetStateObject(aControl, ZALNETORBitmapEffectObject.TLMDBitmapEffectObject.BitmapEffectObjectFactory.Instance) as ZALNETORBitmapEffectObject.TLMDBitmapEffectObject;
		}
	
		public bool GetBorderCtlXP(TControl aControl)
		{
			LMDCFCSettingObject.TLMDCtlSettings SettingObject = GetStateObject(aControl, LMDCFCSettingObject.TLMDCtlSettings.CtlSettingsFactory.Instance) as LMDCFCSettingObject.TLMDCtlSettings;
			if(SettingObject != null)
				return SettingObject.CtlXP;
			else
				return controlBorderCtlXP(aControl);
		}
	
		public bool GetBorderCtl3D(TControl aControl)
		{
			return controlBorderCtl3D(aControl);
		}
	
		public ZALNETORBevel.TLMDBevel GetBevel(TControl aControl)
		{
			return GetStateObject(aControl, ZALNETORBevel.TLMDBevel.BevelFactory.Instance) as ZALNETORBevel.TLMDBevel;
		}
	
		public LMDCFCStateObject.TLMDCFCStateObject findState(TControl aControl)
		{
			int i;
			LMDCFCStateObject.TLMDCFCStateObject Result;
	
			byte[] index = new byte[7];
			Result = null;
			// Builds the 7-byte key from the flags in the order disabled, wrong data, focused,
			// read-only, mouse above, pressed, modified; a control that exposes none of the
			// interfaces gives all seven flags false.
			Array.Copy(LMDCFCStateObject.Unit.LMDCFCFindState(controlDisabled(aControl), controlWrongData(aControl), controlFocused(aControl),
				controlReadOnly(aControl), controlMouseAbove(aControl), controlPressed(aControl), 
				controlModified(aControl)), index, 7);
	
			// Defined states are scanned in index order and the first match wins, so earlier
			// states take priority.
			for (i=0; i<=(FDefinedStates.Count-1); i++)
			{
				if(LMDCFCStateObject.Unit.LMDCFCCompareStates(FDefinedStates[i].getKind(), index))
				{
					Result = FDefinedStates[i];
					break;
				}
			}
			return Result;
		}
	
		public bool Paint(TControl aControl)
		{
			LMDCFCStateObject.TLMDCFCStateObject state = findState(aControl);
			// Returns false when no state matches; otherwise returns the state's own Paint result.
			return (state != null) && state.Paint(aControl);
		}
	
		public void RegisterControl(TControl aControl)
		{
			// TList.Add accepts duplicates, and Remove takes out only the first occurrence, so a
			// control registered twice stays until it has been unregistered twice.
			FControls.Add(aControl);
		}
	
		public void UnregisterControl(TControl aControl)
		{
			FControls.Remove(aControl);
		}
	
		public void LoadFromFile([System.Runtime.InteropServices.In] string aFilename)
		{
			// The file must hold the settings block followed by a states collection, the same
			// layout SaveToFile writes.
			TFileStream Stream = new TFileStream(aFilename, 0x00000020);
			try
			{
				LoadSettingsFromStream(Stream);
				TReader Reader = new TReader(Stream, 4096);
				try
				{
					// Raises an error unless the next value in the stream is a collection marker.
					Reader.CheckValue(TValueType.@vaCollection);
					Reader.ReadCollection(FDefinedStates);
				}
				finally
				{
					Reader.Free();
				}
				FDefinedStates.Synchronize();
			}
			finally
			{
				Stream.Free();
			}
		}
	
		public void SaveToFile([System.Runtime.InteropServices.In] string aFilename)
		{
			TFileStream Stream = new TFileStream(aFilename, 0x0000FFFF);
			try
			{
				SaveSettingsToStream(Stream);
				// The writer is freed before the stream because TWriter flushes its buffer when
				// freed; this order also places the states after the settings block.
				TWriter Writer = new TWriter(Stream, 4096);
				try
				{
					Writer.WriteCollection(FDefinedStates);
				}
				finally
				{
					Writer.Free();
				}
			}
			finally
			{
				Stream.Free();
			}
		}
	
		public void UpdateControls()
		{
			// Every entry is cast to TControl and invalidated, so only controls should be
			// registered.
			for (int _i=0; _i<FControls.Count; _i++) 
				(FControls.get_Items(_i) as TControl).Invalidate(); 
		}
	
		// Properties, published
		[System.ComponentModel.Browsable(false)]
		public LMDCFCSettingObject.TLMDCFCSettingObjects Settings
		{
			get
			{	return FSettingObjects;	}
			set
			{	SetSettingObjects(value);	}
		}
		
		[ZALNETORBase.TLMDAboutVar]
		[System.ComponentModel.Browsable(true)]
		new
		public string About
		{
			[return:ZALNETORBase.TLMDAboutVar]
			get
			{	return base.About;	}
			[param:ZALNETORBase.TLMDAboutVar]
			set
			{	base.About = value;	}
		}
		
		[System.ComponentModel.Browsable(true)]
		public LMDCFCStateObject.TLMDCFCStateObjects States
		{
			get
			{	return FDefinedStates;	}
			set
			{	SetStateObjects(value);	}
		}

		static TLMDFaceController()
    	{
    		// Runs Unit's static constructor before the controller class is used.
    		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    	}
	    [System.CLSCompliant(false)]
	    [System.Runtime.InteropServices.ComVisible(false)]
		public partial class FaceControllerClassFactory : TLMDCustomComponent.ComponentClassFactory
	    {
			public static new FaceControllerClassFactory Instance;
			public FaceControllerClassFactory() : base()
			{
				FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORFaceController.TLMDFaceController).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance;
			}
			static FaceControllerClassFactory()
			{
				// The factory is published in Instance before the controller's static constructor
				// runs.
				Instance = new ZALNETOR.Vcl.ZALNETORFaceController.TLMDFaceController.FaceControllerClassFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFaceController.TLMDFaceController).TypeHandle);
			}
	
			public override System.Object CreateInstance(System.ComponentModel.Component aComponent)
			{
				return 
					new ZALNETOR.Vcl.ZALNETORFaceController.TLMDFaceController(aComponent);
			}
	
	    }
	
	}
}
