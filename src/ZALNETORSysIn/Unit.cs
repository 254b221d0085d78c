/*
 * Reads facts about the running Windows system and the current program and returns them as flags,
 * numbers or text. The static constructor fills the public Windows version flags before the class
 * is first used, from Win32Platform, GetVersion and the version readers further down. The LMDNC
 * methods turn window style words and system metrics into caption rectangles for a non-client
 * area, with the sflag word carrying NC_ bits between LMDNCCalcDrawingArea and LMDNCCalcTextArea.
 * GetSystemInfoString dispatches on a TLMDInfoType to the LMDSI readers and divides numeric
 * results by a caller divisor, while LMDSIInfoToString gives the matching caption text from
 * resource strings.
 */
using Borland.Delphi.System;

namespace ZALNETOR.Vcl.ZALNETORSysIn {
    public class Unit {
        /// <summary>
        /// Version flags set by InitWindowsVersionFlags. Flags of the branch not taken keep their
        /// default false: on platform id 1 every NT-side flag below stays false, and on any other
        /// platform LMDSIWindows98 and LMDSIWindowsME stay false.
        /// </summary>
        public static bool LMDSIWindows95;
        public static bool LMDSIWindows98;
        public static bool LMDSIWindowsNT;
        public static bool LMDSIWindows2000;
        public static bool LMDSIWindows2000AdvancedServer;
        public static bool LMDSIWindowsME;
        public static bool LMDSIWindowsXP;
        public static bool LMDSIWindowsXPHome;
        public static bool LMDSIWindowsXPProf;
        public static bool LMDSINETServer;
        public static bool LMDSIWindowsExtension;

        /// <summary>
        /// Runs once, before the first use of any static member, so the flags are ready when first
        /// read. Each helper it reaches makes its own GetVersionEx or GetVersion call.
        /// </summary>
        static Unit() {
            InitWindowsVersionFlags();
        }

        /// <summary>
        /// Public, so the flags can be recomputed, but it only assigns the flags of the branch it
        /// takes and never clears the others. LMDSIWindows95 is true for any platform id 1 whatever
        /// the minor version, so a 4.10 system has both LMDSIWindows95 and LMDSIWindows98 set.
        /// </summary>
        public static void InitWindowsVersionFlags() {
            LMDSIWindows95 = Borland.Vcl.SysUtils.Unit.Win32Platform == 1;
            if (LMDSIWindows95) {
                // A minor version of 10 or above counts here, so a minor of 90 sets both this flag
                // and LMDSIWindowsME, and a minor of 0 sets neither.
                LMDSIWindows98 = LMDSIMinorVersionNr() >= 10u;
                LMDSIWindowsME = LMDSIMajorVersionNr() >= 4u && LMDSIMinorVersionNr() >= 90u;
                // The flag is whether SystemParametersInfo item 92, called with uiParam 1 and a
                // null pointer, returns nonzero; a call that returns 0 leaves it false.
                LMDSIWindowsExtension = (int)Borland.Vcl.Windows.Unit.SystemParametersInfo(92u, 1u, System.IntPtr.Zero, 0u) != 0;
            } else {
                LMDSIWindowsNT = Borland.Vcl.SysUtils.Unit.Win32Platform == 2;
                // The byte cast keeps the low byte of GetVersion, which holds the major version,
                // so this is true only for major 5 with minor 0; a 5.1 system sets LMDSIWindowsXP
                // instead.
                LMDSIWindows2000 = (byte)Borland.Vcl.Windows.Unit.GetVersion() == 5 && LMDSIMinorVersionNr() == 0;
                // LMDSISuiteMask goes through ZALNETORGetVersionExA, which leaves the suite mask
                // field at its default 0, so the suite comparisons in this branch see 0: the == 2
                // and == 3 tests come out false and the != 3 test comes out true.
                LMDSIWindows2000AdvancedServer = LMDSIWindows2000 && LMDSISuiteMask() == 2;
                LMDSIWindowsXP = (byte)Borland.Vcl.Windows.Unit.GetVersion() == 5 && LMDSIMinorVersionNr() == 1;
                LMDSIWindowsXPHome = LMDSIWindowsXP && LMDSISuiteMask() == 3;
                // With that suite mask of 0, every system that sets LMDSIWindowsXP also sets this
                // flag.
                LMDSIWindowsXPProf = LMDSIWindowsXP && LMDSISuiteMask() != 3;
                // Repeats the 5.1 test of LMDSIWindowsXP and adds the suite mask test; each
                // operand makes its own version call.
                LMDSINETServer = (byte)Borland.Vcl.Windows.Unit.GetVersion() == 5 && LMDSIMinorVersionNr() == 1 && LMDSISuiteMask() == 2;
                // Every platform other than id 1 gets true here without asking the system.
                LMDSIWindowsExtension = true;
            }
        }

        /// <summary>
        /// Fills the extended version record through the framework's GetVersionEx, in place of
        /// kernel32's GetVersionExA, which is not there on every system this runs on. Service pack,
        /// suite mask and product type, which only the extended call knows, stay 0.
        /// </summary>
        internal static global::Borland.Delphi.System.LongBool ZALNETORGetVersionExA(ref TOSVERSIONINFOEX lpVersionInformation) {
            global::Borland.Vcl.Windows._OSVERSIONINFO vi = default;
            // GetVersionEx needs dwOSVersionInfoSize set to the record size before the call;
            // InitOSVersionInfo sets it from the framework record, not from the caller's extended
            // one.
            InitOSVersionInfo(ref vi);
            if (!global::Borland.Vcl.Windows.Unit.GetVersionEx(ref vi)) {
                // On failure the caller's record is left exactly as it came in.
                return false;
            }

            lpVersionInformation.dwMajorVersion = vi.dwMajorVersion;
            lpVersionInformation.dwMinorVersion = vi.dwMinorVersion;
            lpVersionInformation.dwBuildNumber = vi.dwBuildNumber;
            lpVersionInformation.dwPlatformId = vi.dwPlatformId;
            // Only these five fields are copied, so every other field of lpVersionInformation
            // keeps what the caller put there, which is 0 for a default record.
            lpVersionInformation.szCSDVersion = vi.szCSDVersion;
            return true;
        }

        /// <summary>
        /// Fills the extended memory record through the framework's GlobalMemoryStatusEx, in place
        /// of kernel32's.
        /// </summary>
        internal static global::Borland.Delphi.System.LongBool GlobalMemoryStatusEx(ref TMemoryStatusEx lpBuffer) {
            global::Borland.Vcl.Windows._MEMORYSTATUSEX ms = default;
            // The framework call expects dwLength to hold the size of its own record; the length
            // in the caller's TMemoryStatusEx plays no part here.
            ms.dwLength = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(global::Borland.Vcl.Windows._MEMORYSTATUSEX));
            if (!global::Borland.Vcl.Windows.Unit.GlobalMemoryStatusEx(ref ms)) {
                // A failed call returns false with lpBuffer untouched, so callers that start from
                // a default record read zeros.
                return false;
            }

            lpBuffer.dwMemoryLoad = ms.dwMemoryLoad;
            // Each unsigned 64-bit count goes into the signed QuadPart through a cast that keeps
            // its bits; counts up to long.MaxValue read back unchanged.
            lpBuffer.ullTotalPhys.QuadPart = (long)ms.ullTotalPhys;
            lpBuffer.ullAvailPhys.QuadPart = (long)ms.ullAvailPhys;
            lpBuffer.ullTotalPageFile.QuadPart = (long)ms.ullTotalPageFile;
            lpBuffer.ullAvailPageFile.QuadPart = (long)ms.ullAvailPageFile;
            lpBuffer.ullTotalVirtual.QuadPart = (long)ms.ullTotalVirtual;
            lpBuffer.ullAvailVirtual.QuadPart = (long)ms.ullAvailVirtual;
            lpBuffer.ullAvailExtendedVirtual.QuadPart = (long)ms.ullAvailExtendedVirtual;
            return true;
        }

        /// <summary>
        /// Bits of the sflag word shared by LMDNCCalcDrawingArea and LMDNCCalcTextArea. Callers set
        /// NC_ADJUSTRIGHT, NC_ADJUSTLEFT and NC_SINGLEBORDER before the call; the methods OR in
        /// NC_SMALLCAPTION, NC_HASICON and NC_ISICONIC and never clear a bit, so a reused sflag
        /// keeps bits from earlier calls.
        /// </summary>
        public const byte NC_ADJUSTRIGHT = 1;

