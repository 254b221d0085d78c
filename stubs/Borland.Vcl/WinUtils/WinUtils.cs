// Stand-in for Borland.Vcl.WinUtils, the VCL unit of that name: window procedures made of methods,
// and utility windows whose messages go to a method (their handles take PostMessage from any thread);
// StructureToBytes.
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;

namespace Borland.Vcl.WinUtils
{
  public delegate void TWndMethod(ref TMessage Message);

  public partial class Unit
  {
    static Unit() { }

    /// <summary>The bytes of a structure as it lies in memory (its marshalled layout).</summary>
    public static byte[] StructureToBytes(object Structure)
    {
      if (Structure == null) return new byte[0];
      int size = System.Runtime.InteropServices.Marshal.SizeOf(Structure);
      byte[] result = new byte[size];
      System.IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
      try
      {
        System.Runtime.InteropServices.Marshal.StructureToPtr(Structure, p, false);
        System.Runtime.InteropServices.Marshal.Copy(p, result, 0, size);
      }
      finally
      {
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
      }
      return result;
    }

    /// <summary>A window procedure that hands each message to Method.</summary>
    public static TFNWndProc MakeObjectInstance(TWndMethod Method)
    {
      return (hWnd, Msg, wParam, lParam) =>
      {
        var message = new TMessage((int)Msg, wParam, lParam);
        Method(ref message);
        return message.Result;
      };
    }

    /// <summary>Gives up a window procedure made by MakeObjectInstance; nothing to free here.</summary>
    public static void FreeObjectInstance(TFNWndProc ObjectInstance)
    {
    }

    /// <summary>A window whose messages go to Method.</summary>
    public static int AllocateHWnd(TWndMethod Method)
    {
      return new UtilityWindow(Method).Handle;
    }

    public static void DeallocateHWnd(int Wnd)
    {
      ((global::System.IDisposable)Borland.Vcl.Windows.Unit.FindControl(Wnd))?.Dispose();
    }

    class UtilityWindow : Borland.Vcl.Controls.TWinControl
    {
      readonly TWndMethod FMethod;
      public UtilityWindow(TWndMethod method) : base(null) { FMethod = method; }
      protected internal override void WndProc(ref TMessage Message) { FMethod(ref Message); }
    }
  }
}
