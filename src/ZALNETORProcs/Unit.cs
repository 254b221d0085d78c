using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORProcs
{
/// <summary>
/// General helpers of the library: minimum and maximum of a list, integer powers, rectangle and
/// point arithmetic, the standard folders of this machine and the system-menu entries.
/// The unit's enums (TLMDPathPrefix, TLMDSysMenuEntries, ...) are declared in lmdstrng.cs.
/// </summary>
public partial class Unit
{
    /// <summary>
    /// Menu flag: the item is named by its command id.
    /// </summary>
    private const uint MF_BYCOMMAND = 0x0000;

    /// <summary>
    /// System-menu command id of each TLMDSysMenuEntry, in the enum's order: smRestore, smMove,
    /// smSize, smMinimize, smMaximize, smClose, smSwitch (SC_RESTORE, SC_MOVE, SC_SIZE,
    /// SC_MINIMIZE, SC_MAXIMIZE, SC_CLOSE, SC_TASKLIST).
    /// </summary>
    private static readonly uint[] SysMenuCommands = new uint[] {
        0xF120, 0xF010, 0xF000, 0xF020, 0xF030, 0xF060, 0xF130 };

    static Unit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStrings.Unit).TypeHandle);
        InitializeZALNETORProcs();
    }

    /// <summary>
    /// Unit start-up; the helpers need no state.
    /// </summary>
    public static void InitializeZALNETORProcs()
    {
    }

    /// <summary>
    /// The smallest of the values; an empty or null list gives 0. Example: {3, -1, 7} gives -1.
    /// </summary>
    public static int ZALNETORMin(params int[] Values)
    {
        if (Values == null || Values.Length == 0)
            return 0;
        int result = Values[0];
        for (int i = 1; i < Values.Length; i++)
            if (Values[i] < result)
                result = Values[i];
        return result;
    }

    /// <summary>
    /// The largest of the values; an empty or null list gives 0. Example: {3, -1, 7} gives 7.
    /// </summary>
    public static int ZALNETORMax(params int[] Values)
    {
        if (Values == null || Values.Length == 0)
            return 0;
        int result = Values[0];
        for (int i = 1; i < Values.Length; i++)
            if (Values[i] > result)
                result = Values[i];
        return result;
    }

    /// <summary>
    /// Pre-increment: adds one to the variable and returns the new value, so a counter started at
    /// -1 yields 0, 1, 2, ... on successive calls.
    /// </summary>
    public static int ZALNETORInc(ref int Value)
    {
        Value++;
        return Value;
    }

    /// <summary>
    /// Integer power aBase^aExponent by repeated squaring; a negative exponent gives 0 (1 for a
    /// base of 1). Examples: (2, 3) gives 8, (10, 2) gives 100, (7, 0) gives 1.
    /// </summary>
    public static long ZALNETORExp(int aBase, int aExponent)
    {
        if (aExponent < 0)
            return aBase == 1 ? 1 : (aBase == -1 ? ((aExponent & 1) == 0 ? 1 : -1) : 0);
        long result = 1, factor = aBase;
        int e = aExponent;
        unchecked
        {
            while (e > 0)
            {
                if ((e & 1) != 0)
                    result *= factor;
                factor *= factor;
                e >>= 1;
            }
        }
        return result;
    }

    /// <summary>
    /// The integer midpoint of two coordinates, rounded toward zero like integer division.
    /// Example: (0, 100) gives 50, (10, 15) gives 12.
    /// </summary>
    public static int ZALNETORMidI(int A, int B)
    {
        return (int)(((long)A + B) / 2);
    }

    /// <summary>
    /// Moves each edge of the rectangle by its own amount: Left += dLeft, Top += dTop,
    /// Right += dRight, Bottom += dBottom. Example: (0,0,100,20) with (3, 3, -3, 2) gives
    /// (3,3,97,22).
    /// </summary>
    public static void ZALNETORAdjustRectExt(ref TRect aRect, int dLeft, int dTop, int dRight, int dBottom)
    {
        aRect.Left += dLeft;
        aRect.Top += dTop;
        aRect.Right += dRight;
        aRect.Bottom += dBottom;
    }

    /// <summary>
    /// True when the first rectangle lies wholly inside the second (shared edges count as inside).
    /// Example: (0,0,80,40) is inside (0,0,100,50); (0,0,120,50) is not.
    /// </summary>
    public static bool ZALNETORRectinRect(TRect Inner, TRect Outer)
    {
        return Inner.Left >= Outer.Left && Inner.Top >= Outer.Top &&
               Inner.Right <= Outer.Right && Inner.Bottom <= Outer.Bottom;
    }

    /// <summary>
    /// Moves every point of the array, in place, by (dx, dy); a null array is left alone.
    /// </summary>
    public static void ZALNETOROffsetPoints(ref TPoint[] Points, int dx, int dy)
    {
        if (Points == null)
            return;
        for (int i = 0; i < Points.Length; i++)
        {
            Points[i].X += dx;
            Points[i].Y += dy;
        }
    }

    /// <summary>
    /// Shortens a path to at most MaxLen characters for display: the root ("C:\" or "/") is kept,
    /// then "...", then as many whole trailing parts as fit. Example: "/home/user/projects/demo/data"
    /// with 20 gives "/.../demo/data". A name whose last part alone is too long keeps its last
    /// characters after "...". Short paths come back unchanged; null gives "".
    /// </summary>
    public static string ZALNETORShrunkFileName(string FileName, int MaxLen)
    {
        if (FileName == null)
            return string.Empty;
        if (FileName.Length <= MaxLen)
            return FileName;
        const string Dots = "...";
        if (MaxLen <= Dots.Length)
            return Dots.Substring(0, Math.Max(MaxLen, 0));
        char[] seps = new char[] { '\\', '/' };
        // The root: a drive ("C:\"), a UNC start ("\\") or a leading separator.
        int rootLen = 0;
        if (FileName.Length >= 2 && FileName[1] == ':')
            rootLen = FileName.Length >= 3 && Array.IndexOf(seps, FileName[2]) >= 0 ? 3 : 2;
        else
            while (rootLen < FileName.Length && Array.IndexOf(seps, FileName[rootLen]) >= 0)
                rootLen++;
        char sep = FileName.IndexOf('\\') >= 0 ? '\\' : '/';
        string root = FileName.Substring(0, rootLen);
        string tail = string.Empty;
        int end = FileName.Length;
        while (end > rootLen)
        {
            int p = FileName.LastIndexOfAny(seps, end - 1);
            if (p < rootLen)
                p = rootLen - 1;
            string part = FileName.Substring(p + 1, end - p - 1);
            string candidate = tail.Length == 0 ? part : part + sep + tail;
            if (root.Length + Dots.Length + 1 + candidate.Length > MaxLen)
                break;
            tail = candidate;
            end = p;
        }
        if (tail.Length == 0)
            return Dots + FileName.Substring(FileName.Length - (MaxLen - Dots.Length));
        return root + Dots + sep + tail;
    }

    /// <summary>
    /// The Windows folder of this machine, without a trailing separator. Where there is none
    /// (Linux, macOS) the user's home folder stands in for it.
    /// </summary>
    public static string ZALNETORWindowsDirectory()
    {
        string dir = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        if (string.IsNullOrEmpty(dir))
            dir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        if (string.IsNullOrEmpty(dir))
            dir = Environment.GetEnvironmentVariable("HOME");
        if (string.IsNullOrEmpty(dir))
            dir = Environment.CurrentDirectory;
        return StripSeparator(dir);
    }

    /// <summary>
    /// The system folder of this machine (Windows\System32), without a trailing separator; where
    /// there is none the Windows folder's stand-in (see ZALNETORWindowsDirectory) is used.
    /// </summary>
    public static string ZALNETORSystemDirectory()
    {
        string dir = Environment.SystemDirectory;
        if (string.IsNullOrEmpty(dir))
            dir = Environment.GetFolderPath(Environment.SpecialFolder.System);
        if (string.IsNullOrEmpty(dir))
            return ZALNETORWindowsDirectory();
        return StripSeparator(dir);
    }

    /// <summary>
    /// The folder of the running application, without a trailing separator.
    /// </summary>
    private static string ProgramDirectory()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        if (string.IsNullOrEmpty(dir))
            dir = Environment.CurrentDirectory;
        return StripSeparator(dir);
    }

    /// <summary>
    /// The folder a path prefix stands for: ppWindows the Windows folder, ppSystem the system
    /// folder, ppProgram the application's folder, and ppFixed none (""), since a fixed name is
    /// used as given. With AddSlash a separator is appended to a folder, so a file name can follow.
    /// </summary>
    public static string ZALNETORCreatePathPrefix(TLMDPathPrefix Prefix, bool AddSlash)
    {
        string dir;
        switch (Prefix)
        {
            case TLMDPathPrefix.ppWindows:
                dir = ZALNETORWindowsDirectory();
                break;
            case TLMDPathPrefix.ppSystem:
                dir = ZALNETORSystemDirectory();
                break;
            case TLMDPathPrefix.ppProgram:
                dir = ProgramDirectory();
                break;
            default:
                return string.Empty;
        }
        return AddSlash ? ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORSlashAdd(dir) : dir;
    }

    /// <summary>
    /// Removes from a system menu every standard entry that Entries leaves out (Restore, Move,
    /// Size, Minimize, Maximize, Close, Switch to), by command id; a zero menu handle does
    /// nothing. AppMenu marks the application's menu, which carries the same commands and is
    /// treated alike. GetSystemMenu(window, true) brings the removed entries back.
    /// </summary>
    public static void ZALNETORCheckSystemMenu(TLMDSysMenuEntries Entries, int hMenu, bool AppMenu)
    {
        if (hMenu == 0)
            return;
        for (int i = 0; i < SysMenuCommands.Length; i++)
        {
            if (((int)Entries & (1 << i)) == 0)
                Borland.Vcl.Windows.Unit.DeleteMenu((uint)hMenu, SysMenuCommands[i], MF_BYCOMMAND);
        }
    }

    /// <summary>
    /// The folder without a trailing '\' or '/', except a bare root such as "/" or "C:\".
    /// </summary>
    private static string StripSeparator(string dir)
    {
        while (dir.Length > 1 && (dir[dir.Length - 1] == '\\' || dir[dir.Length - 1] == '/') &&
               !(dir.Length == 3 && dir[1] == ':'))
            dir = dir.Substring(0, dir.Length - 1);
        return dir;
    }
}
}
