/*
 * Saves and restores an object's properties in one section of an INI-style file using run-time
 * type information, and maps a root-key enumeration to Windows registry root handles. Save and
 * load each take the property count from the class's type data and walk its property list up to
 * the first null entry. Each writable property is sent by type kind to an ordinal, float or string
 * handler. Saving deletes keys whose values are default, zero or empty. Loading uses the
 * property's current value as the fallback, so a deleted key leaves the property unchanged.
 */
using System;
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Forms;

namespace ZALNETOR.Vcl.ZALNETORIniCtrl
{
	public class Unit
	{
		/// <summary>
		/// These are the standard Windows predefined registry root handle values that
		/// ZALNETORGetRootKey returns.
		/// </summary>
		private const UInt32 HKEY_CLASSES_ROOT = 0x80000000;
		private const UInt32 HKEY_CURRENT_USER = 0x80000001;
		private const UInt32 HKEY_LOCAL_MACHINE = 0x80000002;
		private const UInt32 HKEY_USERS = 0x80000003;
		private const UInt32 HKEY_CURRENT_CONFIG = 0x80000005;
		private const UInt32 HKEY_DYN_DATA = 0x80000006;

		public static readonly Byte[] IDS_ROOT = new Byte[] {5, 35
	  , 82, 79, 79, 84};

		public static readonly Byte[] IDS_COMMON = new Byte[] {6, 67
	  , 111, 109, 109, 111, 110};

		[return: Borland.Vcl.Windows.HKEY]
		public static UInt32 ZALNETORGetRootKey(ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDRegRootKey aValue)
		{
			// A value that matches no case falls through and returns 0, which is none of the
			// constants above.
			UInt32 Result = 0;
			switch (aValue) {
				case TLMDRegRootKey.rpClassesRoot:
					Result = HKEY_CLASSES_ROOT;
					break;
				case TLMDRegRootKey.rpCurrentUser:
					Result = HKEY_CURRENT_USER;
					break;
				case TLMDRegRootKey.rpLocalMachine:
					Result = HKEY_LOCAL_MACHINE;
					break;
				case TLMDRegRootKey.rpUsers:
					Result = HKEY_USERS;
					break;
				case TLMDRegRootKey.rpCurrentConfig:
					Result = HKEY_CURRENT_CONFIG;
					break;
				case TLMDRegRootKey.rpDynData:
					Result = HKEY_DYN_DATA;
					break;
			}//case
			return Result;
		}

		private static bool IsOrdPropertyDefault([In] ref PropertyBindingInfo binding, [In] ref IntValueHolder holder)
		{
			// The comparison is against the default recorded in the property's type information,
			// not against zero; a property declared with default 5 and holding 5 counts as
			// default, so its key is removed on save.
			return holder.Value == Borland.Vcl.TypInfo.Unit.GetOrdPropDefault(binding.PropInfo);
		}

		private static void WriteOrdProperty([In] ref IniSectionTarget target, [In] ref PropertyBindingInfo binding)
		{
			IntValueHolder holder = new IntValueHolder();
			holder.Value = Borland.Vcl.TypInfo.Unit.GetOrdProp(binding.Instance, binding.PropInfo);
			// A default value is not written, and any older entry in the file is removed so a later
			// load cannot restore a stale value instead of the default.
			if (!IsOrdPropertyDefault(ref binding, ref holder)) {
				target.IniFile.WriteInteger(target.szSection, binding.PropInfo.Name, holder.Value);
			} else {
				target.IniFile.DeleteKey(target.szSection, binding.PropInfo.Name);
			}
		}

		private static bool IsZeroFloat([In] ref DoubleValueHolder holder)
		{
			// Unlike ordinal properties, floats are judged only against zero, and no declared
			// default is consulted.
			return holder.Value == 0;
		}

		private static void WriteFloatProperty([In] ref IniSectionTarget target, [In] ref PropertyBindingInfo binding)
		{
			DoubleValueHolder holder = new DoubleValueHolder();
			holder.Value = Borland.Vcl.TypInfo.Unit.GetFloatProp(binding.Instance, binding.PropInfo);
			// As with whole numbers, a zero value is not written and an older entry is removed, so
			// the loader's fallback keeps whatever value the property already holds.
			if (!IsZeroFloat(ref holder)) {
				target.IniFile.WriteFloat(target.szSection, binding.PropInfo.Name, holder.Value);
			} else {
				target.IniFile.DeleteKey(target.szSection, binding.PropInfo.Name);
			}
		}

