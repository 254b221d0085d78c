using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.LMDCFCStateObject
{
	/// <summary>
	/// One state of a face controller: the combination of control conditions it stands for (its
	/// kind: seven slots, in the order of LMDCFCFindState, each 0 for "any", 1 for "no" or 2 for
	/// "yes") and the setting objects (font, fill, bevel...) a control in that state gets. The
	/// settings are listed by name; Synchronize finds the objects of those names in the
	/// controller's setting list.
	/// </summary>
	public partial class TLMDCFCStateObject : TCollectionItem
	{
		/// <summary>
		/// Class reference of TLMDCFCStateObject, the item class of TLMDCFCStateObjects.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TLMDCFCStateObjectFactory : TClass
		{
			public static TLMDCFCStateObjectFactory Instance;

			public TLMDCFCStateObjectFactory()
			{
				FInstanceTypeHandle = typeof(TLMDCFCStateObject).TypeHandle;
			}

			static TLMDCFCStateObjectFactory()
			{
				Instance = new TLMDCFCStateObjectFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDCFCStateObject).TypeHandle);
			}
		}

		internal byte[] FKind;
		internal TStringList FSettings;

		public TLMDCFCStateObject(TCollection Collection) : base(Collection)
		{
			FKind = new byte[7];
			FSettings = new TStringList();
		}

		public override void Destroy()
		{
			FSettings.Clear();
			base.Destroy();
		}

		/// <summary>The seven condition slots of the state.</summary>
		public byte[] getKind()
		{
			return FKind;
		}

		public void setKind(byte[] aValue)
		{
			Array.Copy(aValue, FKind, Math.Min(7, aValue.Length));
			Changed(false);
		}

		/// <summary>
		/// Adds a setting object to the state; the object should be one of the controller's
		/// settings, whose name is kept.
		/// </summary>
		public void AddSetting(string aName, object aSetting)
		{
			FSettings.AddObject(aName, aSetting);
			Changed(false);
		}

		/// <summary>
		/// Points each listed setting name at the object of that name in the controller's setting
		/// list; names no longer there are dropped.
		/// </summary>
		public void Synchronize()
		{
			TLMDCFCStateObjects owner = Collection as TLMDCFCStateObjects;
			ZALNETOR.Vcl.LMDCFCSettingObject.TLMDCFCSettingObjects list = owner != null ? owner.SettingsObjects : null;
			for (int i = FSettings.Count - 1; i >= 0; i--)
			{
				int j = list != null ? list.IndexOf(FSettings[i]) : -1;
				if (j < 0)
					FSettings.Delete(i);
				else
					FSettings.set_Objects(i, list.get_Objects(j));
			}
		}

		/// <summary>
		/// Takes the current names of the listed setting objects from the controller's setting
		/// list (after a setting was renamed); objects no longer there are dropped.
		/// </summary>
		public void SynchronizeName()
		{
			TLMDCFCStateObjects owner = Collection as TLMDCFCStateObjects;
			ZALNETOR.Vcl.LMDCFCSettingObject.TLMDCFCSettingObjects list = owner != null ? owner.SettingsObjects : null;
			for (int i = FSettings.Count - 1; i >= 0; i--)
			{
				int j = list != null ? list.IndexOfObject(FSettings.get_Objects(i)) : -1;
				if (j < 0)
					FSettings.Delete(i);
				else
					FSettings[i] = list[j];
			}
		}

		/// <summary>
		/// Paints the control's face for this state: a fill setting fills its client area. False
		/// when the state has no fill or the control has no canvas, so the control paints itself.
		/// </summary>
		public bool Paint(TControl aControl)
		{
			ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject fill = null;
			for (int i = 0; i < FSettings.Count && fill == null; i++)
				fill = FSettings.get_Objects(i) as ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject;
			TCanvas canvas = aControl is TCustomControl ? ((TCustomControl)aControl).Canvas : aControl is TGraphicControl ? ((TGraphicControl)aControl).Canvas : null;
			if (fill == null || canvas == null)
				return false;
			fill.FillCanvas(canvas, aControl.ClientRect, TColor.clBtnFace);
			return true;
		}

		/// <summary>
		/// The kind is stored with the state (seven bytes), so a saved controller keeps the
		/// conditions each state stands for.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineBinaryProperty("Kind", ReadKind, WriteKind, true);
		}

		internal void ReadKind(TStream Stream)
		{
			Stream.ReadBuffer(FKind, 7);
		}

		internal void WriteKind(TStream Stream)
		{
			Stream.WriteBuffer(FKind, 7);
		}

		public override void Assign(MarshalByRefObject Source)
		{
			TLMDCFCStateObject src = Source as TLMDCFCStateObject;
			if (src != null)
			{
				Array.Copy(src.FKind, FKind, 7);
				FSettings.Assign(src.FSettings);
				Synchronize();
				return;
			}
			base.Assign(Source);
		}

		/// <summary>The setting objects of the state, by name.</summary>
		public TStrings Settings
		{
			get { return FSettings; }
		}

		static TLMDCFCStateObject()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
