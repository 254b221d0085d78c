/*
 * Holds state for the whole process: a flag for whether the theme library loaded and a shared
 * application object. InitThemesAndApplication sets both and runs from the type initializer.
 * Finalization frees the application object, so it must only run after that. The file also
 * declares message constants, advapi32 imports for adjusting token privileges, and a check that
 * reports duplicate component classes on a form or data module.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Registry;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORStrings;
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.ZALNETORClass
{
  public partial class Unit
  {
    public static readonly char IDS_DEFAULTDELIMITER = ',';
    public const byte ZALNETOR_DEFINTERVAL = 50;
    public const ushort CM_LMDPROPCHANGE = 45357;
    public const ushort CM_LMDCOLDESTROY = 45358;
    public const ushort CM_DEVICECHANGE = 45359;
    public static bool XPThemesAvailable;
    /// <summary>
    /// The library's application object, made when this unit starts.
    /// </summary>
    public static TLMDApplication ZALNETORApplication;
    internal static bool[] TimerField = new bool[250];

    [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern bool OpenProcessToken(int ProcessHandle, uint DesiredAccess, out int TokenHandle);

    [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern LongBool AdjustTokenPrivileges(int TokenHandle, LongBool DisableAllPrivileges, [In] ref Borland.Vcl.Windows._TOKEN_PRIVILEGES NewState, uint BufferLength, out Borland.Vcl.Windows._TOKEN_PRIVILEGES PreviousState, out uint ReturnLength);

    static Unit()
    {
      InitThemesAndApplication();
    }

    /// <summary>
    /// Returns true when the owner is null or is not a form, unless AllowDataModule is set and the
    /// owner is a data module. Otherwise it counts components that are instances of aClass and
    /// returns true as soon as a second one is found. A null aClass or at most one match gives
    /// false.
    /// </summary>
    public static bool ZALNETORCheckForSameClass(System.ComponentModel.Component aOwner, [TAliasType(typeof (TClass))] ComponentClass aClass, bool AllowDataModule)
    {
      int num1 = 0;
      bool flag = false;
      if (((aOwner == null || !(aOwner is TForm)) && (!AllowDataModule || !(aOwner is TDataModule))))
        return true;
      if (aClass != null)
      {
        // The loop covers indices 0 to count - 1 and is skipped entirely for an owner with no
        // components.
        int num2 = TComponentHelper.get_ComponentCount(aOwner) - 1;
        int num3 = 0;
        if (num2 >= num3)
        {
          int num4 = num2 + 1;
          int index = num3;
          do
          {
            if (aClass.InstanceType().IsInstanceOfType((object) TComponentHelper.get_Components(aOwner, index)))
              ++num1;
            if (num1 > 1)
            {
              flag = true;
              break;
            }
            ++index;
          }
          while (index != num4);
        }
      }
      return flag;
    }

    public static void Finalization()
    {
      ZALNETORApplication.Free();
    }

    public static void InitThemesAndApplication()
    {
      XPThemesAvailable = Borland.Vcl.UxTheme.Unit.InitThemeLibrary();
      // Created with no owner, so only Finalization frees it.
      ZALNETORApplication = new TLMDApplication(null);
    }
  }
}
