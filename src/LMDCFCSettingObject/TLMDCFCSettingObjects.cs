using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.LMDCFCSettingObject
{
	/// <summary>
	/// The setting objects of a face controller (fonts, 3D and FX fonts, fills, bitmap effects,
	/// bevels, colours, control settings), each under a name the states refer to. The list owns
	/// its objects and frees them. It is saved to a stream as the kind, name and simple
	/// properties of each object.
	/// </summary>
	public class TLMDCFCSettingObjects : TStringList, IDisposable
	{
		internal ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent FOwner;

		public TLMDCFCSettingObjects(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent aOwner)
		{
			FOwner = aOwner;
		}

		/// <summary>A new object of the kind, with its default settings.</summary>
		public static MarshalByRefObject CreateSetting(TLMDCFCSettingObjectKind aKind)
		{
			switch (aKind)
			{
				case TLMDCFCSettingObjectKind.cfcFont: return new TFont();
				case TLMDCFCSettingObjectKind.cfcFont3D: return new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
				case TLMDCFCSettingObjectKind.cfcFontFX: return new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption();
				case TLMDCFCSettingObjectKind.cfcFillObject: return new ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject();
				case TLMDCFCSettingObjectKind.cfcBitmapEffect: return new ZALNETOR.Vcl.ZALNETORBitmapEffectObject.TLMDBitmapEffectObject();
				case TLMDCFCSettingObjectKind.cfcBevel: return new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel();
				case TLMDCFCSettingObjectKind.cfcColor: return new TLMDColorObject();
				case TLMDCFCSettingObjectKind.cfcCtlSettings: return new TLMDCtlSettings();
				default: return null;
			}
		}

		/// <summary>The kind of a setting object; cfcUnknown for any other object.</summary>
		public static TLMDCFCSettingObjectKind KindOf(object aSetting)
		{
			if (aSetting is TFont) return TLMDCFCSettingObjectKind.cfcFont;
			if (aSetting is ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption) return TLMDCFCSettingObjectKind.cfcFontFX;
			if (aSetting is ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption) return TLMDCFCSettingObjectKind.cfcFont3D;
			if (aSetting is ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject) return TLMDCFCSettingObjectKind.cfcFillObject;
			if (aSetting is ZALNETOR.Vcl.ZALNETORBitmapEffectObject.TLMDBitmapEffectObject) return TLMDCFCSettingObjectKind.cfcBitmapEffect;
			if (aSetting is ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel) return TLMDCFCSettingObjectKind.cfcBevel;
			if (aSetting is TLMDColorObject) return TLMDCFCSettingObjectKind.cfcColor;
			if (aSetting is TLMDCtlSettings) return TLMDCFCSettingObjectKind.cfcCtlSettings;
			return TLMDCFCSettingObjectKind.cfcUnknown;
		}

		/// <summary>
		/// Adds aSetting under aName; an empty name becomes the kind's name and a number, unique
		/// in the list. Returns its index.
		/// </summary>
		public int Add(MarshalByRefObject aSetting, string aName)
		{
			if (string.IsNullOrEmpty(aName))
			{
				string stem = KindOf(aSetting).ToString().Substring(3);
				int n = 1;
				while (IndexOf(stem + n) >= 0)
					n++;
				aName = stem + n;
			}
			return AddObject(aName, aSetting);
		}

		/// <summary>Adds a new object of the kind under a generated name; returns its index.</summary>
		public int Add(TLMDCFCSettingObjectKind aKind)
		{
			MarshalByRefObject setting = CreateSetting(aKind);
			if (setting == null)
				return -1;
			return Add(setting, "");
		}

		/// <summary>Takes the object out of the list and frees it.</summary>
		public void Remove(MarshalByRefObject aSetting)
		{
			int i = IndexOfObject(aSetting);
			if (i >= 0)
			{
				Delete(i);
				aSetting.Free();
			}
		}

		/// <summary>Frees the objects and empties the list.</summary>
		public void ClearSettings()
		{
			for (int i = Count - 1; i >= 0; i--)
			{
				object setting = get_Objects(i);
				Delete(i);
				if (setting != null)
					setting.Free();
			}
		}

		/// <summary>Copies the other list: a new object of each kind, with the same settings and name.</summary>
		public override void Assign(MarshalByRefObject Source)
		{
			TLMDCFCSettingObjects src = Source as TLMDCFCSettingObjects;
			if (src == null)
			{
				base.Assign(Source);
				return;
			}
			ClearSettings();
			for (int i = 0; i < src.Count; i++)
			{
				MarshalByRefObject setting = CreateSetting(KindOf(src.get_Objects(i)));
				if (setting == null)
					continue;
				((TPersistent)setting).Assign((MarshalByRefObject)src.get_Objects(i));
				AddObject(src[i], setting);
			}
		}

		/// <summary>Frees the objects with the list.</summary>
		public void Dispose()
		{
			ClearSettings();
		}

		/// <summary>The simple properties of a setting object: public, readable and writable, of a primitive, enum or string type.</summary>
		private static PropertyInfo[] SimpleProperties(object aSetting)
		{
			System.Collections.Generic.List<PropertyInfo> result = new System.Collections.Generic.List<PropertyInfo>();
			foreach (PropertyInfo p in aSetting.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && (p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string)))
					result.Add(p);
			return result.ToArray();
		}

		/// <summary>Writes the count, then the kind, name and simple properties of each object.</summary>
		public void SaveToStream(TStream Stream)
		{
			TWriter w = new TWriter(Stream);
			w.WriteInteger(Count);
			for (int i = 0; i < Count; i++)
			{
				object setting = get_Objects(i);
				w.WriteInteger((int)KindOf(setting));
				w.WriteString(this[i]);
				PropertyInfo[] props = SimpleProperties(setting);
				w.WriteInteger(props.Length);
				foreach (PropertyInfo p in props)
				{
					w.WriteString(p.Name);
					object v = p.GetValue(setting, null);
					w.WriteString(p.PropertyType.IsEnum ? Convert.ToInt64(v).ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture));
				}
			}
		}

		/// <summary>Reads what SaveToStream wrote, in place of the current objects.</summary>
		public void LoadFromStream(TStream Stream)
		{
			ClearSettings();
			TReader r = new TReader(Stream);
			int count = r.ReadInteger();
			for (int i = 0; i < count; i++)
			{
				TLMDCFCSettingObjectKind kind = (TLMDCFCSettingObjectKind)r.ReadInteger();
				string name = r.ReadString();
				MarshalByRefObject setting = CreateSetting(kind);
				int n = r.ReadInteger();
				for (int k = 0; k < n; k++)
				{
					string prop = r.ReadString();
					string value = r.ReadString();
					PropertyInfo p = setting != null ? setting.GetType().GetProperty(prop, BindingFlags.Public | BindingFlags.Instance) : null;
					if (p == null || !p.CanWrite)
						continue;
					if (p.PropertyType.IsEnum)
						p.SetValue(setting, Enum.ToObject(p.PropertyType, long.Parse(value, CultureInfo.InvariantCulture)), null);
					else
						p.SetValue(setting, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
				}
				if (setting != null)
					AddObject(name, setting);
			}
		}
	}
}
