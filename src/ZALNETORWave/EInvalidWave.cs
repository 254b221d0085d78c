/*
 * Defines an exception type together with a nested factory object that acts as its class
 * reference. The factory records EInvalidWave's type handle and builds instances through three
 * CreateInstance overloads, one per constructor. Class-level helpers are static and take that
 * factory as Self, while instance helpers pass this; both forward the call to ExceptionHelper or
 * TObjectHelper and return its result.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.ZALNETORWave
{
	public partial class EInvalidWave : Exception
	{
		/// <summary>
		/// Class-reference factory for EInvalidWave, with one overload for each of the usual
		/// exception constructors.
		/// </summary>
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public class EInvalidWaveFactory : Borland.Delphi.System.ComponentClass
		{
			public EInvalidWaveFactory()
			{
				// Stores EInvalidWave's type handle in the inherited FInstanceTypeHandle field, so
				// this factory stands for EInvalidWave rather than another type.
				base.FInstanceTypeHandle = typeof(EInvalidWave).TypeHandle;
			}
			/// <summary>
			/// Shared instance, created by the static field initializer before the static
			/// constructor body runs.
			/// </summary>
			public static EInvalidWave.EInvalidWaveFactory Default = new ZALNETOR.Vcl.ZALNETORWave.EInvalidWave.EInvalidWaveFactory();

			static EInvalidWaveFactory()
			{
				// Forces EInvalidWave's static constructor, and through it Unit's, to run before
				// the factory is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EInvalidWave).TypeHandle);
			}

			/// <summary>
			/// Returns object rather than EInvalidWave, so callers working through the factory must
			/// cast the result.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new EInvalidWave();
			}

			public virtual object CreateInstance(string message)
			{
				return new EInvalidWave(message);
			}

			public virtual object CreateInstance(string message, Exception innerException)
			{
				return new EInvalidWave(message, innerException);
			}
		}
		/// <summary>
		/// Hands the factory as Self to ExceptionHelper along with the message and arguments, and
		/// returns whatever Exception it builds.
		/// </summary>
		public static Exception CreateFmt(EInvalidWaveFactory Self, [In] string Msg, [In] params object[] Args)
		{
			return Borland.Vcl.SysUtils.ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		public static Exception CreateHelp(EInvalidWaveFactory Self, [In] string Msg, int AHelpContext)
		{
			return Borland.Vcl.SysUtils.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		public static Exception CreateFmtHelp(EInvalidWaveFactory Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			return Borland.Vcl.SysUtils.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		public int HResult()
		{
			return Borland.Vcl.SysUtils.ExceptionHelper.HResult(this);
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof (TClass))]
		public ComponentClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Class-level queries take the factory as Self instead of an instance, so they work
		/// without creating an exception.
		/// </summary>
		public static string ClassName(EInvalidWaveFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(EInvalidWaveFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[return: TAliasType(typeof (TClass))]
		public static ComponentClass ClassParent(EInvalidWaveFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		public static Type ClassInfo(EInvalidWaveFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(EInvalidWaveFactory Self, ComponentClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static System.Reflection.MemberInfo MethodAddress(EInvalidWaveFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(EInvalidWaveFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static EInvalidWave()
		{
			// Runs Unit's class constructor first, so its static setup is done before any
			// EInvalidWave is created or its statics are touched.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Unit).TypeHandle);
		}
		public EInvalidWave()
		{
		}
		public EInvalidWave(string message) : base(message)
		{
		}
		public EInvalidWave(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
