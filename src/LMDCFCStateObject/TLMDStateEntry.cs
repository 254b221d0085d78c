/*
 * Gives TLMDStateEntry the object and class-reference members of a Delphi TObject by passing each
 * call to TObjectHelper. Instance members pass this. Static members take a StateEntryClass as
 * Self, cast it to ComponentClass and pass it on, so a class reference can be queried without an
 * instance. StateEntryClass records the type handle of TLMDStateEntry when it is built, and that
 * handle is what ties such a reference to this type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using System;
using System.Reflection;

namespace ZALNETOR.Vcl.LMDCFCStateObject
{
	internal partial class TLMDStateEntry
	{
		/// <summary>
		/// Class reference of TLMDStateEntry; the class methods below take it as Self.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		internal class StateEntryClass : ComponentClass
		{
			public StateEntryClass()
			{
				// Without this handle the class reference would not stand for TLMDStateEntry, and
				// the static queries below would answer for the wrong type.
				FInstanceTypeHandle = typeof(TLMDStateEntry).TypeHandle;
			}
		}

		public string name;
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(TClass))]
		public ComponentClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Static with an explicit Self, so that a class reference with no instance behind it can
		/// answer.
		/// </summary>
		public static string ClassName(StateEntryClass Self)
		{
			return TObjectHelper.ClassName((ComponentClass)Self);
		}
		
		public static bool ClassNameIs(StateEntryClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ComponentClass)Self, Name);
		}
		
		[return: TAliasType(typeof(TClass))]
		public static ComponentClass ClassParent(StateEntryClass Self)
		{
			return TObjectHelper.ClassParent((ComponentClass)Self);
		}
		
		public static Type ClassInfo(StateEntryClass Self)
		{
			return TObjectHelper.ClassInfo((ComponentClass)Self);
		}
		
		public static bool InheritsFrom(StateEntryClass Self, ComponentClass AClass)
		{
			return TObjectHelper.InheritsFrom((ComponentClass)Self, AClass);
		}
		
		public static MemberInfo MethodAddress(StateEntryClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ComponentClass)Self, AName);
		}
		
		public static string MethodName(StateEntryClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ComponentClass)Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Passes Message by reference, so any change TObjectHelper makes to it reaches the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public byte[] Slots = new byte[7];
	}
}
