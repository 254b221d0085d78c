/*
 * Declares a node that holds a byte array, two flags and two integer bounds, and links to
 * neighbouring nodes through next and prev so that nodes can form a doubly linked chain. Its
 * instance and static members only forward to TObjectHelper, passing either the node itself or a
 * class reference. A set type over AnsiChar follows.
 */
using Borland.Delphi.System;
using System;
using System.Reflection;

namespace ZALNETOR.Vcl.ZALNETORCustomMaskEdit
{
	public partial class TLMDParsedMaskRecord
	{
		public byte[] chars;
		public bool inputallowed;
		public bool rangecheck;
		public int top;
		public int bottom;
		/// <summary>
		/// The two links are plain public fields and nothing here keeps them consistent, so code
		/// that links nodes must set next on one node and prev on the other together.
		/// </summary>
		public TLMDParsedMaskRecord next;
		public TLMDParsedMaskRecord prev;
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public ComponentClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The static forms take the class reference as Self and cast it to ComponentClass before
		/// forwarding, the same way the instance members pass this.
		/// </summary>
		public static string ClassName(ClassReference Self)
		{
			return TObjectHelper.ClassName((ComponentClass)Self);
		}
		
		public static bool ClassNameIs(ClassReference Self, string Name)
		{
			return TObjectHelper.ClassNameIs((ComponentClass)Self, Name);
		}
		
		public static ComponentClass ClassParent(ClassReference Self)
		{
			return TObjectHelper.ClassParent((ComponentClass)Self);
		}
		
		public static Type ClassInfo(ClassReference Self)
		{
			return TObjectHelper.ClassInfo((ComponentClass)Self);
		}
		
		public static bool InheritsFrom(ClassReference Self, ComponentClass AClass)
		{
			return TObjectHelper.InheritsFrom((ComponentClass)Self, AClass);
		}
		
		public static MemberInfo MethodAddress(ClassReference Self, string AName)
		{
			return TObjectHelper.MethodAddress((ComponentClass)Self, AName);
		}
		
		public static string MethodName(ClassReference Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ComponentClass)Self, ACode);
		}
		
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	/// <summary>
	/// The attribute gives AnsiChar as the element type of this set; the class itself adds no
	/// members.
	/// </summary>
	[TSetElementType(typeof(AnsiChar))]
	public class AnsiCharSet : TUniqueTypeModifier
	{
	}
}
