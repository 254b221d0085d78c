/*
 * Allocates and frees unmanaged region data on the global heap, and initializes the graphics,
 * stream and utility units it lists on first use. A block from AllocRegionData belongs to the
 * caller until it is passed to FreeRegionData. Both methods treat IntPtr.Zero as "no block", so
 * the result of a zero-size request can be freed without a check.
 */
using System.Runtime.InteropServices;
namespace ZALNETOR.Vcl.ZALNETORRegionMask
{
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStreamUtils.Unit).TypeHandle);
			Initialize();
		}
		/// <summary>
		/// Size is in bytes. The block is not zeroed, and the garbage collector never reclaims it.
		/// AllocHGlobal throws OutOfMemoryException instead of returning Zero on failure.
		/// </summary>
		public static System.IntPtr AllocRegionData(int Size)
		{
			System.IntPtr result = new System.IntPtr();
			result = System.IntPtr.Zero;
			// A zero size gives no block: AllocRegionData(0) returns IntPtr.Zero, which
			// FreeRegionData then ignores.
			if (Size == 0) return result;
			result = Marshal.AllocHGlobal(Size);
			return result;
		}
		/// <summary>
		/// Pass each non-zero pointer from AllocRegionData exactly once. Zero is skipped.
		/// </summary>
		public static void FreeRegionData(System.IntPtr Data)
		{
			if (Data != System.IntPtr.Zero)
				Marshal.FreeHGlobal(Data);
		}
		public static void Initialize() {
		}
	}
}
