/*
 * Matches the small child windows of class "TContainer" inside a scrolling control to the
 * non-visual components that control owns, pairing them by position. It then moves the matched
 * window back to the spot recorded in the component's DesignInfo, or off the left edge of the
 * client area. ZALNETORGetNonVCIndex gives a component's position by counting valid components
 * from the last one back. ZALNETORHandleContainer walks the child windows in Z order and counts
 * marker windows until it reaches that position. The Show and Remove wrappers choose the
 * direction, and the static constructor sets two constants before starting its dependent units.
 */
using System;
using System.Text;
using Borland.Delphi.System;
using Borland.Delphi;

using Borland.Vcl;
using Borland.Vcl.Types;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;

namespace ZALNETOR.Vcl.ZALNETORHideNonVC
{
    public class Unit
    {
        public static readonly ushort defHideX;
        /// <summary>
        /// This is the expected width and height, in client pixels, of a marker window. A matched
        /// window of any other size makes ZALNETORHandleContainer throw.
        /// </summary>
        public static readonly byte defComWidth;
        static Unit()
        {
            // Both constants are assigned before any dependent unit starts, so they already hold
            // their values if those units read them.
            defHideX = (ushort)65000;
            defComWidth = (byte)28;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Buttons.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Variants.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORProcs.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);

            InitHideNonVC();



        }
        public static bool ZALNETORCheckValidComponent(System.ComponentModel.Component Comp, System.ComponentModel.Component Parent)
        {
            // This returns true only when every test fails. The component must not be a TControl,
            // must not equal Parent, and must report no parent through IHasParent. With a null
            // Parent, as ZALNETORGetNonVCIndex passes, a null component equals it and is rejected.
            return (((((Comp) is Borland.Vcl.Controls.TControl) || object.Equals(Comp, Parent)) || ((((object)Comp) as Borland.Vcl.Classes.IHasParent).HasParent()))?(false):(true));
        }
        /// <summary>
        /// The result is the number of valid components stored after Comp in Target's component
        /// list. If Comp is absent or not valid, the result is the count of all valid components,
        /// and an empty list gives 0.
        /// </summary>
        public static int ZALNETORGetNonVCIndex(Borland.Vcl.Forms.TScrollingWinControl Target, System.ComponentModel.Component Comp)
        {
            int result = 0;
            int i = 0;
            // Counting starts at the last component and moves toward index 0. Example: with
            // components A, a TControl B, C and D (all but B valid) and Comp equal to A, D and C
            // each add one, B is skipped, and A stops the loop, so the result is 2.
            i = (Borland.Vcl.Classes.TComponentHelper.get_ComponentCount(Target)) - 1;
            if (i >= 0)
            {
                do
                {
                    if (ZALNETORCheckValidComponent(Borland.Vcl.Classes.TComponentHelper.get_Components(Target, i), null))
                    {
                        // Comp is compared only inside the validity check, so a Comp that is not
                        // valid is never matched.
                        if (object.Equals(Borland.Vcl.Classes.TComponentHelper.get_Components(Target, i), Comp))
                        {
                            break;
                        }
                        result++;
                    }
                    i--;
                }
                while (i != -1);
            }
            return result;
        }
        /// <summary>
        /// It stops after the first matched window, so at most one window is moved per call.
        /// Components of type TLMDHideNonVC are left alone.
        /// </summary>
        internal static void ZALNETORHandleContainer(Borland.Vcl.Forms.TScrollingWinControl Target, System.ComponentModel.Component Comp, bool aValue)
        {
            uint i = 0;
            System.Text.StringBuilder S;
            int Len = 0;
            int N = 0;
            if (!((Comp) is TLMDHideNonVC))
            {
                // Command 5 of GetWindow returns the first child window. Command 2, used at the
                // end of the loop, returns the next window in Z order. A result of 0 ends the
                // walk.
                i = Borland.Vcl.Windows.Unit.GetWindow(Target.Handle, (uint)(5));
                if (i > 0)
                {
                    do
                    {
                        string s = "";
                        Borland.Vcl.Types.TRect r;
                        Borland.Vcl.Types.TPoint Point, Point1;
                        S = new System.Text.StringBuilder(64);
                        // The class name is read into a 64-character buffer, and Len is the number
                        // of characters actually copied. Longer names come back cut short and will
                        // not match.
                        Len = Borland.Vcl.Windows.Unit.GetClassName(i, S, (int)(64));
                        s = S.ToString(0, Len);
                        // Only windows of the marker class are counted, so N matches the index
                        // from ZALNETORGetNonVCIndex.
                        if (Borland.Vcl.SysUtils.Unit.SameText(s, "TContainer"))
                        {
                            // The component's index is computed again for each marker window
                            // found. The window whose place among marker windows equals that index
                            // is taken as this component's window.
                            if (N == ZALNETORGetNonVCIndex(Target, Comp))
                            {
                                Borland.Vcl.Windows.Unit.GetWindowRect(i, out r);
                                // Both corners are converted to Target's client coordinates, so
                                // the differences below are the window's width and height.
                                Point = Target.ScreenToClient(r.TopLeft);
                                Point1 = Target.ScreenToClient(r.BottomRight);
                                // The window must be exactly 28 by 28. Otherwise an exception is
                                // thrown before anything is moved, and its text names the
                                // design-time caption option as the cause.
                                if (((Point1.X - Point.X) != defComWidth) || ((Point1.Y - Point.Y) != defComWidth))
                                {
                                    throw new Exception("TLMDHideNonVC: Display of component caption in designmode is activated.\rPlease disable this option or remove TLMDHideNonVC component.");
                                }
                                if (aValue)
                                {
                                    // DesignInfo holds the left position in its low 16 bits and
                                    // the top in its high 16; for example 0x00320064 gives x 100, y
                                    // 50. Flags 5 keep the size and the Z order.
                                    Borland.Vcl.Windows.Unit.SetWindowPos(i, 0, (int)(((Borland.Vcl.Classes.TComponentHelper.get_DesignInfo(Comp) & 65535))), (ushort)((((uint)(Borland.Vcl.Classes.TComponentHelper.get_DesignInfo(Comp)))) >> (int)16), (int)0, (int)0, (uint)(5));
                                }
                                else
                                {
                                    // Placing it at x -40 puts its right edge at -40 + 28 = -12,
                                    // fully left of the client area. The top is set to 0.
                                    Borland.Vcl.Windows.Unit.SetWindowPos(i, 0, (int)(-40), (int)0, (int)0, (int)0, (uint)(5));
                                }
                                // Leaving the loop here keeps any later marker window from being
                                // moved.
                                break;
                            }
                            N++;
                        }
                        i = Borland.Vcl.Windows.Unit.GetWindow(i, (uint)(2));
                    }
                    while (i > 0);
                }
            }
        }
        public static void ZALNETORShowContainer(Borland.Vcl.Forms.TScrollingWinControl Target, System.ComponentModel.Component Comp)
        {
            // This puts the component's window back at the position recorded in its DesignInfo.
            ZALNETORHandleContainer(Target, Comp, true);
        }
        public static void ZALNETORRemoveContainer(Borland.Vcl.Forms.TScrollingWinControl Target, System.ComponentModel.Component Comp)
        {
            // This moves the component's window out of view to the left, keeping its size.
            ZALNETORHandleContainer(Target, Comp, false);
        }

        public static void InitHideNonVC()
        {
        }
    }
}
