using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORIniCtrl;

namespace ZALNETOR.Vcl.ZALNETORClass
{
  /// <summary>
  ///  The library's application object (ZALNETORApplication): application-wide options,
  ///  the edit-mode key states the edit controls share, the registered message box, the
  ///  application's ini control, its version and company, the high-resolution timer
  ///  frequency and whether an earlier instance of the program is running.
  /// </summary>
  public class TLMDApplication : TLMDCustomComponent
  {
    private TLMDApplicationOptions FOptions;
    private TLMDEditModes FEditMode;
    private bool FUseXPThemes;
    private bool FXPManifestAvailable;
    private Component FMsgBox;
    private TLMDIniCtrl FIni;
    private bool? FIsPrevRunning;

    public TLMDApplication(Component AOwner) : base(AOwner)
    {
      FOptions = TLMDApplicationOptions.aoAutoRealizePalette;
      FEditMode = TLMDEditModes.emInsert;
    }

    public TLMDApplicationOptions Options
    {
      get { return FOptions; }
      set { FOptions = value; }
    }

    /// <summary>The key states (insert, shift, caps...) the edit controls share.</summary>
    public TLMDEditModes EditMode
    {
      get { return FEditMode; }
      set { FEditMode = value; }
    }

    public bool UseXPThemes
    {
      get { return FUseXPThemes; }
      set { FUseXPThemes = value; }
    }

    /// <summary>Set by the program when it carries a themes manifest.</summary>
    public bool XPManifestAvailable
    {
      get { return FXPManifestAvailable; }
      set { FXPManifestAvailable = value; }
    }

    /// <summary>The message box dialog that stands in for the standard message boxes, if any.</summary>
    public Component MsgBox
    {
      get { return FMsgBox; }
      set { FMsgBox = value; }
    }

    /// <summary>
    ///  The ini control that application-wide settings go through (the components left at
    ///  IniUse = ioUseGlobal): one with its defaults (the registry under GetDefaultRegPath),
    ///  made when first asked for, unless the program sets its own.
    /// </summary>
    public TLMDIniCtrl Ini
    {
      get { return FIni ?? (FIni = new TLMDIniCtrl(this)); }
      set { FIni = value; }
    }

    static Assembly Program
    {
      get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
    }

    /// <summary>The program's version, from its assembly.</summary>
    public string Version
    {
      get { return Program.GetName().Version.ToString(); }
    }

    /// <summary>The program's company, from its assembly; empty when it names none.</summary>
    public string Company
    {
      get
      {
        var a = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(Program, typeof(AssemblyCompanyAttribute));
        return a == null ? "" : a.Company;
      }
    }

    /// <summary>Ticks per second of the high-resolution counter.</summary>
    public double TimerFrequency
    {
      get { return Stopwatch.Frequency; }
    }

    /// <summary>
    ///  Whether another instance of this program was running when this one first asked:
    ///  each instance records its process id in a file of the temp folder named after the
    ///  program, and an earlier instance counts while its process is alive.
    /// </summary>
    public bool IsPrevRunning
    {
      get
      {
        if (FIsPrevRunning == null)
        {
          string name = Path.GetFileNameWithoutExtension(Program.Location);
          string file = Path.Combine(Path.GetTempPath(), name + ".instance");
          bool running = false;
          int self = Process.GetCurrentProcess().Id, other;
          if (File.Exists(file) && int.TryParse(File.ReadAllText(file).Trim(), out other) && other != self)
            try
            {
              running = !Process.GetProcessById(other).HasExited;
            }
            catch (ArgumentException)
            {
              running = false;
            }
          if (!running)
            File.WriteAllText(file, self.ToString());
          FIsPrevRunning = running;
        }
        return FIsPrevRunning.Value;
      }
    }

    /// <summary>The registry path of the program's settings: Software\Company\Program\.</summary>
    public string GetDefaultRegPath()
    {
      string company = Company;
      string product = Path.GetFileNameWithoutExtension(Program.Location);
      return "Software\\" + (company.Length > 0 ? company + "\\" : "") + product + "\\";
    }

    private System.Collections.Generic.Dictionary<TColor, TBitmap> FBrushBitmaps;

    /// <summary>
    /// The 8x8 pattern brush of a tracing shadow: pixels of aColor and white in a checkerboard, so
    /// with the pmMask pen mode the background shows through every other pixel. One bitmap per
    /// colour, kept by the application object.
    /// </summary>
    public TBitmap GetBrushBitmap(TColor aColor)
    {
      TBitmap bmp;
      if (FBrushBitmaps == null)
        FBrushBitmaps = new System.Collections.Generic.Dictionary<TColor, TBitmap>();
      if (!FBrushBitmaps.TryGetValue(aColor, out bmp))
      {
        bmp = new TBitmap();
        bmp.Width = 8;
        bmp.Height = 8;
        for (int y = 0; y < 8; y++)
          for (int x = 0; x < 8; x++)
            bmp.Canvas.set_Pixels(x, y, ((x + y) & 1) == 0 ? aColor : (TColor)0xFFFFFF);
        FBrushBitmaps[aColor] = bmp;
      }
      return bmp;
    }
  }
}