		private static bool IsEmptyString([In] ref StringValueHolder holder)
		{
			// The case-insensitive comparison returns 0 only for an empty value, which the writer
			// treats as nothing to store.
			return Borland.Vcl.SysUtils.Unit.AnsiCompareText(holder.Value, "") == 0;
		}

		private static void WriteStringProperty([In] ref IniSectionTarget target, [In] ref PropertyBindingInfo binding)
		{
			StringValueHolder holder = new StringValueHolder();
			holder.Value = Borland.Vcl.TypInfo.Unit.GetStrProp(binding.Instance, binding.PropInfo);
			// An empty value removes the key instead of writing an empty entry, so on load the
			// reader keeps the property's current text: a property that holds abc at load time
			// stays abc.
			if (!IsEmptyString(ref holder)) {
				target.IniFile.WriteString(target.szSection, binding.PropInfo.Name, holder.Value);
			} else {
				target.IniFile.DeleteKey(target.szSection, binding.PropInfo.Name);
			}
		}

		private static void WriteProperty([In] ref ZALNETOR.Vcl.ZALNETORIniCtrl.IniSectionTarget target, Object Instance, System.Reflection.MemberInfo PropInfo)
		{
			PropertyBindingInfo binding = new PropertyBindingInfo();
			binding.PropInfo = PropInfo;
			binding.Instance = Instance;
			// Read-only properties are skipped, since a load could not set them back.
			if (Borland.Vcl.TypInfo.Unit.CanWrite(binding.PropInfo)) {
				System.Type typeInfo = Borland.Vcl.TypInfo.TPropInfoHelper.TypeInfo(binding.PropInfo);
				// Char, enumeration and set properties are all stored as the integer that
				// GetOrdProp returns, so they are written as plain numbers rather than by name.
				// Kinds not listed, such as classes or methods, are neither written nor deleted.
				switch (Borland.Vcl.TypInfo.TTypeInfoHelper.TypeKind(typeInfo)) {
					case Borland.Vcl.TypInfo.TTypeKind.tkUnknown:
						break;
					case Borland.Vcl.TypInfo.TTypeKind.tkInteger:
					case Borland.Vcl.TypInfo.TTypeKind.tkChar:
					case Borland.Vcl.TypInfo.TTypeKind.tkEnumeration:
					case Borland.Vcl.TypInfo.TTypeKind.tkSet:
						WriteOrdProperty(ref target, ref binding);
						break;
					case Borland.Vcl.TypInfo.TTypeKind.tkFloat:
						WriteFloatProperty(ref target, ref binding);
						break;
					case Borland.Vcl.TypInfo.TTypeKind.tkString:
					case Borland.Vcl.TypInfo.TTypeKind.tkLString:
					case Borland.Vcl.TypInfo.TTypeKind.tkWString:
						WriteStringProperty(ref target, ref binding);
						break;
					default:
						break;
				}//case
			}
		}

		public static void ZALNETORSaveObjectProperties(Borland.Vcl.IniFiles.TCustomIniFile IniFile, System.String szSection, System.Object Instance)
		{
			IniSectionTarget target = new IniSectionTarget();
			target.szSection = szSection;
			target.IniFile = IniFile;
			// The count taken from the class's type data bounds the loop over the list returned by
			// GetPropInfos.
			int propCount = Borland.Vcl.TypInfo.Unit.GetTypeData(Borland.Delphi.System.TObjectHelper.ClassInfo(Instance)).PropCount();
			if (propCount > 0) {
				System.Reflection.MemberInfo[] propList = Borland.Vcl.TypInfo.Unit.GetPropInfos(Borland.Delphi.System.TObjectHelper.ClassInfo(Instance));
				for (int index = 0; index < propCount; index++) {
					System.Reflection.MemberInfo PropInfo = propList[index];
					// A null entry ends the walk, so no property after it is saved.
					if (PropInfo == null) {
						break;
					}
					// Only properties whose stored setting holds for this instance are written;
					// for the others, any entry already in the file is left as it is.
					if (Borland.Vcl.TypInfo.Unit.IsStoredProp(Instance, PropInfo)) {
						WriteProperty(ref target, Instance, PropInfo);
					}
				}
			}
		}

		private static void ReadOrdProperty([In] ref IniSectionRef section, [In] ref PropertyBinding binding)
		{
			// The current value is both the fallback for a missing key and the value written back,
			// so when the key is absent the setter still runs, with the value the property already
			// held.
			System.Int32 IntValue = Borland.Vcl.TypInfo.Unit.GetOrdProp(binding.Instance, binding.PropInfo);
			IntValue = section.IniFile.ReadInteger(section.szSection, binding.PropInfo.Name, IntValue);
			Borland.Vcl.TypInfo.Unit.SetOrdProp(binding.Instance, binding.PropInfo, IntValue);
		}