        /// <summary>
        /// Read at the end of LMDNCCalcDrawingArea: when an icon is reserved, it lets the drawing
        /// rect start at the text rect's left in new-style mode as well.
        /// </summary>
        public const byte NC_ADJUSTLEFT = 2;

        /// <summary>
        /// Set by LMDNCCalcDrawingArea for tool windows in new-style mode; LMDNCCalcTextArea then
        /// uses the small button width and skips the thick-frame icon case.
        /// </summary>
        public const byte NC_SMALLCAPTION = 4;

        /// <summary>
        /// Set by LMDNCCalcTextArea when room is kept for a caption icon.
        /// </summary>
        public const byte NC_HASICON = 8;

        /// <summary>
        /// Set by LMDNCCalcTextArea for a minimized window with an icon; LMDNCCalcDrawingArea then
        /// lowers the band's bottom by one fixed border height.
        /// </summary>
        public const byte NC_ISICONIC = 16;

        /// <summary>
        /// An input bit: in old-style mode it picks the fixed-border inset in LMDNCCalcDrawingArea,
        /// and in either mode it makes LMDNCCalcTextArea reserve icon space when the system menu
        /// bit is set.
        /// </summary>
        public const byte NC_SINGLEBORDER = 32;

        /// <summary>
        /// Looks up a resource string of the ZALNETORConst unit by its identifier name.
        /// </summary>
        private static string LoadConstString(string name) {
            // The resource id is the unit name, a colon and the identifier, for example
            // ZALNETOR.Vcl.ZALNETORConst:IDS_ON.
            return Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:" + name);
        }

        /// <summary>
        /// Returns the part of aRect left for caption text once the system-menu button, caption
        /// icon, minimize, maximize or help buttons and border padding are taken out, in aRect's
        /// coordinates. Style and ExStyle are the window's style words; sflag is read and may gain
        /// NC_HASICON and NC_ISICONIC. A window that is invalid or hidden gives a default rect with
        /// all four edges 0.
        /// </summary>
        internal static global::Borland.Vcl.Types.TRect LMDNCCalcTextArea([global::Borland.Vcl.Windows.HWND] uint Wnd, [global::System.Runtime.InteropServices.In] global::Borland.Vcl.Types.TRect aRect, int Style, int ExStyle, ref ushort sflag) {
            byte borderWidth;
            int bitmapWidth;
            bool smallCaption;
            global::Borland.Vcl.Types.TRect result = default;
            if (global::Borland.Vcl.Windows.Unit.IsWindow(Wnd) && global::Borland.Vcl.Windows.Unit.IsWindowVisible(Wnd) != 0) {
                // NC_SMALLCAPTION in sflag switches to the small button width. Both the normal
                // and the small caption paths start from aRect.
                smallCaption = (4 & sflag) == 4;
                // The fixed border width is narrowed to a byte; this and the button widths come
                // from the system metrics on every call.
                borderWidth = (byte)LMDNCFIXBORDERWIDTH();
                bitmapWidth = LMDNCBITMAPWIDTH();
                if (smallCaption) {
                    bitmapWidth = LMDNCSMALLBITMAPWIDTH();
                    result = aRect;
                } else {
                    result = aRect;
                }

                // Style bit 524288 (0x80000, WS_SYSMENU) selects the branch that reserves button
                // and icon space; without it only left padding and, in old-style mode, the box
                // widths come off.
                if ((524288 & Style) == 524288) {
                    // In old-style mode only two border widths come off the right here; the boxes
                    // are handled further down.
                    if (!Borland.Vcl.Controls.Unit.NewStyleControls) {
                        result.Right = result.Right - (2 * borderWidth);
                    } else if (global::Borland.Vcl.Windows.Unit.IsIconic(Wnd) == 0) {
                        // A minimized window keeps its right edge here. Worked example with border
                        // 1 and button width 18: a right edge of 400 becomes 400 - (18 + 3) = 379.
                        result.Right = result.Right - (bitmapWidth + (3 * borderWidth));
                    }

                    // Icon room is kept when any of four cases holds, since && binds tighter than
                    // ||: a thick frame (262144) with a normal-size caption; NC_SINGLEBORDER in
                    // sflag; in old-style mode all of the popup, border and system menu bits
                    // (-2138570752 is 0x80880000); or in old-style mode the tool window extended
                    // bit 128.
                    if ((262144 & Style) == 262144 && !smallCaption || (32 & sflag) == 32 || !Borland.Vcl.Controls.Unit.NewStyleControls && (-2138570752 & Style) == -2138570752 || !Borland.Vcl.Controls.Unit.NewStyleControls && (128 & ExStyle) == 128) {
                        sflag = (ushort)(sflag | 8);
                        if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                            // New-style mode moves the left edge past the caption icon width and a
                            // sizing frame width. Continuing the example with 16 and 4, a left of
                            // 3 becomes 23, then 24 when the window is not minimized.
                            result.Left = result.Left + (LMDNCCAPTIONICONWIDTH() + LMDNCSIZEBORDERWIDTH());
                            if (global::Borland.Vcl.Windows.Unit.IsIconic(Wnd) == 0) {
                                result.Left = result.Left + borderWidth;
                            } else {
                                // A minimized window skips the extra border and is marked with
                                // NC_ISICONIC for LMDNCCalcDrawingArea.
                                sflag = (ushort)(sflag | 16);
                            }
                        } else {
                            // In old-style mode LMDNCCAPTIONICONWIDTH falls back to the button
                            // width, and two borders are added to it.
                            result.Left = result.Left + (LMDNCCAPTIONICONWIDTH() + (2 * borderWidth));
                        }
                    }

                    // Bits 131072 and 65536 are the minimize and maximize box bits.
                    if ((131072 & Style) == 131072 || (65536 & Style) == 65536) {
                        if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                            // New-style mode takes two button widths whether one or both boxes are
                            // set. Continuing the example: 379 - 36 = 343.
                            result.Right = result.Right - (2 * bitmapWidth);
                        } else {
                            // Old-style mode takes one button width per box bit that is set, so a
                            // window with only a minimize box loses one width and one with both
                            // boxes loses two.
                            result.Right = result.Right - (((131072 & Style) == 131072 ? 1 : 0) * bitmapWidth + ((65536 & Style) == 65536 ? 1 : 0) * bitmapWidth);
                        }
                    } else if ((1024 & ExStyle) == 1024) {
                        if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                            result.Right = result.Right - borderWidth;
                        }

                        result.Right = result.Right - bitmapWidth;
                    }

