/*
 * Declares the shared types of a group of controls and helpers, and holds no executable code.
 * Plain enums number their members by declaration order from 0, so inserting a member shifts every
 * later value. Each flag-set enum builds its bits as 1 shifted by the ordinal of the companion
 * enum named in its TSetElementType attribute, which keeps bit and ordinal in step. Subrange enums
 * name only their bounds and repeat them in an attribute. Event delegates return results through
 * ref parameters, and internal structs with automatic layout bundle values such as a canvas,
 * rectangles and colors.
 */
namespace ZALNETOR.Vcl {
namespace ZALNETORHideNonVC {
using System.ComponentModel;

    /// <summary>
    /// The delegate returns void and has no ref parameter, so a handler has no way to hand a result
    /// back to whoever raises it.
    /// </summary>
    public delegate void TLMDOnNewComponentEvent(object Sender, Component aComponent);
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORHookComponent {
using Borland.Vcl.Messages;

    /// <summary>
    /// Message and Handled are by ref, so whatever a handler writes to them is visible to the
    /// caller after the invoke. With several handlers on one multicast delegate, each one sees what
    /// the previous one wrote.
    /// </summary>
    public delegate void TLMDMessageEvent(object Sender, ref TMessage @Message, ref bool Handled);
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORImageList {
using System.Runtime.InteropServices;

    /// <summary>
    /// Its only member, None, is 0, so default(ImageFlags) and every zero-initialised field equal
    /// None.
    /// </summary>
    public enum ImageFlags : byte {
        None
    }

    public enum TLMDImageType : byte {
        itImage,
        itMask
    }

    /// <summary>
    /// Without FlagsAttribute these are single choices. OR-ing them lands on another member:
    /// dsSelected (1) | dsNormal (2) is 3, the same as dsTransparent.
    /// </summary>
    public enum TLMDDrawingStyle : byte {
        dsFocus,
        dsSelected,
        dsNormal,
        dsTransparent
    }

}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORIniCtrl {
using Borland.Vcl.IniFiles;
using System.Runtime.InteropServices;

    /// <summary>
    /// The values are positions 0 to 5, not the Windows registry root-key handles, so they cannot
    /// be passed to the registry API as they stand.
    /// </summary>
    public enum TLMDRegRootKey : byte {
        rpClassesRoot,
        rpCurrentUser,
        rpLocalMachine,
        rpUsers,
        rpCurrentConfig,
        rpDynData
    }

    /// <summary>
    /// ioNone is 2 rather than 0, so a zero-initialised field holds ioUseLink, not ioNone.
    /// </summary>
    public enum TLMDIniUse : byte {
        ioUseLink,
        ioUseGlobal,
        ioNone,
        ioUseDefault
    }

    public enum TLMDIniCryptMode : byte {
        icmKey,
        icmTextKey,
        icmCustom
    }

    /// <summary>
    /// The zero value, and therefore the default, is itIniFile. itAuto is 2.
    /// </summary>
    public enum TLMDIniTarget : byte {
        itIniFile,
        itRegistry,
        itAuto
    }

    /// <summary>
    /// data is by ref. A handler receives the text and assigns its transformed form back to the
    /// same variable. If it leaves data untouched, the caller keeps the text it passed in.
    /// </summary>
    public delegate void TLMDIniCryptEvent(object Sender, ref string @data);

    /// <summary>
    /// As a struct it is copied on assignment, but each copy's IniFile still refers to the same
    /// TCustomIniFile instance, so anything done through it is shared.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct IniSectionRef {
        public TCustomIniFile IniFile;
        public string szSection;
    }

    /// <summary>
    /// MemberInfo is the common base of properties, fields and methods. Code that reads a value
    /// through PropInfo has to check the concrete member kind first.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct PropertyBinding {
        public object Instance;
        public System.Reflection.MemberInfo PropInfo;
    }

    /// <summary>
    /// It has the same two fields as IniSectionRef but is a distinct type, so a value of one cannot
    /// be assigned to the other without copying field by field.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct IniSectionTarget {
        public TCustomIniFile IniFile;
        public string szSection;
    }