		private static void ReadFloatProperty([In] ref IniSectionRef section, [In] ref PropertyBinding binding)
		{
			// Floats use the same fallback as ordinals: with no key, the property is set to its
			// own current value.
			System.Double FloatValue = Borland.Vcl.TypInfo.Unit.GetFloatProp(binding.Instance, binding.PropInfo);
			FloatValue = section.IniFile.ReadFloat(section.szSection, binding.PropInfo.Name, FloatValue);
			Borland.Vcl.TypInfo.Unit.SetFloatProp(binding.Instance, binding.PropInfo, FloatValue);
		}

		private static void ReadStringProperty([In] ref IniSectionRef section, [In] ref PropertyBinding binding)
		{
			// Strings follow the same pattern, so a key deleted on save because the value was
			// empty does not clear the property here.
			System.String StrValue = Borland.Vcl.TypInfo.Unit.GetStrProp(binding.Instance, binding.PropInfo);
			StrValue = section.IniFile.ReadString(section.szSection, binding.PropInfo.Name, StrValue);
			Borland.Vcl.TypInfo.Unit.SetStrProp(binding.Instance, binding.PropInfo, StrValue);
		}

		private static void ReadProperty([In] ref ZALNETOR.Vcl.ZALNETORIniCtrl.IniSectionRef section, Object Instance, System.Reflection.MemberInfo PropInfo)
		{
			PropertyBinding binding = new PropertyBinding();
			binding.PropInfo = PropInfo;
			binding.Instance = Instance;
			// The dispatch matches WriteProperty case for case, so each kind is read back by the
			// same kind of handler that saved it.
			if (Borland.Vcl.TypInfo.Unit.CanWrite(binding.PropInfo)) {
				System.Type typeInfo = Borland.Vcl.TypInfo.TPropInfoHelper.TypeInfo(binding.PropInfo);
				switch (Borland.Vcl.TypInfo.TTypeInfoHelper.TypeKind(typeInfo)) {
					case Borland.Vcl.TypInfo.TTypeKind.tkUnknown:
						break;
					case Borland.Vcl.TypInfo.TTypeKind.tkInteger:
					case Borland.Vcl.TypInfo.TTypeKind.tkChar:
					case Borland.Vcl.TypInfo.TTypeKind.tkEnumeration:
					case Borland.Vcl.TypInfo.TTypeKind.tkSet:
						ReadOrdProperty(ref section, ref binding);
						break;
					case Borland.Vcl.TypInfo.TTypeKind.tkFloat:
						ReadFloatProperty(ref section, ref binding);
						break;
					case Borland.Vcl.TypInfo.TTypeKind.tkString:
					case Borland.Vcl.TypInfo.TTypeKind.tkLString:
					case Borland.Vcl.TypInfo.TTypeKind.tkWString:
						ReadStringProperty(ref section, ref binding);
						break;
					default:
						break;
				}//case
			}
		}

		public static void ZALNETORLoadObjectProperties(Borland.Vcl.IniFiles.TCustomIniFile IniFile, System.String szSection, System.Object Instance)
		{
			IniSectionRef section = new IniSectionRef();
			section.szSection = szSection;
			section.IniFile = IniFile;
			// Unlike saving, this makes no IsStoredProp check, so every writable property is
			// offered to the file; a property that was not saved finds no key and keeps its value
			// unless an older entry remains.
			int propCount = Borland.Vcl.TypInfo.Unit.GetTypeData(Borland.Delphi.System.TObjectHelper.ClassInfo(Instance)).PropCount();
			if (propCount > 0) {
				System.Reflection.MemberInfo[] propList = Borland.Vcl.TypInfo.Unit.GetPropInfos(Borland.Delphi.System.TObjectHelper.ClassInfo(Instance));
				for (int index = 0; index < propCount; index++) {
					System.Reflection.MemberInfo PropInfo = propList[index];
					// As in saving, the first null entry stops the walk.
					if (PropInfo == null) {
						break;
					}
					ReadProperty(ref section, Instance, PropInfo);
				}
			}
		}

		/// <summary>
		/// The body is empty, so calling it has no effect.
		/// </summary>
		public static void Initialize()
		{
		}//Initialize

	}//Unit
}//ZALNETORIniCtrl