                    // New-style tool windows (extended bit 128) get a further inset of four
                    // borders on the left, three at the top and two on the right; these add to any
                    // icon offset made above.
                    if (Borland.Vcl.Controls.Unit.NewStyleControls && (128 & ExStyle) == 128) {
                        result.Left = result.Left + (4 * borderWidth);
                        result.Top = result.Top + (3 * borderWidth);
                        result.Right = result.Right - (2 * borderWidth);
                    }
                } else {
                    // Without a system menu the text still starts two borders in; new-style mode
                    // leaves the right edge where it is.
                    result.Left = result.Left + (2 * borderWidth);
                    if (!Borland.Vcl.Controls.Unit.NewStyleControls) {
                        result.Right = result.Right - borderWidth;
                        result.Right = result.Right - (((131072 & Style) == 131072 ? 1 : 0) * bitmapWidth + ((65536 & Style) == 65536 ? 1 : 0) * bitmapWidth);
                    }
                }

                // Compared with the input rect: two border widths of padding are added only when
                // no earlier step moved the left edge, so after an icon offset or in the
                // no-system-menu branch this step does nothing.
                if (aRect.Left == result.Left) {
                    result.Left = result.Left + (2 * borderWidth);
                }
            }

            return result;
        }

        /// <summary>
        /// Computes the caption band of window Handle and the text area inside it. dRecT starts at
        /// 0,0 with the window's width and the caption height, is inset by the first matching
        /// border case, and is then cut to match rText according to the sflag bits; rText comes
        /// from LMDNCCalcTextArea on the inset band, with its bottom made equal to the band's.
        /// </summary>
        public static void LMDNCCalcDrawingArea([global::Borland.Vcl.Windows.HWND] uint Handle, ref global::Borland.Vcl.Types.TRect dRecT, ref global::Borland.Vcl.Types.TRect rText, ref ushort sflag) {
            byte adjusted;
            int exStyle;
            int style;

            // Index -16 reads the style word and -20 the extended style word (GWL_STYLE and
            // GWL_EXSTYLE).
            style = global::Borland.Vcl.Windows.Unit.GetWindowLong(Handle, -16);
            exStyle = global::Borland.Vcl.Windows.Unit.GetWindowLong(Handle, -20);
            adjusted = 0;

            // Only the width of the screen rectangle is kept. Worked example: a window from x 100
            // to x 600 with a caption height of 19 gives dRecT 0, 0, 500, 19.
            global::Borland.Vcl.Windows.Unit.GetWindowRect(Handle, out dRecT);
            dRecT = global::Borland.Vcl.Types.Unit.Rect(0, 0, dRecT.Right - dRecT.Left, LMDNCCAPTIONHEIGHT());
            // New-style tool windows switch to the small caption height and set NC_SMALLCAPTION,
            // which LMDNCCalcTextArea reads for the button width; old-style mode never sets that
            // bit here.
            if ((exStyle & 128) == 128 && Borland.Vcl.Controls.Unit.NewStyleControls) {
                dRecT = global::Borland.Vcl.Types.Unit.Rect(0, 0, dRecT.Right, LMDNCSMALLCAPTIONHEIGHT());
                sflag = (ushort)(sflag | 4);
            }

            // Each block below runs only while adjusted is 0, so just the first matching case
            // changes dRecT: old-style NC_SINGLEBORDER, then thick frame, then modal dialog frame,
            // then old-style tool window, else a default inset. Reordering the blocks changes
            // which inset wins when several bits are set.
            if (adjusted == 0) {
                if (!Borland.Vcl.Controls.Unit.NewStyleControls && (32 & sflag) == 32) {
                    ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORAdjustRectExt(ref dRecT, LMDNCFIXBORDERWIDTH(), LMDNCFIXBORDERHEIGHT(), -LMDNCFIXBORDERWIDTH(), -LMDNCFIXBORDERWIDTH());
                    adjusted = 1;
                }
            }

            if (adjusted == 0) {
                // Style bit 262144 (WS_THICKFRAME) passes the sizing frame metrics; old-style mode
                // also takes one fixed border width off the bottom.
                if ((style & 262144) == 262144) {
                    ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORAdjustRectExt(ref dRecT, LMDNCSIZEBORDERWIDTH(), LMDNCSIZEBORDERHEIGHT(), -LMDNCSIZEBORDERWIDTH(), LMDNCSIZEBORDERHEIGHT() - LMDNCFIXBORDERHEIGHT());
                    if (!Borland.Vcl.Controls.Unit.NewStyleControls) {
                        dRecT.Bottom = dRecT.Bottom - LMDNCFIXBORDERWIDTH();
                    }

                    adjusted = 1;
                }
            }

            if (adjusted == 0) {
                // Extended bit 1 (WS_EX_DLGMODALFRAME) passes the dialog frame metrics instead.
                if ((exStyle & 1) == 1) {
                    ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORAdjustRectExt(ref dRecT, LMDNCDLGBORDERWIDTH(), LMDNCDLGBORDERHEIGHT(), -LMDNCDLGBORDERWIDTH(), LMDNCDLGBORDERHEIGHT() - LMDNCFIXBORDERHEIGHT());
                    adjusted = 1;
                }
            }

            if (adjusted == 0) {
                // Old-style tool windows get the same arguments as the NC_SINGLEBORDER case.
                if (!Borland.Vcl.Controls.Unit.NewStyleControls && (exStyle & 128) == 128) {
                    ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORAdjustRectExt(ref dRecT, LMDNCFIXBORDERWIDTH(), LMDNCFIXBORDERHEIGHT(), -LMDNCFIXBORDERWIDTH(), -LMDNCFIXBORDERWIDTH());
                    adjusted = 1;
                }
            }

            if (adjusted == 0) {
                // When no case matched, the arguments are three fixed borders each way, and the
                // last one is the fixed border height shifted left once, that is doubled: a height
                // of 1 gives 2.
                ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORAdjustRectExt(ref dRecT, LMDNCFIXBORDERWIDTH() * 3, LMDNCFIXBORDERHEIGHT() * 3, -LMDNCFIXBORDERWIDTH() * 3, LMDNCFIXBORDERHEIGHT() << 1);
            }

            // The text area is computed from the band already inset, and this call can add
            // NC_HASICON and NC_ISICONIC to sflag, which the steps below read.
            rText = LMDNCCalcTextArea(Handle, dRecT, style, exStyle, ref sflag);
            // For a minimized window with an icon, the band loses one fixed border height at the
            // bottom, and the next line carries that to rText as well.
            if ((sflag & 16) == 16) {
                dRecT.Bottom = dRecT.Bottom - LMDNCFIXBORDERHEIGHT();
            }

            rText.Bottom = dRecT.Bottom;
            // With NC_ADJUSTRIGHT the band ends where the text ends, so the button area drops off
            // its right side.
            if ((sflag & 1) == 1) {
                dRecT.Right = rText.Right;
            }

            // When an icon was reserved, the band starts at the text's left when NC_ADJUSTLEFT is
            // set or in old-style mode, and the text moves two more fixed borders right. Example:
            // a text left of 24 with border 1 gives a band left of 24 and a text left of 26.
            if ((sflag & 8) == 8) {
                if ((sflag & 2) == 2 || !Borland.Vcl.Controls.Unit.NewStyleControls) {
                    dRecT.Left = rText.Left;
                    rText.Left = rText.Left + (2 * LMDNCFIXBORDERWIDTH());
                }
            }
        }

        /// <summary>
        /// Caption button height (SM_CYSIZE). Like every metric getter below, it asks
        /// GetSystemMetrics on each call, so it follows changes to the system settings.
        /// </summary>
        public static int LMDNCBITMAPHEIGHT() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(31);
        }

        /// <summary>
        /// Caption button width (SM_CXSIZE); LMDNCCalcTextArea subtracts it once per caption button
        /// it makes room for.
        /// </summary>
        public static int LMDNCBITMAPWIDTH() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(30);
        }

        /// <summary>
        /// Caption height (SM_CYCAPTION); sets the band height in LMDNCCalcDrawingArea.
        /// </summary>
        public static int LMDNCCAPTIONHEIGHT() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(4);
        }

        /// <summary>
        /// Dialog frame width and, below, height (SM_CXDLGFRAME, SM_CYDLGFRAME), used for the modal
        /// frame case.
        /// </summary>
        public static int LMDNCDLGBORDERWIDTH() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(7);
        }

        public static int LMDNCDLGBORDERHEIGHT() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(8);
        }

        /// <summary>
        /// Thin border width and, below, height (SM_CXBORDER, SM_CYBORDER), the unit for most
        /// insets and paddings in the caption layout.
        /// </summary>
        public static int LMDNCFIXBORDERWIDTH() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(5);
        }

        public static int LMDNCFIXBORDERHEIGHT() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(6);
        }

        /// <summary>
        /// Sizing frame width and, below, height (SM_CXFRAME, SM_CYFRAME), used for thick-frame
        /// windows and the icon offset.
        /// </summary>
        public static int LMDNCSIZEBORDERWIDTH() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(32);
        }

        public static int LMDNCSIZEBORDERHEIGHT() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(33);
        }

        public static int LMDNCBORDERWIDTH() {
            // Thin border plus sizing frame, less one: with 1 and 4 this is 4.
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(5) + global::Borland.Vcl.Windows.Unit.GetSystemMetrics(32) - 1;
        }

        public static int LMDNCBORDERHEIGHT() {
            // The same sum for the heights.
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(6) + global::Borland.Vcl.Windows.Unit.GetSystemMetrics(33) - 1;
        }

        /// <summary>
        /// Each small-size getter below falls back to the full-size metric in old-style mode, so
        /// old-style captions are laid out with full-size heights and buttons.
        /// </summary>
        public static int LMDNCSMALLCAPTIONHEIGHT() {
            if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(51);
            } else {
                return LMDNCCAPTIONHEIGHT();
            }
        }

        public static int LMDNCSMALLBITMAPHEIGHT() {
            if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(53);
            } else {
                return LMDNCBITMAPHEIGHT();
            }
        }

        public static int LMDNCSMALLBITMAPWIDTH() {
            if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(52);
            } else {
                return LMDNCBITMAPWIDTH();
            }
        }

        /// <summary>
        /// Caption icon sizes: the small icon metric in new-style mode and the button size
        /// otherwise; LMDNCCalcTextArea uses the width as the icon offset.
        /// </summary>
        public static int LMDNCCAPTIONICONHEIGHT() {
            if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(50);
            } else {
                return LMDNCBITMAPHEIGHT();
            }
        }

        public static int LMDNCCAPTIONICONWIDTH() {
            if (Borland.Vcl.Controls.Unit.NewStyleControls) {
                return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(49);
            } else {
                return LMDNCBITMAPWIDTH();
            }
        }

        public static bool LMDSIStretchBltPossible() {
            // Creates a display device context and asks its raster capabilities (index 38) for bit
            // 0x800, RC_STRETCHBLT; the finally block deletes the context even if GetDeviceCaps
            // throws.
            uint dc = global::Borland.Vcl.Windows.Unit.CreateDC(@"Display", System.IntPtr.Zero, System.IntPtr.Zero, System.IntPtr.Zero);
            try {
                return (global::Borland.Vcl.Windows.Unit.GetDeviceCaps(dc, 38) & 0x800) == 0x800;
            } finally {
                global::Borland.Vcl.Windows.Unit.DeleteDC(dc);
            }
        }

        public static bool LMDSIFontSmoothing() {
            global::Borland.Delphi.System.LongBool enabled = default;
            // Item 74 writes into enabled whether font smoothing is on; the result is that value
            // tested against 0.
            global::Borland.Vcl.Windows.Unit.SystemParametersInfo(74u, 0u, ref enabled, 0u);
            return (int)enabled != 0;
        }

        public static byte LMDSIColorDepth() {
            uint dc = global::Borland.Vcl.Windows.Unit.CreateDC(@"Display", System.IntPtr.Zero, System.IntPtr.Zero, System.IntPtr.Zero);
            try {
                // Colour bits are planes (14) times bits per pixel (12), for example 1 × 32 = 32;
                // the byte cast keeps only the low 8 bits of the product.
                return (byte)(global::Borland.Vcl.Windows.Unit.GetDeviceCaps(dc, 14) * global::Borland.Vcl.Windows.Unit.GetDeviceCaps(dc, 12));
            } finally {
                global::Borland.Vcl.Windows.Unit.DeleteDC(dc);
            }
        }

        public static int LMDSIScreenSaverDelay() {
            int delay = default;
            // Item 14 writes the timeout in seconds; integer division turns it into whole minutes,
            // so 90 gives 1 and anything under 60 gives 0.
            global::Borland.Vcl.Windows.Unit.SystemParametersInfo(14u, 0u, ref delay, 0u);
            return delay / 60;
        }

        public static bool LMDSINumLock() {
            // Virtual keys 144, 20 and 145 are Num Lock, Caps Lock and Scroll Lock. Each test
            // takes the low byte of GetKeyState and is true only when that byte equals 1, the
            // toggle bit with no other bit of that byte set.
            return (byte)global::Borland.Vcl.Windows.Unit.GetKeyState(144) == 1;
        }

        public static bool LMDSICapsLock() {
            return (byte)global::Borland.Vcl.Windows.Unit.GetKeyState(20) == 1;
        }

        public static bool LMDSIScrollLock() {
            return (byte)global::Borland.Vcl.Windows.Unit.GetKeyState(145) == 1;
        }

        /// <summary>
        /// Fills an extended record through ZALNETORGetVersionExA and returns the field chosen by
        /// typ. A failed call or a typ with no case returns 0, and the service pack, suite mask and
        /// product type cases return the 0 the default record holds.
        /// </summary>
        internal static uint ZALNETORGetVersionInfo(TLMDVersionInfoTypes typ) {
            TOSVERSIONINFOEX osvi = default;
            uint result = 0;

            osvi.dwOSVersionInfoSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(TOSVERSIONINFOEX));
            if (ZALNETORGetVersionExA(ref osvi)) {
                switch (typ) {
                    case TLMDVersionInfoTypes.viMajorVersion:
                        result = osvi.dwMajorVersion;
                        break;

                    case TLMDVersionInfoTypes.viMinorVersion:
                        result = osvi.dwMinorVersion;
                        break;

                    case TLMDVersionInfoTypes.viPlatformID:
                        result = osvi.dwPlatformId;
                        break;

                    case TLMDVersionInfoTypes.viBuildNumber:
                        result = osvi.dwBuildNumber;
                        break;

                    case TLMDVersionInfoTypes.viSPMajor:
                        result = osvi.wServicePackMajor;
                        break;

                    case TLMDVersionInfoTypes.viSPMinor:
                        result = osvi.wServicePackMinor;
                        break;

                    case TLMDVersionInfoTypes.viSuiteMask:
                        result = osvi.wSuiteMask;
                        break;

                    case TLMDVersionInfoTypes.viProductType:
                        result = osvi.wProductType;
                        break;
                }
            }

            return result;
        }

        internal static void InitOSVersionInfo(ref global::Borland.Vcl.Windows._OSVERSIONINFO VI) {
            // GetVersionEx reads dwOSVersionInfoSize to learn the record layout, so every reader
            // here calls this first; the size comes from the record's runtime type.
            VI.dwOSVersionInfoSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(VI.GetType());
        }

        public static ushort LMDSIMajorVersionNr() {
            global::Borland.Vcl.Windows._OSVERSIONINFO lpVersionInformation = default;

            InitOSVersionInfo(ref lpVersionInformation);
            // The return value is not checked, here and in the similar readers below: if
            // GetVersionEx fails the record stays default and the result is 0 or an empty string.
            global::Borland.Vcl.Windows.Unit.GetVersionEx(ref lpVersionInformation);
            return (ushort)lpVersionInformation.dwMajorVersion;
        }

        public static ushort LMDSIMinorVersionNr() {
            global::Borland.Vcl.Windows._OSVERSIONINFO lpVersionInformation = default;

            InitOSVersionInfo(ref lpVersionInformation);
            global::Borland.Vcl.Windows.Unit.GetVersionEx(ref lpVersionInformation);
            return (ushort)lpVersionInformation.dwMinorVersion;
        }

        public static ushort LMDSIProductType() {
            // Goes through ZALNETORGetVersionInfo, so the product type here and the suite mask in
            // LMDSISuiteMask come back 0.
            return (ushort)ZALNETORGetVersionInfo(TLMDVersionInfoTypes.viProductType);
        }

        internal static ushort LMDSISuiteMask() {
            return (ushort)ZALNETORGetVersionInfo(TLMDVersionInfoTypes.viSuiteMask);
        }

        public static ushort LMDSIVIPlatformID() {
            return (ushort)ZALNETORGetVersionInfo(TLMDVersionInfoTypes.viPlatformID);
        }

        public static ushort LMDSIBuildNr() {
            global::Borland.Vcl.Windows._OSVERSIONINFO lpVersionInformation = default;

            InitOSVersionInfo(ref lpVersionInformation);
            global::Borland.Vcl.Windows.Unit.GetVersionEx(ref lpVersionInformation);
            // The ushort cast keeps the low 16 bits of dwBuildNumber, so a build of 2600 stays
            // 2600.
            return (ushort)lpVersionInformation.dwBuildNumber;
        }

        public static string LMDSIVersionString() {
            global::Borland.Vcl.Windows._OSVERSIONINFO lpVersionInformation = default;

            InitOSVersionInfo(ref lpVersionInformation);
            global::Borland.Vcl.Windows.Unit.GetVersionEx(ref lpVersionInformation);
            // The service pack text GetVersionEx writes into szCSDVersion; it is empty on a system
            // without one.
            return lpVersionInformation.szCSDVersion;
        }

        internal static void GetMemoryStatus(ref TMemoryStatusEx MS) {
            // Sets the caller record's length from its own size, then fills it through the
            // wrapper; the wrapper's result is dropped, so on failure each field keeps the 0 of a
            // default record.
            MS.dwLength = (uint)System.Runtime.InteropServices.Marshal.SizeOf((object)MS);
            GlobalMemoryStatusEx(ref MS);
        }

        public static byte LMDSIMemLoaded() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            // The load is a percentage from 0 to 100, so the byte cast loses nothing.
            return (byte)status.dwMemoryLoad;
        }

        public static long LMDSIMemTotal() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            // Each LMDSIMem reader makes its own GlobalMemoryStatusEx call, so figures read
            // through two readers can come from different moments.
            return status.ullTotalPhys.QuadPart;
        }

        public static long LMDSIMemFree() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            return status.ullAvailPhys.QuadPart;
        }

        public static long LMDSIMemPageFree() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            return status.ullAvailPageFile.QuadPart;
        }

        public static long LMDSIMemPageTotal() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            return status.ullTotalPageFile.QuadPart;
        }

        public static long LMDSIMemVirtFree() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            return status.ullAvailVirtual.QuadPart;
        }

        public static long LMDSIMemVirtExtended() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            return status.ullAvailExtendedVirtual.QuadPart;
        }

        public static long LMDSIMemVirtTotal() {
            TMemoryStatusEx status = default;
            GetMemoryStatus(ref status);
            return status.ullTotalVirtual.QuadPart;
        }

        public static bool LMDSIOLDWindowsNT() {
            // True only for an NT platform whose major version, the low byte of GetVersion, is
            // below 4.
            return LMDSIWindowsNT && (byte)global::Borland.Vcl.Windows.Unit.GetVersion() < 4;
        }

        public static uint LMDSIPlatformID() {
            // The same Win32Platform value InitWindowsVersionFlags tests: 1 for the LMDSIWindows95
            // family and 2 for NT.
            return (uint)global::Borland.Vcl.SysUtils.Unit.Win32Platform;
        }

        public static string LMDSIPlatformStr() {
            // Starts from the framework's unknown text, so a platform id other than 0, 1 or 2
            // returns it; id 1 is named Windows 95 even on 4.10 or 4.90 systems.
            string result = Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srUnknown");
            global::Borland.Vcl.Windows._OSVERSIONINFO lpVersionInformation = default;

            InitOSVersionInfo(ref lpVersionInformation);
            global::Borland.Vcl.Windows.Unit.GetVersionEx(ref lpVersionInformation);
            switch (lpVersionInformation.dwPlatformId) {
                case 0:
                    result = "Win32s";
                    break;

                case 1:
                    result = "Windows 95";
                    break;

                case 2:
                    result = "Windows NT";
                    break;
            }

            return result;
        }

        public static byte LMDSIProcessorCount() {
            global::Borland.Vcl.Windows._SYSTEM_INFO sysInfo = default;
            global::Borland.Vcl.Windows.Unit.GetSystemInfo(out sysInfo);
            // The byte cast keeps the low 8 bits of the processor count.
            return (byte)sysInfo.dwNumberOfProcessors;
        }

        public static string LMDSIProcessorTypeStr() {
            global::Borland.Vcl.Windows._SYSTEM_INFO sys_info = default;
            global::Borland.Vcl.Windows.Unit.GetSystemInfo(out sys_info);
            // Codes 2000, 3000 and 4000 give Mips R2000, Mips R3000 and Mips R4000; any code
            // without a case is returned as its number.
            switch (sys_info.dwProcessorType) {
                case 386:
                    return "Intel 386";

                case 486:
                    return "Intel 486";

                case 586:
                    return "Intel Pentium";

                case 2000:
                case 3000:
                case 4000:
                    return "Mips R" + Borland.Vcl.SysUtils.Unit.IntToStr((long)sys_info.dwProcessorType);

                case 21064:
                    return "Alpha 21064";

                default:
                    return Borland.Vcl.SysUtils.Unit.IntToStr((long)sys_info.dwProcessorType);
            }
        }

        public static ushort LMDSIFreeSysRes() {
            // Returns the constant 0, as do LMDSIFreeGDIRes and LMDSIFreeUserRes, so the matching
            // items of GetSystemInfoString show 0 for any divisor.
            return 0;
        }

        public static ushort LMDSIFreeGDIRes() {
            return 0;
        }

        public static ushort LMDSIFreeUserRes() {
            return 0;
        }

        /// <summary>
        /// Returns type, sizes and cluster layout for the drive named by aDrive. Drive types 0 and
        /// 1, which LMDSIDriveTypeStr names unknown and no root directory, leave every number at 0.
        /// </summary>
        public static TLMDDriveInfo LMDSIDriveInfo([global::System.Runtime.InteropServices.In] string aDrive) {
            TLMDDriveInfo result;

            result.diTotalSpace = 0;
            result.diFreeSpace = 0;
            result.diSectorsPerCluster = 0;
            result.diBytesPerSector = 0;
            result.ditype = global::Borland.Vcl.Windows.Unit.GetDriveType(ZALNETOR.Vcl.ZALNETORUtils.Unit.int_Ref(aDrive));
            if (result.ditype > 1) {
                // The root is the first three characters in upper case, for example c:\data gives
                // C:\; the upper case matters for the letter arithmetic below.
                string root = Borland.Vcl.SysUtils.Unit.UpperCase(Borland.Delphi.System.Unit.Copy(aDrive, 1, 3));
                // GetDiskFreeSpace writes the sectors per cluster and bytes per sector straight
                // into result.
                global::Borland.Vcl.Windows.Unit.GetDiskFreeSpace(root, out result.diSectorsPerCluster, out result.diBytesPerSector, out uint freeClusters, out uint totalClusters);
                // The drive number is the letter's code less 64, so A is 1 and C, code 67, is 3;
                // DiskSize and DiskFree take that number.
                result.diTotalSpace = global::Borland.Vcl.SysUtils.Unit.DiskSize((byte)((byte)root[0] - 64));
                result.diFreeSpace = global::Borland.Vcl.SysUtils.Unit.DiskFree((byte)((byte)root[0] - 64));
            }

            return result;
        }

        public static void LMDSIDriveList(global::Borland.Vcl.Classes.TStringList aList) {
            // A null list is ignored; otherwise its contents are replaced by one root path per
            // logical drive, such as C:\.
            if (aList != null) {
                aList.Clear();
                string[] ld = System.Environment.GetLogicalDrives();

                for (int i = 0, n = ld.Length; i < n; i++) {
                    aList.Add(ld[i]);
                }
            }
        }

        public static string LMDSIDriveTypeStr(uint aType) {
            // Codes 0 and anything above 6 give the framework's unknown text; codes 1 to 6 come
            // from the ZALNETORConst resources.
            switch (aType) {
                case 0:
                    return Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srUnknown");

                case 1:
                    return LoadConstString("IDS_NOROOTDIR");

                case 2:
                    return LoadConstString("IDS_REMOVABLE");

                case 3:
                    return LoadConstString("IDS_FIXEDDRIVE");

                case 4:
                    return LoadConstString("IDS_REMOTE");

                case 5:
                    return LoadConstString("IDS_CDROM");

                case 6:
                    return LoadConstString("IDS_RAMDISK");

                default:
                    return Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srUnknown");
            }
        }

        public static string LMDSITempPath() {
            global::System.Text.StringBuilder Buf = new global::System.Text.StringBuilder();
            // A first call with size 0 returns the length needed, terminator included; that length
            // sizes the buffer for the second call, which writes the path.
            Buf.Length = (int)global::Borland.Vcl.Windows.Unit.GetTempPathW(0u, Buf);
            global::Borland.Vcl.Windows.Unit.GetTempPathW((uint)Buf.Length, Buf);
            return Buf.ToString();
        }

        public static void LMDSIEnvironment(global::Borland.Vcl.Classes.TStringList aList) {
            // A null list is ignored. Each variable is appended as NAME=value; unlike
            // LMDSIDriveList the list is not cleared first, so lines already in it stay.
            if (aList != null) {
                foreach (System.Collections.DictionaryEntry item in System.Environment.GetEnvironmentVariables()) {
                    aList.Add(item.Key.ToString() + "=" + item.Value.ToString());
                }
            }
        }

        public static string LMDSIWindowsDirectory() {
            return ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORWindowsDirectory();
        }

        public static string LMDSISystemDirectory() {
            return ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORSystemDirectory();
        }

        public static string LMDSITempFile() {
            global::System.Text.StringBuilder lpTempFileName = new global::System.Text.StringBuilder(511);

            // With a unique number of 0, GetTempFileName creates an empty file with a tmp prefix
            // in the temp path and returns its name; a 0 return gives the empty string.
            if (global::Borland.Vcl.Windows.Unit.GetTempFileName(LMDSITempPath(), @"tmp", 0, lpTempFileName) == 0u) {
                return "";
            } else {
                return lpTempFileName.ToString();
            }
        }

        public static string LMDSIRegisteredCompany() {
            // Reads RegisteredOrganization from the CurrentVersion key under HKEY_LOCAL_MACHINE
            // (0x80000002), below Windows NT on NT systems and below Windows otherwise. The key is
            // opened without creating it; if it can't be opened the framework's unknown text comes
            // back, and the registry object is freed in finally on every path.
            global::Borland.Vcl.Registry.TRegistry reg = new global::Borland.Vcl.Registry.TRegistry();
            try {
                string wind;
                reg.RootKey = 0x80000002u;
                wind = @"\SOFTWARE\Microsoft\";
                if (LMDSIWindowsNT) {
                    wind = wind + @"Windows NT";
                } else {
                    wind = wind + @"Windows";
                }

                wind = wind + @"\CurrentVersion";
                if (reg.OpenKey(wind, false)) {
                    string result = reg.ReadString(@"RegisteredOrganization");
                    reg.CloseKey();
                    return result;
                } else {
                    return Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srUnknown");
                }
            } finally {
                reg.Free();
            }
        }

        public static string LMDSIRegisteredOwner() {
            // The same lookup as LMDSIRegisteredCompany, for the RegisteredOwner value.
            global::Borland.Vcl.Registry.TRegistry reg = new global::Borland.Vcl.Registry.TRegistry();
            try {
                string wind;
                reg.RootKey = 0x80000002u;
                wind = @"\SOFTWARE\Microsoft\";
                if (LMDSIWindowsNT) {
                    wind = wind + @"Windows NT";
                } else {
                    wind = wind + @"Windows";
                }

                wind = wind + @"\CurrentVersion";
                if (reg.OpenKey(wind, false)) {
                    string result = reg.ReadString(@"RegisteredOwner");
                    reg.CloseKey();
                    return result;
                } else {
                    return Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srUnknown");
                }
            } finally {
                reg.Free();
            }
        }

        public static string LMDSIVersionStr() {
            global::Borland.Vcl.Windows._OSVERSIONINFO str_ver = default;

            InitOSVersionInfo(ref str_ver);
            global::Borland.Vcl.Windows.Unit.GetVersionEx(ref str_ver);
            // Major and minor joined by a dot, for example 5.1 or 4.10.
            return global::Borland.Vcl.SysUtils.Unit.Format(@"%d.%d", new object[] { str_ver.dwMajorVersion, str_ver.dwMinorVersion });
        }

        [return: global::Borland.Delphi.System.Extended]
        public static double LMDSIVersionNr() {
            double result;
            global::Borland.Vcl.Windows._OSVERSIONINFO str_ver = default;

            InitOSVersionInfo(ref str_ver);
            global::Borland.Vcl.Windows.Unit.GetVersionEx(ref str_ver);
            // The minor is divided by ZALNETORExp of 10 and the minor's decimal digit count, which
            // is 1 for minor 1 and 2 for minors 10 and 90, and the quotient is added to the major.
            result = str_ver.dwMajorVersion + (str_ver.dwMinorVersion / (double)ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORExp(10, Borland.Vcl.SysUtils.Unit.IntToStr((long)str_ver.dwMinorVersion).Length));
            return result;
        }

        public static string LMDSIComputerName() {
            global::System.Text.StringBuilder Buffer;
            // Room for 16 characters; on success GetComputerName sets l_size to the characters
            // written, terminator excluded, and the builder is cut to that length.
            uint l_size = 16;
            Buffer = new global::System.Text.StringBuilder();
            Buffer.Capacity = (int)l_size;
            global::Borland.Vcl.Windows.Unit.GetComputerName(Buffer, ref l_size);
            Buffer.Length = (int)l_size;
            return Buffer.ToString();
        }

        public static string LMDSIUserName() {
            global::System.Text.StringBuilder Buffer;
            uint l_size = 64 - 1;
            Buffer = new global::System.Text.StringBuilder();
            Buffer.Capacity = (int)l_size;
            global::Borland.Vcl.Windows.Unit.GetUserName(Buffer, ref l_size);
            // GetUserName reports the size with the terminator counted, so one is taken off: a
            // five-letter name gives l_size 6 and a length of 5.
            Buffer.Length = (int)(l_size - 1);
            return Buffer.ToString();
        }

        public static int LMDSISystemDefaultLanguageID() {
            return global::Borland.Vcl.Windows.Unit.GetSystemDefaultLangID();
        }

        public static string LMDSIGetTimeZone() {
            global::Borland.Vcl.Windows._TIME_ZONE_INFORMATION t = default;

            global::Borland.Vcl.Windows.Unit.GetTimeZoneInformation(out t);
            // The standard-time name, whether or not daylight time is in effect.
            return t.StandardName;
        }

        public static int LMDSIGetTimeZoneBias() {
            global::Borland.Vcl.Windows._TIME_ZONE_INFORMATION t = default;

            global::Borland.Vcl.Windows.Unit.GetTimeZoneInformation(out t);
            // Bias in minutes, with UTC equal to local time plus bias, so a zone one hour ahead of
            // UTC gives -60.
            return t.Bias;
        }

        public static int LMDSIIconHeight() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(12);
        }

        public static int LMDSIIconWidth() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(11);
        }

        public static int LMDSISmallIconHeight() {
            // Small icon height and, below, width (SM_CYSMICON, SM_CXSMICON), the metrics
            // LMDNCCAPTIONICONHEIGHT and LMDNCCAPTIONICONWIDTH use in new-style mode.
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(50);
        }

        public static int LMDSISmallIconWidth() {
            return global::Borland.Vcl.Windows.Unit.GetSystemMetrics(49);
        }

        public static uint LMDSISystemIconListHandle(bool aLarge) {
            int Flags;
            global::Borland.Vcl.ShellAPI._SHFILEINFO FileInfo = default;
            int FileinfoSize;

            FileinfoSize = System.Runtime.InteropServices.Marshal.SizeOf(FileInfo.GetType());
            if (aLarge) {
                Flags = 0;
            } else {
                Flags = 1;
            }

            // With an empty path and flag 16384 (SHGFI_SYSICONINDEX), SHGetFileInfo returns the
            // handle of the system image list; flag 1 picks the small icons and 0 the large ones.
            return global::Borland.Vcl.ShellAPI.Unit.SHGetFileInfo(@"", 0, out FileInfo, (uint)FileinfoSize, (uint)(Flags | 16384));
        }

        public static string LMDSIVersionInfo(TLMDVersionInfoType inf) {
            System.Diagnostics.FileVersionInfo verInfo;
            string result = @"";

            // Reads the version resource of the running program's executable on every call; an inf
            // without a case returns the empty string.
            verInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(global::Borland.Vcl.Forms.Unit.Application.ExeName);
            switch (inf) {
                case TLMDVersionInfoType.viCompany:
                    result = verInfo.CompanyName;
                    break;

                case TLMDVersionInfoType.viName:
                    result = verInfo.ProductName;
                    break;

                case TLMDVersionInfoType.viVersion:
                    result = verInfo.ProductVersion;
                    break;

                case TLMDVersionInfoType.viCopyright:
                    result = verInfo.LegalCopyright;
                    break;

                case TLMDVersionInfoType.viTrademark:
                    result = verInfo.LegalTrademarks;
                    break;

                case TLMDVersionInfoType.viDescription:
                    result = verInfo.FileDescription;
                    break;

                case TLMDVersionInfoType.viComments:
                    result = verInfo.Comments;
                    break;

                case TLMDVersionInfoType.viFileVersionFull:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileMajorPart) + @"." + global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileMinorPart) + @"." + global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileBuildPart) + @"." + global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FilePrivatePart);
                    break;

                case TLMDVersionInfoType.viFileVersion:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileMajorPart) + @"." + global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileMinorPart);
                    break;

                case TLMDVersionInfoType.viFileVersionBuild:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileMajorPart) + @"." + global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileMinorPart) + @" (Build " + global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FileBuildPart) + @"." + global::Borland.Vcl.SysUtils.Unit.IntToStr(verInfo.FilePrivatePart) + @")";
                    break;
            }

            return result;
        }

        public static string GetSystemInfoString(TLMDInfoType inf, int DevideBy, string DateTimeFormat) {
            // The divisor is taken as unsigned: 0 becomes 1, so no case divides by zero, and a
            // negative divisor turns into a large value, -1 into 4294967295, under which small
            // results divide to 0.
            uint cFactor = (uint)DevideBy;
            if (cFactor == 0u) {
                cFactor = 1;
            }

            // Starts null, so a TLMDInfoType without a case below returns null.
            string result = default;
            switch (inf) {
                case TLMDInfoType.itUser:
                    result = LMDSIUserName();
                    break;

                case TLMDInfoType.itWinDir:
                    result = ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORWindowsDirectory();
                    break;

                case TLMDInfoType.itCurrentDir32:
                    result = Borland.Vcl.SysUtils.Unit.GetCurrentDir();
                    break;

                case TLMDInfoType.itCurrentDiskFree32:
                    // The drive is the first three characters of the current directory, C:\ for
                    // C:\Work, and its byte count is divided by the factor, so 1024 gives
                    // kilobytes.
                    TLMDDriveInfo freeDriveInfo = LMDSIDriveInfo(Borland.Delphi.System.Unit.Copy(Borland.Vcl.SysUtils.Unit.GetCurrentDir(), 1, 3));
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(freeDriveInfo.diFreeSpace / cFactor);
                    break;

                case TLMDInfoType.itCurrentDiskSize32:
                    TLMDDriveInfo sizeDriveInfo = LMDSIDriveInfo(Borland.Delphi.System.Unit.Copy(Borland.Vcl.SysUtils.Unit.GetCurrentDir(), 1, 3));
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(sizeDriveInfo.diTotalSpace / cFactor);
                    break;

                case TLMDInfoType.itSystemDir:
                    result = LMDSISystemDirectory();
                    break;

                case TLMDInfoType.itReg_Owner32:
                    result = LMDSIRegisteredOwner();
                    break;

                case TLMDInfoType.itReg_Company32:
                    result = LMDSIRegisteredCompany();
                    break;

                case TLMDInfoType.itVersion:
                    result = LMDSIVersionStr();
                    break;

                case TLMDInfoType.itColorDepth:
                    // Byte and ushort results are widened to uint for the division, then to long
                    // for IntToStr.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIColorDepth() / cFactor));
                    break;

                case TLMDInfoType.itScreenSaverDelay:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)((uint)LMDSIScreenSaverDelay() / cFactor));
                    break;

                case TLMDInfoType.itMemSize:
                    // Physical memory in bytes divided by the factor: 8589934592 with 1048576
                    // gives 8192.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemTotal() / cFactor);
                    break;

                case TLMDInfoType.itFreeSysRes:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIFreeSysRes() / cFactor));
                    break;

                case TLMDInfoType.itFreeGDIRes:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIFreeGDIRes() / cFactor));
                    break;

                case TLMDInfoType.itFreeUserRes:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIFreeUserRes() / cFactor));
                    break;

                case TLMDInfoType.itComputerName32:
                    result = LMDSIComputerName();
                    break;

                case TLMDInfoType.itMajorVerNr32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIMajorVersionNr() / cFactor));
                    break;

                case TLMDInfoType.itBuildNr32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIBuildNr() / cFactor));
                    break;

                case TLMDInfoType.itMemLoaded32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIMemLoaded() / cFactor));
                    break;

                case TLMDInfoType.itMemFree32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemFree() / cFactor);
                    break;

                case TLMDInfoType.itMemPageFree32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemPageFree() / cFactor);
                    break;

                case TLMDInfoType.itMemPageTotal32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemPageTotal() / cFactor);
                    break;

                case TLMDInfoType.itMemVirtFree32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemVirtFree() / cFactor);
                    break;

                case TLMDInfoType.itMemVirtTotal32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemVirtTotal() / cFactor);
                    break;

                case TLMDInfoType.itPlatformID32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIPlatformID() / cFactor));
                    break;

                case TLMDInfoType.itPlatform32:
                    result = LMDSIPlatformStr();
                    break;

                case TLMDInfoType.itProcessorCont32:
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIProcessorCount() / cFactor));
                    break;

                case TLMDInfoType.itProcessor32:
                    result = LMDSIProcessorTypeStr();
                    break;

                case TLMDInfoType.itTempPath32:
                    result = LMDSITempPath();
                    break;

                case TLMDInfoType.itDOSVersion:
                    // A fixed text, with no system call behind it.
                    result = @"Win32";
                    break;

                case TLMDInfoType.itNumLock:
                    // The on and off texts come from the ZALNETORConst resources, the same lookup
                    // LoadConstString makes.
                    if (LMDSINumLock()) {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_ON");
                    } else {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_OFF");
                    }

                    break;

                case TLMDInfoType.itCapsLock:
                    if (LMDSICapsLock()) {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_ON");
                    } else {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_OFF");
                    }

                    break;

                case TLMDInfoType.itScroll:
                    if (LMDSIScrollLock()) {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_ON");
                    } else {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_OFF");
                    }

                    break;

                case TLMDInfoType.itCurrentDateTime:
                    // The only case that uses DateTimeFormat; itCurrentTime below uses TimeToStr's
                    // own format.
                    result = global::Borland.Vcl.SysUtils.Unit.FormatDateTime(DateTimeFormat, global::Borland.Vcl.SysUtils.Unit.Now());
                    break;

                case TLMDInfoType.itCurrentTime:
                    result = global::Borland.Vcl.SysUtils.Unit.TimeToStr(global::Borland.Vcl.SysUtils.Unit.Now());
                    break;

                case TLMDInfoType.itSecondsTime:
                    // The seconds since midnight, for example 3725 at 01:02:05.
                    ushort hour = 0, min = 0, sec = 0, msec = 0;
                    global::Borland.Vcl.SysUtils.Unit.DecodeTime(global::Borland.Vcl.SysUtils.Unit.Now(), ref hour, ref min, ref sec, ref msec);
                    // The divisor applies to the seconds count: 3725 with a divisor of 60 gives
                    // 62.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)((uint)(hour * 3600 + min * 60 + sec) / cFactor));
                    break;

                case TLMDInfoType.itKeyboardLayout:
                    // The language id in the low word of the layout handle, for example 1033 for US
                    // English.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)((global::Borland.Vcl.Windows.Unit.GetKeyboardLayout(0) & 0xFFFF) / cFactor));
                    break;

                case TLMDInfoType.itAvailableMemory:
                    // The same figure as itMemFree32, the available physical memory.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemFree() / cFactor);
                    break;

                case TLMDInfoType.itPersistedFileSystem1:
                    // The memory kept on the file system: what the page file can still take.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr(LMDSIMemPageFree() / cFactor);
                    break;

                case TLMDInfoType.itMemoryLoad:
                    // The same percentage as itMemLoaded32.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(LMDSIMemLoaded() / cFactor));
                    break;

                case TLMDInfoType.itMemoryStatus:
                    // The physical memory in use: the total less what is available.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((LMDSIMemTotal() - LMDSIMemFree()) / cFactor);
                    break;

                case TLMDInfoType.itUptime:
                    // Milliseconds since the system started; a divisor of 1000 gives seconds.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)(global::Borland.Vcl.Windows.Unit.GetTickCount() / cFactor));
                    break;

                case TLMDInfoType.itProcessorType:
                    // The type code that itProcessor32 names, for example 586 or 8664.
                    global::Borland.Vcl.Windows._SYSTEM_INFO sysInfo;
                    global::Borland.Vcl.Windows.Unit.GetSystemInfo(out sysInfo);
                    // The raw code, not divided by the factor, unlike most numeric items.
                    result = global::Borland.Vcl.SysUtils.Unit.IntToStr((long)sysInfo.dwProcessorType);
                    break;

                case TLMDInfoType.itBreakKey:
                    // The toggle state of the Pause/Break key, as for the lock keys above.
                    if ((byte)global::Borland.Vcl.Windows.Unit.GetKeyState(19) == 1) {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_ON");
                    } else {
                        result = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_OFF");
                    }

                    break;

                case TLMDInfoType.itProgCompany:
                    // The program items read the executable's version resource through
                    // LMDSIVersionInfo, one field per item.
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viCompany);
                    break;

                case TLMDInfoType.itProgName:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viName);
                    break;

                case TLMDInfoType.itProgVersion:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viVersion);
                    break;

                case TLMDInfoType.itFileVersion:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viFileVersion);
                    break;

                case TLMDInfoType.itFileVersionFull:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viFileVersionFull);
                    break;

                case TLMDInfoType.itFileVersionBuild:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viFileVersionBuild);
                    break;

                case TLMDInfoType.itProgCopyright:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viCopyright);
                    break;

                case TLMDInfoType.itProgTrademark:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viTrademark);
                    break;

                case TLMDInfoType.itProgDescription:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viDescription);
                    break;

                case TLMDInfoType.itProgComments:
                    result = LMDSIVersionInfo(TLMDVersionInfoType.viComments);
                    break;

                case TLMDInfoType.itCPUSpeed:
                    // The speed is divided as a double, so a quotient keeps its fraction: 2400
                    // with a divisor of 1000 gives 2.4.
                    result = Borland.Vcl.SysUtils.Unit.Trim(Borland.Vcl.SysUtils.Unit.FloatToStr(LMDSIGetCPUSpeed() / cFactor));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the caption text for an info item from the ZALNETORConst resources. The four
        /// version items share IDS_PRODUCTVERSION, and items without a case, such as itCurrentTime,
        /// itUptime or itBreakKey, get an empty string.
        /// </summary>
        public static string LMDSIInfoToString(TLMDInfoType aValue) {
            switch (aValue) {
                case TLMDInfoType.itUser:
                    return LoadConstString("IDS_USERNAME");

                case TLMDInfoType.itWinDir:
                    return LoadConstString("IDS_WINDOWSDIR");

                case TLMDInfoType.itCurrentDir32:
                    return LoadConstString("IDS_CURRDIR");

                case TLMDInfoType.itCurrentDiskFree32:
                    return LoadConstString("IDS_FREESPACE");

                case TLMDInfoType.itCurrentDiskSize32:
                    return LoadConstString("IDS_DISKSIZE");

                case TLMDInfoType.itSystemDir:
                    return LoadConstString("IDS_SYSTEMDIR");

                case TLMDInfoType.itReg_Owner32:
                    return LoadConstString("IDS_REGISTEREDOWNER");

                case TLMDInfoType.itReg_Company32:
                    return LoadConstString("IDS_REGISTEREDCOMPANY");

                case TLMDInfoType.itVersion:
                    return LoadConstString("IDS_VERSION");

                case TLMDInfoType.itColorDepth:
                    return LoadConstString("IDS_COLORDEPTH");

                case TLMDInfoType.itScreenSaverDelay:
                    return LoadConstString("IDS_SCREENSAVERDELAY");

                case TLMDInfoType.itMemSize:
                    return LoadConstString("IDS_MEMORYSIZE");

                case TLMDInfoType.itFreeSysRes:
                    return LoadConstString("IDS_FREESYSTEMRESOURCES");

                case TLMDInfoType.itFreeGDIRes:
                    return LoadConstString("IDS_FREEGDIRES");

                case TLMDInfoType.itFreeUserRes:
                    return LoadConstString("IDS_FREEUSERRES");

                case TLMDInfoType.itComputerName32:
                    return LoadConstString("IDS_COMPUTERNAME");

                case TLMDInfoType.itMajorVerNr32:
                    return LoadConstString("IDS_MAJORVERSION");

                case TLMDInfoType.itBuildNr32:
                    return LoadConstString("IDS_BUILD");

                case TLMDInfoType.itMemLoaded32:
                    return LoadConstString("IDS_MEMORYLOADED");

                case TLMDInfoType.itMemFree32:
                    return LoadConstString("IDS_MEMORYFREE");

                case TLMDInfoType.itMemPageFree32:
                    return LoadConstString("IDS_MEMORYFREEPAGES");

                case TLMDInfoType.itMemPageTotal32:
                    return LoadConstString("IDS_MEMORYTOTALPAGES");

                case TLMDInfoType.itMemVirtFree32:
                    return LoadConstString("IDS_MEMORYVIRTUALFREE");

                case TLMDInfoType.itMemVirtTotal32:
                    return LoadConstString("IDS_MEMORYVIRTUALTOTAL");

                case TLMDInfoType.itPlatformID32:
                    return LoadConstString("IDS_PLATFORMID");

                case TLMDInfoType.itPlatform32:
                    return LoadConstString("IDS_PLATFORM");

                case TLMDInfoType.itProcessorCont32:
                    return LoadConstString("IDS_PROCESSORNUMBER");

                case TLMDInfoType.itProcessor32:
                    return LoadConstString("IDS_PROCESSOR");

                case TLMDInfoType.itTempPath32:
                    return LoadConstString("IDS_TEMPPATH");

                case TLMDInfoType.itDOSVersion:
                    return LoadConstString("IDS_DOSVERSION");

                case TLMDInfoType.itNumLock:
                    return LoadConstString("IDS_NUMLOCK");

                case TLMDInfoType.itCapsLock:
                    return LoadConstString("IDS_CAPSLOCK");

                case TLMDInfoType.itScroll:
                    return LoadConstString("IDS_SCROLL");

                case TLMDInfoType.itCurrentDateTime:
                    return LoadConstString("IDS_DATETIME");

                case TLMDInfoType.itProgCompany:
                    return LoadConstString("IDS_COMPANYNAME");

                case TLMDInfoType.itProgName:
                    return LoadConstString("IDS_PRODUCTNAME");

                case TLMDInfoType.itProgVersion:
                case TLMDInfoType.itFileVersion:
                case TLMDInfoType.itFileVersionFull:
                case TLMDInfoType.itFileVersionBuild:
                    return LoadConstString("IDS_PRODUCTVERSION");

                case TLMDInfoType.itProgCopyright:
                    return LoadConstString("IDS_LEGALCOPYRIGHT");

                case TLMDInfoType.itProgTrademark:
                    return LoadConstString("IDS_TRADEMARK");

                case TLMDInfoType.itProgDescription:
                    return LoadConstString("IDS_FILEDESCRIPTION");

                case TLMDInfoType.itProgComments:
                    return LoadConstString("IDS_COMMENTS");

                case TLMDInfoType.itCPUSpeed:
                    return LoadConstString("IDS_CPUSPEED");

                default:
                    return "";
            }
        }

        internal static string GetLocaleStr(int Locale, int LocaleType, [global::System.Runtime.InteropServices.In] string Default) {
            global::System.Text.StringBuilder Buffer = new global::System.Text.StringBuilder();
            // A first call with a zero buffer size returns the characters needed, terminator
            // included; that sets the capacity for the second call, which writes the text.
            Buffer.Capacity = global::Borland.Vcl.Windows.Unit.GetLocaleInfo((uint)Locale, (uint)LocaleType, Buffer, 0);
            global::Borland.Vcl.Windows.Unit.GetLocaleInfo((uint)Locale, (uint)LocaleType, Buffer, Buffer.Capacity);
            return Buffer.ToString();
        }

        /// <summary>
        /// Maps index 0 to 27 to a locale information code and reads that item as text for the
        /// calling thread's locale. Any other index leaves the code at 0 and passes it on as it is.
        /// </summary>
        public static string ZALNETORGetLocalInfo(int index) {
            uint lcid;
            int lctype;
            lcid = global::Borland.Vcl.Windows.Unit.GetThreadLocale();
            lctype = 0;
            switch (index) {
                case 0:
                    lctype = 0x1009;
                    break;

                case 1:
                    lctype = 25;
                    break;

                case 2:
                    lctype = 0x1b;
                    break;

                case 3:
                    lctype = 0x11;
                    break;

                case 4:
                    lctype = 0x100c;
                    break;

                case 5:
                    lctype = 0x100d;
                    break;

                case 6:
                    lctype = 0x12;
                    break;

                case 7:
                    lctype = 0xd;
                    break;

                case 8:
                    lctype = 0x1c;
                    break;

                case 9:
                    lctype = 0x1010;
                    break;

                case 10:
                    lctype = 35;
                    break;

                case 11:
                    lctype = 40;
                    break;

                case 12:
                    lctype = 41;
                    break;

                case 13:
                    lctype = 0x14;
                    break;

                case 14:
                    lctype = 0x1d;
                    break;

                case 15:
                    lctype = 14;
                    break;

                case 16:
                    lctype = 0x10;
                    break;

                case 17:
                    lctype = 0xc;
                    break;

                case 18:
                    lctype = 0x20;
                    break;

                case 19:
                    lctype = 0x16;
                    break;

                case 20:
                    lctype = 24;
                    break;

                case 21:
                    lctype = 0x17;
                    break;

                case 22:
                    lctype = 81;
                    break;

                case 23:
                    lctype = 80;
                    break;

                case 24:
                    lctype = 0x1f;
                    break;

                case 25:
                    lctype = 15;
                    break;

                case 26:
                    lctype = 30;
                    break;

                case 27:
                    lctype = 0x1003;
                    break;
            }

            return GetLocaleStr((int)lcid, lctype, "");
        }

        public static double LMDSIGetCPUSpeed() {
            global::System.Management.ManagementObjectSearcher objSearcher;
            // Asks WMI for every Win32_Processor instance.
            global::System.Management.SelectQuery q = new System.Management.SelectQuery("Win32_Processor");

            objSearcher = new System.Management.ManagementObjectSearcher(q);
            // Get runs the query twice, once for the count and once to copy the results into the
            // array; with no results the array is empty and ms[0] on the next line throws.
            System.Management.ManagementBaseObject[] ms = new System.Management.ManagementBaseObject[objSearcher.Get().Count]; objSearcher.Get().CopyTo(ms, 0);
            // Only the first processor is read; its MaxClockSpeed, the highest clock in megahertz,
            // is turned into a string and parsed back as an integer.
            return global::Borland.Vcl.SysUtils.Unit.StrToInt(ms[0]["MaxClockSpeed"].ToString());
        }
    }
}