    /// <summary>
    /// The fields are the same as in PropertyBinding, in the opposite order. Under LayoutKind.Auto
    /// the runtime picks the field order itself, so declaration order has no effect on layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct PropertyBindingInfo {
        public System.Reflection.MemberInfo PropInfo;
        public object Instance;
    }

    /// <summary>
    /// It wraps one int in a struct, and passing it by value copies that int. Only a ref or out
    /// parameter lets a callee's change reach the caller.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct IntValueHolder {
        public int Value;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct DoubleValueHolder {
        public double Value;
    }

    /// <summary>
    /// In a zero-initialised instance, Value is null.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct StringValueHolder {
        public string Value;
    }
}
}

namespace ZALNETOR.Vcl {
namespace LMDLED {
using Borland.Delphi.System;

    /// <summary>
    /// There are sixteen positions numbered 0 to 15, and each number doubles as a bit index in
    /// TLMDLEDSET. A seventeenth member would need a bit beyond the 16 a ushort holds.
    /// </summary>
    public enum TLMDLEDLights : byte {
        llTop = 0,
        llTopLeft = 1,
        llTopRight = 2,
        llMiddle = 3,
        llBottomLeft = 4,
        llBottomRight = 5,
        llBottom = 6,
        llInTopMiddle = 7,
        llInBottomMiddle = 8,
        llInTopLeft = 9,
        llInTopRight = 10,
        llInBottomLeft = 11,
        llInBottomRight = 12,
        llPointMiddle = 13,
        llPointTop = 14,
        llPointBottom = 15
    }

    [System.Serializable]
    [TSetElementType(typeof(TLMDLEDLights))]
    [System.FlagsAttribute]
    public enum TLMDLEDSET : ushort {
        /// <summary>
        /// This is the empty set. One light's membership is read as (set &amp; TLMDLEDSET.llTop) !=
        /// 0.
        /// </summary>
        leNone = 0,
        llTop = (1 << (int)TLMDLEDLights.llTop),
        llTopLeft = (1 << (int)TLMDLEDLights.llTopLeft),
        llTopRight = (1 << (int)TLMDLEDLights.llTopRight),
        llMiddle = (1 << (int)TLMDLEDLights.llMiddle),
        llBottomLeft = (1 << (int)TLMDLEDLights.llBottomLeft),
        llBottomRight = (1 << (int)TLMDLEDLights.llBottomRight),
        llBottom = (1 << (int)TLMDLEDLights.llBottom),
        llInTopMiddle = (1 << (int)TLMDLEDLights.llInTopMiddle),
        llInBottomMiddle = (1 << (int)TLMDLEDLights.llInBottomMiddle),
        llInTopLeft = (1 << (int)TLMDLEDLights.llInTopLeft),
        llInTopRight = (1 << (int)TLMDLEDLights.llInTopRight),
        llInBottomLeft = (1 << (int)TLMDLEDLights.llInBottomLeft),
        llInBottomRight = (1 << (int)TLMDLEDLights.llInBottomRight),
        llPointMiddle = (1 << (int)TLMDLEDLights.llPointMiddle),
        llPointTop = (1 << (int)TLMDLEDLights.llPointTop),
        llPointBottom = (1 << (int)TLMDLEDLights.llPointBottom)
    }

    public enum TLMDLEDStyle : byte {
        lsString,
        lsInteger
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORList {

    /// <summary>
    /// result is by ref and arrives holding whatever the caller stored. The handler overwrites it
    /// in place, while item1 and item2 are plain copies.
    /// </summary>
    public delegate void TLMDCompareItemEvent(object Sender, int item1, int item2, ref int result);
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORListBox {
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;

    /// <summary>
    /// result is an sbyte by ref, so the handler's answer must fit in -128 to 127 and is written
    /// straight into the caller's variable.
    /// </summary>
    public delegate void TLMDLBCompareItemEvent(object Sender, string s1, string s2, ref sbyte result);
    /// <summary>
    /// Only bColor is by ref. Assigning a new object to aFont does not reach the caller, so a
    /// handler changes the line's font through that object's members.
    /// </summary>
    public delegate void TLMDLBGetLineSettingsEvent(object Sender, int Index, TOwnerDrawState State, ref TColor bColor, TFont aFont);
    /// <summary>
    /// glBoth is 3, which equals glHorizontal (1) | glVertical (2), even though the type has no
    /// FlagsAttribute. Treating it as bits works only because of this numbering.
    /// </summary>
    public enum TLMDLBGridLines : byte {
        glNone,
        glHorizontal,
        glVertical,
        glBoth
    }
}
}

namespace ZALNETOR.Vcl {
namespace LMDMRUList {
using Borland.Delphi.System;
using Borland.Vcl.Menus;
using System.Runtime.InteropServices;

