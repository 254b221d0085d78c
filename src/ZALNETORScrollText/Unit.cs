/*
 * Wraps the Delphi runtime's substring search for use inside this assembly. Its static constructor
 * forces the static setup of every unit it depends on to finish, in the listed order, before this
 * unit's own initializer, which is empty, is called.
 */
namespace ZALNETOR.Vcl.ZALNETORScrollText {

using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORGraphicControl;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORBevel;
using Borland.Vcl.Menus;
using Borland.Vcl.Consts;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORBaseControl;
using ZALNETOR.Vcl.ZALNETORBitmapEffectObject;
using ZALNETOR.Vcl.ZALNETORObject;

public class Unit
{

    /// <summary>
    /// Returns the 1-based position of the first occurrence of Substr in S, or 0 when it does not
    /// occur, by forwarding to the runtime Pos. The match is case-sensitive, so searching "ab" in
    /// "xAbab" gives 4, not 2.
    /// </summary>
    internal static int ZALNETORPos([In] string Substr, [In] string S)
    {
        return Borland.Delphi.System.Unit.Pos(Substr, S);
    } // ZALNETORPos()

    /// <summary>
    /// Empty hook called last by the static constructor, so any code added here can rely on every
    /// unit listed there having been initialized.
    /// </summary>
    public static void InitScrollTextUnit()
    {
    }

    /// <summary>
    /// Creating a throwaway instance of each dependency's Unit class makes the runtime run that
    /// class's static constructor first, if it has not already run. The instances are discarded,
    /// and for units not yet initialized the listed order is the order in which they get set up.
    /// </summary>
    static Unit()
    {
        new Borland.Delphi.System.Unit();
        new Borland.Vcl.Windows.Unit();
        new Borland.Vcl.Graphics.Unit();
        new Borland.Vcl.Controls.Unit();
        new Borland.Vcl.Classes.Unit();
        new Borland.Vcl.Messages.Unit();
        new ZALNETOR.Vcl.ZALNETORGraph.Unit();
        new ZALNETOR.Vcl.ZALNETORClass.Unit();
        new ZALNETOR.Vcl.ZALNETORBase.Unit();
        new ZALNETOR.Vcl.ZALNETORTimer.Unit();
        new ZALNETOR.Vcl.ZALNETOR3DCaption.Unit();
        new ZALNETOR.Vcl.ZALNETORGraphicControl.Unit();
        new Borland.Vcl.Types.Unit();
        new ZALNETOR.Vcl.ZALNETORControl.Unit();
        new ZALNETOR.Vcl.ZALNETORBevel.Unit();
        new Borland.Vcl.Menus.Unit();
        new Borland.Vcl.Consts.Unit();
        new Borland.Vcl.Forms.Unit();
        new Borland.Vcl.SysUtils.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomControl.Unit();
        new ZALNETOR.Vcl.ZALNETORUtils.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomComponent.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseControl.Unit();
        new ZALNETOR.Vcl.ZALNETORBitmapEffectObject.Unit();
        new ZALNETOR.Vcl.ZALNETORObject.Unit();
        InitScrollTextUnit();
    }

} // Unit

} // ZALNETOR.Vcl.ZALNETORScrollText