    public enum TLMDMRUDisplay : byte {
        mdFileName,
        mdDefault
    }

    public enum TLMDMRUListOption : byte {
        moFileNameOnly = 0,
        moShowAccel = 1,
        moSubIfEmpty = 2,
        moSubClearOption = 3
    }

    [System.Serializable]
    [System.FlagsAttribute]
    [TSetElementType(typeof(TLMDMRUListOption))]
    public enum TLMDMRUListOptions : byte {
        moFileNameOnly = (1 << (int)TLMDMRUListOption.moFileNameOnly),
        moShowAccel = (1 << (int)TLMDMRUListOption.moShowAccel),
        moSubIfEmpty = (1 << (int)TLMDMRUListOption.moSubIfEmpty),
        moSubClearOption = (1 << (int)TLMDMRUListOption.moSubClearOption)
    }

    public enum TLMDMRUListStyle : byte {
        msAfterItem,
        msBeforeItem,
        msCreateSubMenu
    }

    /// <summary>
    /// Remove is by ref. Its value after the invoke is whatever the last handler in the invocation
    /// list left in it.
    /// </summary>
    public delegate void TLMDMRUClickEvent(object Sender, string aValue, ref bool Remove);

}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORMouseBaseCtrl {

    public enum TLMDMousePosStyle : byte {
        mpDefaultButton,
        mpControl,
        mpClientArea
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORMsg {
using System.Runtime.InteropServices;

}
}

namespace ZALNETOR.Vcl {
namespace ZALNETOROneInstance {

    public enum TLMDOneInstanceMode : byte {
        oiActivateOnly,
        oiDefaultMessage,
        oiCustom
    }

}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORPopupMenu {
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Windows;
using System.Runtime.InteropServices;

    [System.Serializable]
    [TSetElementType(typeof(PopupMenuOption))]
    [System.FlagsAttribute]
    public enum PopupMenuFlags : byte {
        poDisplayBar = (1 << (int)PopupMenuOption.poDisplayBar),
        poUseAppTitle = (1 << (int)PopupMenuOption.poUseAppTitle)
    }

    /// <summary>
    /// These members hold ordinals, not bits. poDisplayBar is 0, so it cannot itself be tested as a
    /// flag, and the flag enums shift by it instead.
    /// </summary>
    public enum PopupMenuOption : byte {
        poDisplayBar = 0x0,
        poUseAppTitle = 0x1,
    }

    [System.Serializable]
    [TSetElementType(typeof(PopupMenuOption))]
    [System.FlagsAttribute]
    public enum TLMDPopUpOptions : byte {
        poDisplayBar = (1 << (int)PopupMenuOption.poDisplayBar),
        poUseAppTitle = (1 << (int)PopupMenuOption.poUseAppTitle)
    }


    /// <summary>
    /// X and Y arrive by value, so Cancel is the only thing a handler can change as the caller sees
    /// it.
    /// </summary>
    public delegate void TLMDOnPopUpEvent(object Sender, int X, int Y, ref bool Cancel);

    [StructLayout(LayoutKind.Auto)]
    internal struct PopupItemState {
        public TMenuItem MenuItem;
        public TCanvas aCanvas;
        public TOwnerDrawState State;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORPrinterComboBox {
using Borland.Delphi.System;

    public enum TLMDPrinterCBOption : byte {
        poDisplaySymbol = 0,
        poActivatePrinter = 1,
        poStartWithActive = 2
    }

    [System.Serializable]
    [TSetElementType(typeof(TLMDPrinterCBOption))]
    [System.FlagsAttribute]
    public enum TLMDPrinterCBOptions : byte {
        poDisplaySymbol = (1 << (int)TLMDPrinterCBOption.poDisplaySymbol),
        poActivatePrinter = (1 << (int)TLMDPrinterCBOption.poActivatePrinter),
        poStartWithActive = (1 << (int)TLMDPrinterCBOption.poStartWithActive)
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORProcs {
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using System.Runtime.InteropServices;

    public enum TLMDSysMenuEntry : byte {
        smRestore,
        smMove,
        smSize,
        smMinimize,
        smMaximize,
        smClose,
        smSwitch
    }

    [System.Serializable]
    [TSetElementType(typeof(TLMDSysMenuEntry))]
    [System.FlagsAttribute]
    public enum TLMDSysMenuEntries : byte {
        smRestore = (1 << (int)TLMDSysMenuEntry.smRestore),
        smMove = (1 << (int)TLMDSysMenuEntry.smMove),
        smSize = (1 << (int)TLMDSysMenuEntry.smSize),
        smMinimize = (1 << (int)TLMDSysMenuEntry.smMinimize),
        smMaximize = (1 << (int)TLMDSysMenuEntry.smMaximize),
        smClose = (1 << (int)TLMDSysMenuEntry.smClose),
        smSwitch = (1 << (int)TLMDSysMenuEntry.smSwitch)
    }

    /// <summary>
    /// Only the bounds 0 and 32781 are named. Any index in between exists only as a cast such as
    /// (TBufferIndex)100, and the compiler does not enforce the range.
    /// </summary>
    [TUnsignedSubrange(0u, 32781u, typeof(ushort))]
    [TSubrange]
    public enum TBufferIndex : ushort {
        MinValue = 0,
        MaxValue = 32781
    }

    /// <summary>
    /// The upper bound, 32767, is below TBufferIndex's 32781, so casting an index to TBufferSize
    /// can yield a value outside this range.
    /// </summary>
    [TSubrange]
    [TUnsignedSubrange(0u, 32767u, typeof(ushort))]
    public enum TBufferSize : ushort {
        MinValue = 0,
        MaxValue = 32767
    }

    /// <summary>
    /// ctLZRW is the only member, and it is 0, so it is also the default.
    /// </summary>
    public enum TLMDCompressionType : byte {
        ctLZRW
    }

    public enum TLMDPathPrefix : byte {
        ppWindows,
        ppSystem,
        ppProgram,
        ppFixed
    }

    public enum TLMDRectAlignment : byte {
        raLeft,
        raCenter,
        raRight
    }

    /// <summary>
    /// list is a reference, so every copy of this struct shares one list, while inRect is copied
    /// along with the struct.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemListState {
        public TList list;
        public TRect inRect;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORRadioButton {
using Borland.Vcl.Graphics;
using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct RadioCanvasHolder {
        public TCanvas tmpCanvas;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORRadioGroupButton {

    /// <summary>
    /// Standard is the only member, and it is 0, so every default value is Standard.
    /// </summary>
    public enum RadioGroupKind : byte {
        Standard
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORRegion {
using System.Runtime.InteropServices;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

    public enum TLMDRegionBorderStyle : byte {
        rbNone,
        rbLowered,
        rbRaised,
        rbSingle,
        rbSingleRaised,
        rbSingleLowered,
        rbRaisedpsb,
        rbLoweredpsb,
        rbEtched,
        rbBump,
        rbEtchedpsb
    }

    public enum TLMDRegionShape : byte {
        rsRect,
        rsRoundRect,
        rsBitmap,
        rsNoseRect,
        rsRoundNoseRect,
        rsElliptic,
        rsStar,
        rsRoundShield,
        rsSharpShield,
        rsDiamond,
        rsOctagon,
        rsComb,
        rsHalfRound,
        rsUserRegion,
        rsThinkBubble,
        rsRoundThinkBubble,
        rsEllipticThinkBubble,
        rsPointList
    }

    /// <summary>
    /// Rect is a struct passed by value, so a handler that changes it alters only its own copy.
    /// Drawing through Canvas reaches the caller's canvas object.
    /// </summary>
    public delegate void TLMDBorderDrawEvent(object Sender, TCanvas Canvas, TRect Rect);
    public enum TLMDExtPos : byte{
    epLeftTop, epTopLeft, epTopRight, epRightTop, epRightBottom, epBottomRight, epBottomLeft, epLeftBottom
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct RegionRectHolder {
        public TRect aRect;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct RegionDrawState {
        public TCanvas aCanvas;
        public TColor colorUp;
        public TRect aRect;
        public int RX;
        public int RY;
        public TColor colorDn;
    }

    /// <summary>
    /// This and the three polygon structs below have the same five fields. Points is an array, so
    /// each copy of a struct refers to the same point list.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct PolygonDownState {
        public TPoint[] Points;
        public TRect aRect;
        public TCanvas aCanvas;
        public TColor colorDn;
        public TColor colorUp;
    }


    [StructLayout(LayoutKind.Auto)]
    internal struct PolygonUpState {
        public TPoint[] Points;
        public TRect aRect;
        public TCanvas aCanvas;
        public TColor colorUp;
        public TColor colorDn;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct PolygonFlatState {
        public TPoint[] Points;
        public TRect aRect;
        public TCanvas aCanvas;
        public TColor colorUp;
        public TColor colorDn;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct PolygonRaisedState {
        public TPoint[] Points;
        public TRect aRect;
        public TCanvas aCanvas;
        public TColor colorUp;
        public TColor colorDn;
    }

    /// <summary>
    /// It has the same seven fields as SizedRegionDownState, but as distinct types neither converts
    /// to the other.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct SizedRegionUpState {
        public TCanvas aCanvas;
        public TColor colorSi;
        public TRect aRect;
        public int Width;
        public int Height;
        public TColor colorUp;
        public TColor colorDn;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SizedRegionDownState {
        public TCanvas aCanvas;
        public TColor colorSi;
        public TRect aRect;
        public int Width;
        public int Height;
        public TColor colorUp;
        public TColor colorDn;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasRectState {
        public TCanvas aCanvas;
        public TRect aRect;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasColorState {
        public TCanvas aCanvas;
        public TColor colorUp;
        public TRect aRect;
        public TColor colorDn;
    }
}
}

namespace ZALNETOR.Vcl {
namespace LMDSBar {
using Borland.Vcl.Graphics;
using System.Runtime.InteropServices;

    /// <summary>
    /// skVertical is 0, so a zero-initialised field means vertical.
    /// </summary>
    public enum TLMDScrollBarKind : byte {
        skVertical,

        skHorizontal
    }

    public enum TLMDThumbMode : byte {
        tmFixed,
        tmAuto
    }

    public enum TLMDBackStyle : byte {
        bsDefault,
        bsUser
    }

    /// <summary>
    /// FSaveBack is a reference that copies of the struct share. FBlackSpace starts false.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ScrollBarState {
        public bool FBlackSpace;
        public TBitmap FSaveBack;
    }
}
}

namespace ZALNETOR.Vcl {
namespace LMDSBtn {

    public delegate void TLMDOnCustomBtnClick(object Sender, int index);
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORScrollText {
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using System.Runtime.InteropServices;

    public enum TLMDScrollDirection : byte {
        sdBottomToTop,
        sdLeftToRight,
        sdRightToLeft,
        sdTopToBottom
    }

    public enum TLMDScrollMode : byte {
        smMarquee,
        smTicker
    }

    public enum TLMDScrollStyle : byte {
        ssLoop,
        ssLoopReverse,
        ssOnce
    }

    /// <summary>
    /// Text and TextBitmap are references shared between copies. aRect and hRect are copied with
    /// the struct, and bold defaults to false.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ScrollTextItem {
        public string Text;
        public bool bold;
        public TBitmap TextBitmap;
        public TRect aRect;
        public TRect hRect;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORShadowFill {

    public enum TLMDShadowFillStyle : byte {
        sfNone,
        sfShadow,
        sfFullShadow
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORShape {

    /// <summary>
    /// Members run from 0 to 18 in declaration order, with stStar at 10 and stOpenSpline at 11. Any
    /// range test on these numbers shifts if a member is inserted before the end.
    /// </summary>
    public enum TLMDShapeType : byte {
        stEllipse,
        stRectangle,
        stRoundRect,
        stDirectUp,
        stDirectRight,
        stDirectDown,
        stDirectLeft,
        stDiamond,
        stComb,
        stOctagon,
        stStar,
        // Shapes drawn through a point list; the shape button builds their regions as polygons.
        stOpenSpline,
        stClosedSpline,
        stBezier,
        stFreeHand,
        stPolyline,
        stPolygon,
        stPie,
        stSlicedCylinder
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORShapeBase {

    /// <summary>
    /// Enum.GetNames lists three names but only two distinct values exist. Formatting the value 0
    /// may yield either sbmShapeFast or sbmButton.
    /// </summary>
    public enum TLMDShapeButtonMode : byte {
        sbmShapeFast,
        sbmShapeFill,
        // The shape button's name for the fast mode: drawn straight onto its canvas.
        sbmButton = sbmShapeFast
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORShapeHintWindow {
using Borland.Vcl.Graphics;
using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct HintBitmapHolder {
        public TBitmap ABitmap;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORSimpleBevel {

    public enum TLMDSimpleBevelStyle : byte {
        sbNormal,
        sbInset,
        sbOffset
    }
    }
}

namespace ZALNETOR.Vcl {
namespace ZALNETORSpinButton {
using Borland.Delphi.System;
using System.Runtime.InteropServices;

    /// <summary>
    /// bpsNormal is 0, so it is the state a zero-initialised field holds.
    /// </summary>
    public enum TLMDButtonPartState : byte {
        bpsNormal,
        bpsHot,
        bpsPressed,
        bpsDisabled
    }

    public enum TLMDSpinButtonState : byte {
        sbUpper,
        sbUpDown,
        sbDownDown,
        sbLeftDown,
        sbRightDown,
        sbDisabled
    }


    [System.Serializable]
    [System.FlagsAttribute]
    [TSetElementType(typeof(TLMDSingleSpinButton))]
    public enum TLMDSpinButtons : byte {
        sbUp = (1 << (int)TLMDSingleSpinButton.sbUp),
        sbDown = (1 << (int)TLMDSingleSpinButton.sbDown),
        sbLeft = (1 << (int)TLMDSingleSpinButton.sbLeft),
        sbRight = (1 << (int)TLMDSingleSpinButton.sbRight)
    }

    public enum TLMDSingleSpinButton : byte {
        sbUp,
        sbDown,
        sbLeft,
        sbRight
    }

    public enum TLMDExtSpinBtnStyle : byte {
        seSpinEdit,
        seSpinScrollBar
    }

    /// <summary>
    /// A zero-initialised instance holds bpsNormal.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct SpinButtonState {
        public TLMDButtonPartState PartState;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SpinPoint {
        public int X;
        public int Y;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORSplt {
using Borland.Delphi.System;
using Borland.Vcl.Types;
using System.Runtime.InteropServices;

    public enum TLMDResizeButtonStyle : byte {
        rbsNoButton,
        rbsGripOnly,
        rbsGripWithArrows,
        rbsFlatGripOnly,
        rbsFlatGripWithArrows
    }

    public enum TLMDSplitterIniSaveOption : byte {
        ssOrderVisible,
        ssPosition,
        soColor,
        soFont
    }

    [System.Serializable]
    [TSetElementType(typeof(TLMDSplitterIniSaveOption))]
    [System.FlagsAttribute]
    public enum TLMDSplitterIniSaveOptions : byte {
        ssOrderVisible = (1 << (int)TLMDSplitterIniSaveOption.ssOrderVisible),
        ssPosition = (1 << (int)TLMDSplitterIniSaveOption.ssPosition),
        soColor = (1 << (int)TLMDSplitterIniSaveOption.soColor),
        soFont = (1 << (int)TLMDSplitterIniSaveOption.soFont)
    }

    public enum TLMDSplitterJump : byte {
        sjUpLeft,
        sjDnRight
    }

    public enum TLMDSplitterOrientation : byte {
        spHorzDown,
        spHorzUp,
        spVertRight,
        spVertLeft,
        spCross
    }

    public delegate void TLMDSplitterPanelEvent(object Sender, int BarIndex);

    [StructLayout(LayoutKind.Auto)]
    internal struct SplitterDragState {
        public int Index;
        public TRect aRect;
        public int Width;
        public TRect bRect;
        public int Top;
        public int Left;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORStarter {

    public enum TLMDStarterOperation : byte {
        smOpen,
        smPrint,
        smExplore,
        smEdit,
        smProperties
    }

    /// <summary>
    /// The values are positions 0 to 9 in declaration order. Any conversion to another numbering
    /// has to go case by case.
    /// </summary>
    public enum TLMDStarterOptions : byte {
        soSW_HIDE,
        soSW_MAXIMIZE,
        soSW_MINIMIZE,
        soSW_RESTORE,
        soSW_SHOW,
        soSW_SHOWMAXIMIZED,
        soSW_SHOWMINIMIZED,
        soSW_SHOWMINNOACTIVE,
        soSW_SHOWNA,
        soSW_SHOWNORMAL
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORStatusBar {
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

    public enum TLMDStatusPanelStyle : byte {
        spText,
        spOwnerDraw,
        spPanel
    }


    public delegate void TLMDOnPanelClick(object Sender, int Nr);
    /// <summary>
    /// aRect is a copy of the caller's rectangle, while Canvas refers to the caller's canvas
    /// object, so drawing through it shows up there.
    /// </summary>
    public delegate void TLMDOwnerDrawPanel(object Sender, int Nr, TRect aRect, TCanvas Canvas);

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StatusPanelRectHolder {
        public TRect aRect;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORSysIn {

    public enum TLMDVersionInfoType : byte {
        viCompany,
        viName,
        viVersion,
        viCopyright,
        viTrademark,
        viDescription,
        viComments,
        viFileVersion,
        viFileVersionFull,
        viFileVersionBuild
    }

    /// <summary>
    /// There are 55 members, numbered 0 to 54 in declaration order. Code that stores or compares
    /// them as numbers breaks if one is inserted before the end.
    /// </summary>
    public enum TLMDInfoType : byte {
        itUser,
        itWinDir,
        itCurrentDir32,
        itCurrentDiskFree32,
        itCurrentDiskSize32,
        itSystemDir,
        itReg_Owner32,
        itReg_Company32,
        itVersion,
        itColorDepth,
        itScreenSaverDelay,
        itMemSize,
        itFreeSysRes,
        itFreeGDIRes,
        itFreeUserRes,
        itComputerName32,
        itMajorVerNr32,
        itBuildNr32,
        itMemLoaded32,
        itMemFree32,
        itMemPageFree32,
        itMemPageTotal32,
        itMemVirtFree32,
        itMemVirtTotal32,
        itPlatformID32,
        itPlatform32,
        itProcessorCont32,
        itProcessor32,
        itTempPath32,
        itDOSVersion,
        itNumLock,
        itCapsLock,
        itScroll,
        itCurrentTime,
        itCurrentDateTime,
        itProgCompany,
        itProgName,
        itProgVersion,
        itFileVersion,
        itFileVersionFull,
        itFileVersionBuild,
        itProgCopyright,
        itProgTrademark,
        itProgDescription,
        itProgComments,
        itCPUSpeed,
        itKeyboardLayout,
        itSecondsTime,
        itAvailableMemory,
        itPersistedFileSystem1,
        itMemoryLoad,
        itMemoryStatus,
        itUptime,
        itProcessorType,
        itBreakKey
    }

    /// <summary>
    /// It is internal and separate from the public TLMDVersionInfoType. The two share the vi prefix
    /// but no member names, and a value of one is not a value of the other.
    /// </summary>
    internal enum TLMDVersionInfoTypes : byte {
        viMajorVersion,
        viMinorVersion,
        viPlatformID,
        viBuildNumber,
        viSPMajor,
        viSPMinor,
        viSuiteMask,
        viProductType
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORSysMenu {
using System.Runtime.InteropServices;

    public enum TLMDSysMenuMode : byte {
        mmItems,
        mmMenu
    }

    /// <summary>
    /// Index and aCaption are passed by value, so a handler cannot change them for the caller.
    /// </summary>
    public delegate void TLMDSysMenuClickEvent(object Sender, int Index, string aCaption);

    /// <summary>
    /// CheckIds and EnabledIds are arrays, so copies of the struct share them. Both are null in a
    /// zero-initialised instance.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct SysMenuState {
        public int HMenu;
        public ushort[] CheckIds;
        public int HAppMenu;
        public ushort[] EnabledIds;
    }

    /// <summary>
    /// It has the same layout as SysMenuIndexTwo, but the two are separate types.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct SysMenuIndexOne {
        public int Index;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SysMenuIndexTwo {
        public int Index;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORTechnicalLine {
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using System.Runtime.InteropServices;

    public enum TLMDTechnicalLineTypes : byte {
        lsStraightLeftToRight,
        lsStraightTopToBottom,
        lsTopLeftToBottomRight,
        lsBottomLeftToTopRight,
        lsTopLeftEdge,
        lsBottomLeftEdge,
        lsTopRightEdge,
        lsBottomRightEdge,
        lsTopLeftCurve,
        lsBottomLeftCurve,
        lsTopRightCurve,
        lsBottomRightCurve
    }

    /// <summary>
    /// spBoth is 2, not spEnd (0) | spStart (1), which is 1, so these values cannot be combined as
    /// bits.
    /// </summary>
    public enum TLMDSignPlaces : byte {
        spEnd,
        spStart,
        spBoth,
        spNoWhere
    }

    /// <summary>
    /// The open arrows run Up, Down, Right, Left at 1 to 4, while the closed arrows run Up, Down,
    /// Left, Right at 5 to 8. Adding 4 to leOpenArrowRight (3) therefore gives leClosedArrowLeft
    /// (7), not the matching right arrow.
    /// </summary>
    public enum TLMDLineEndings : byte {
        leNothing,
        leOpenArrowUp,
        leOpenArrowDown,
        leOpenArrowRight,
        leOpenArrowLeft,
        leClosedArrowUp,
        leClosedArrowDown,
        leClosedArrowLeft,
        leClosedArrowRight,
        leDiamond,
        leCircle,
        leRectangle,
        leRoundRect,
        leParallelogramm,
        leComb,
        leHalfCircleLeft,
        leHalfCircleRight,
        leHalfCircleUp,
        leHalfCircleDown
    }

    /// <summary>
    /// ShadowPen is a reference shared by copies of the struct, while aRect and FShdDepth are
    /// copied.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TechnicalLineState {
        public TRect aRect;
        public TPen ShadowPen;
        public int FShdDepth;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct TechnicalLineEndState {
        public TCanvas pCanvas;
        public TLMDLineEndings Kind;
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORTeeth {
using Borland.Delphi.System;

    /// <summary>
    /// Only 0 and 50 are named. Since the base type is byte, a cast such as (TLMDTeethCount)200
    /// still compiles.
    /// </summary>
    [TSubrange]
    [TUnsignedSubrange(0u, 50u, typeof(byte))]
    public enum TLMDTeethCount : byte {
        MinValue = 0,
        MaxValue = 50
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORTimer {

    public enum TimerKind : byte {
        Standard
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORTipDlg {

    public enum TLMDTipsDialogMode : byte {
        moNormal,
        moStart
    }
}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORUtils {
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct BitmapTileState {
        public TCanvas aCanvas;
        public int BlockWidth;
        public int BlockHeight;
        public TRect srcRect;
    }

    /// <summary>
    /// flag (a byte) and flags (an int) are two separate fields, and writing one leaves the other
    /// unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ToolbarDrawState {
        public TCanvas aCanvas;
        public byte flag;
        public TRect temp;
        public string aString;
        public int flags;
        public TRect aRect;
    }

    /// <summary>
    /// flags here is a ushort, narrower than the int flags in ToolbarDrawState, so copying between
    /// the two needs an explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct RectFlagsState {
        public TRect aRect;
        public ushort flags;
        public TCanvas aCanvas;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ButtonStyleState {
        public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDUserButtonStyle Style;
        public TCanvas aCanvas;
    }

    /// <summary>
    /// The velocity and growth fields are double while X and Y are int. Folding a double into X
    /// needs an explicit cast, which truncates toward zero: (int)(10 + 2.7) is 12.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct AnimationState {
        public int Steps;
        public int Delay;
        public double VelocityX;
        public int X;
        public double VelocityY;
        public int Y;
        public double GrowthWidth;
        public double GrowthHeight;
        public uint DC;
    }
}
}
