/*
 * These tests check the non-visual components against the machine they run on. The system
 * information tests compare with .NET and with /proc/meminfo, /proc/cpuinfo and /proc/uptime. The
 * starter test reads the last shell call from ShellAPI's LastShellExecute and LastShellOperation.
 * TStarterTestForm gives it a form whose loaded view starts a starter. Tests that change shared
 * state put it back in finally blocks: the current culture, ZALNETORApplication,
 * Application.Terminated and the instance file in the temp folder.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using Xunit;
using ZALNETOR.Vcl.LMDCPUInfoObject;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCurrencySettings;
using ZALNETOR.Vcl.ZALNETORDateFormat;
using ZALNETOR.Vcl.ZALNETORDateL;
using ZALNETOR.Vcl.ZALNETORDateTime;
using ZALNETOR.Vcl.ZALNETOROneInstance;
using ZALNETOR.Vcl.ZALNETORStarter;
using ZALNETOR.Vcl.ZALNETORStopWatch;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.ZALNETORSysInfo;
using Forms = Borland.Vcl.Forms.Unit;
using SysIn = ZALNETOR.Vcl.ZALNETORSysIn.Unit;
using SysUtils = Borland.Vcl.SysUtils.Unit;
using Shell = Borland.Vcl.ShellAPI.Unit;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>A form whose view (TStarterTestForm.dfm) holds a starter that opens a folder at load.</summary>
  public class TStarterTestForm : TForm
  {
    public TLMDStarter Starter;
    /// <summary>
    /// No owner is given; building the form loads its view, which is when the starter's start at
    /// load takes place.
    /// </summary>
    public TStarterTestForm() : base(null) { }
  }

  public class SystemTests
  {
    // The section's time in seconds with Digits decimals on the linked control; once stopped,
    // a second Stop gives 0 and keeps the time.
    [Fact]
    public void StopWatchTimesASectionAndShowsItOnItsControl()
    {
      var form = TCustomForm.CreateNew(null);
      var label = new TControl(form);
      // A plain TControl is enough as the linked control: only its Caption and Enabled are
      // checked.
      var watch = new TLMDStopWatch(form) { Control = label, Digits = 3, Suffix = " s", WaitCursor = true };
      var clock = Stopwatch.StartNew();
      watch.Start();
      // While timing, the control shows only the prefix and is disabled, and WaitCursor puts up
      // the hourglass.
      Assert.Equal(new object[] { "Time: ", false, Borland.Vcl.Controls.Unit.crHourGlass }, new object[] { label.Caption, label.Enabled, Forms.Screen.Cursor });
      Thread.Sleep(300);
      double time = watch.Stop();
      // The lower bound comes from the sleep. The upper bound comes from a .NET stopwatch started
      // before the component's, so the component's time cannot be longer.
      Assert.InRange(time, 0.3, clock.Elapsed.TotalSeconds);
      // The expected text is rounded to Digits, written with a point and then given the
      // framework's separator. For example, 0.30174 becomes "0.302", or "0,302" where the
      // separator is a comma.
      string shown = Math.Round(time, 3).ToString("0.000", CultureInfo.InvariantCulture).Replace(".", SysUtils.DecimalSeparator);
      Assert.Equal(new object[] { "Time: " + shown + " s", true, Borland.Vcl.Controls.Unit.crDefault }, new object[] { label.Caption, label.Enabled, Forms.Screen.Cursor });
      Assert.False(watch.Active);
      Assert.Equal(0d, watch.Stop());
      Assert.Equal(time, watch.Time);
      form.Free();
    }

    // One component per application; a refused one leaves nothing behind.
    [Fact]
    public void OneInstanceRefusesASecondComponentAndLeavesNoTrace()
    {
      var form = TCustomForm.CreateNew(null);
      var first = new TLMDOneInstance(form);
      // The second component is refused while its constructor runs.
      var refused = Assert.Throws<LMDEOneInstError>(() => new TLMDOneInstance(form));
      Assert.Equal("TLMDOneInstance (one instance per application)", refused.Message);
      // The owner holds only the first component, so the refused one was taken off its owner's
      // list.
      Assert.Equal(1, form.ComponentCount);
      first.Free();
      var again = new TLMDOneInstance(form);   // the place is free once the first has gone
      Assert.Same(again, form.get_Components(0));
      form.Free();
    }

    // An earlier copy counts while its process lives (its id in the temp folder); this test
    // host is a library, which the component never ends, whatever the mode.
    [Fact]
    public void OneInstanceFindsAnEarlierCopyByItsLiveProcess()
    {
      // The file is named after the entry assembly, or the component library's assembly when there
      // is none, with ".instance" appended, in the temp folder.
      string file = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(
        (Assembly.GetEntryAssembly() ?? typeof(TLMDApplication).Assembly).Location) + ".instance");
      // Removing any old file makes the first check below start with no recorded copy.
      File.Delete(file);
      var saved = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication;
      // This process stays alive during the test, so its id names a running process.
      var earlier = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
      // This process has ended by the time its id is used: an id with no live process behind it.
      var gone = Process.Start(new ProcessStartInfo("true") { UseShellExecute = false });
      gone.WaitForExit();
      var form = new TForm(null);
      try
      {
        // With no file there is no earlier copy, and the component records its own process id,
        // which the next line reads.
        Assert.False(new TLMDApplication(null).IsPrevRunning);
        Assert.Equal(Process.GetCurrentProcess().Id.ToString(), File.ReadAllText(file).Trim());
        File.WriteAllText(file, gone.Id.ToString());
        // An id whose process has ended does not count as an earlier copy.
        Assert.False(new TLMDApplication(null).IsPrevRunning);
        File.WriteAllText(file, earlier.Id.ToString());
        var app = new TLMDApplication(null);
        Assert.True(app.IsPrevRunning);
        // When a live copy is found, the file keeps that copy's id instead of taking this
        // process's id.
        Assert.Equal(earlier.Id.ToString(), File.ReadAllText(file).Trim());

        // The component read below checks for an earlier copy through this global, which now holds
        // an application that finds one.
        ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication = app;
        // This reads a form from text holding a OneInstance in oiDefaultMessage mode, as a form's
        // view would be loaded.
        new TReader("object Form1: TForm\n  object OneInstance1: TLMDOneInstance\n    Mode = oiDefaultMessage\n  end\nend\n").ReadRootComponent(form);
        Assert.False(Forms.Application.Terminated);
      }
      finally
      {
        form.Free();
        // The global, the terminate flag, the helper process and the file are all restored or
        // removed, even when an assert fails.
        ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication = saved;
        Forms.Application.Terminated = false;
        earlier.Kill();
        File.Delete(file);
      }
    }

    /// <summary>
    /// MemTotal in /proc/meminfo is given in kB as the second field. For example, "MemTotal: 2048
    /// kB" gives 2048 * 1024 = 2097152 bytes.
    /// </summary>
    static ulong MemTotal() => ulong.Parse(File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"))
      .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;

    // The values of this machine, each checked against .NET or /proc.
    [Fact]
    public void SystemInfoGivesThisMachinesValues()
    {
      // The date format uses the framework's letters, where mm is the month, which .NET writes as
      // MM.
      Func<TLMDInfoType, string> value = kind => SysIn.GetSystemInfoString(kind, 0, "yyyy-mm-dd");
      // The host name is cut at its first dot, and below it is capped at 15 characters, the most
      // the component returns.
      string temp = Path.GetTempPath(), host = Environment.MachineName.Split('.')[0];
      Assert.Equal(Environment.UserName, value(TLMDInfoType.itUser));
      Assert.Equal(Environment.ProcessorCount.ToString(), value(TLMDInfoType.itProcessorCont32));
      // The component's temp path always ends with a slash, so one is added when .NET leaves it
      // off.
      Assert.Equal(temp.EndsWith("/") ? temp : temp + "/", value(TLMDInfoType.itTempPath32));
      Assert.Equal(host.Length > 15 ? host.Substring(0, 15) : host, value(TLMDInfoType.itComputerName32));
      Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), value(TLMDInfoType.itCurrentDateTime));
      Assert.Equal(Environment.OSVersion.Platform == PlatformID.Win32NT ? "Windows NT" : "(Unknown)", value(TLMDInfoType.itPlatform32));
      Assert.Equal(new DriveInfo("/").TotalSize, SysIn.LMDSIDriveInfo("/").diTotalSpace);
      // The component creates the file in the temp folder, so the test deletes it afterwards.
      string file = SysIn.LMDSITempFile();
      Assert.True(File.Exists(file) && file.StartsWith(temp), file);
      File.Delete(file);
    }

    // The component lists every kind of information as "label=value", numbers divided by
    // DividerValue; its CPU snapshot is the processor of /proc/cpuinfo.
    [Fact]
    public void SysInfoComponentListsEverythingAndReadsTheProcessor()
    {
      var info = new TLMDSysInfo(null) { DividerValue = 1024 };
      var list = new TStringList();
      info.GetInfoList(list);
      // There is one line for each kind of information, in enum order, so an enum value is also
      // the index of its line.
      Assert.Equal(Enum.GetValues(typeof(TLMDInfoType)).Length, list.Count);
      Assert.Equal("User name=" + Environment.UserName, list[0]);
      // Memory size in bytes is divided by DividerValue, so it reads in kB here.
      Assert.Equal("Memory size=" + MemTotal() / 1024, list[(int)TLMDInfoType.itMemSize]);

      // A blank line ends each processor's block in /proc/cpuinfo, so the first block describes
      // the first processor.
      string[] cpu0 = File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.None)[0].Split('\n');
      // Names are padded with tabs or spaces before the colon. The split is at the first colon
      // only, so a colon inside a value is kept.
      Func<string, string> field = name => cpu0.First(l => l.StartsWith(name + "\t") || l.StartsWith(name + " ")).Split(new[] { ':' }, 2)[1].Trim();
      // The CPU snapshot is read after Refresh.
      info.Refresh();
      TLMDCPUInfoObject cpu = info.CPUInfo;
      Assert.Equal(new[] { field("model name"), field("vendor_id"), field("stepping") }, new[] { cpu.Name, cpu.Manufacturer, cpu.Stepping });
      Assert.InRange(cpu.LoadPercentage, 0, 100);
      info.Free();
    }

    // The time, keyboard, memory, uptime, processor type and break key kinds are answered
    // too, from this machine.
    [Fact]
    public void SysInfoAnswersTheTimeKeyboardMemoryAndUptime()
    {
      var info = new TLMDSysInfo(null);
      var list = new TStringList();
      info.GetInfoList(list);
      // A line of only "=" would mean a kind with neither label nor value.
      for (int i = 0; i < list.Count; i++)
        Assert.NotEqual("=", list[i]);
      Func<TLMDInfoType, long> number = kind => long.Parse(info.GetInfoString(kind));
      // The clock may tick while the component reads it, so its time may match the text from just
      // before or just after.
      string before = DateTime.Now.ToLongTimeString();
      string time = info.GetInfoString(TLMDInfoType.itCurrentTime);
      long seconds = number(TLMDInfoType.itSecondsTime), uptime = number(TLMDInfoType.itUptime);
      Assert.Contains(time, new[] { before, DateTime.Now.ToLongTimeString() });
      // The seconds since midnight are allowed to lag by up to two seconds behind the time read
      // after them.
      Assert.InRange(seconds, (long)DateTime.Now.TimeOfDay.TotalSeconds - 2, (long)DateTime.Now.TimeOfDay.TotalSeconds);
      // The first field of /proc/uptime is in seconds with a fraction; the component gives
      // milliseconds, compared within two seconds.
      double up = double.Parse(File.ReadAllText("/proc/uptime").Split(' ')[0], CultureInfo.InvariantCulture) * 1000;
      Assert.InRange(uptime, up - 2000, up + 2000);
      // Only the low 16 bits of the culture's keyboard layout id are compared.
      Assert.Equal(CultureInfo.CurrentCulture.KeyboardLayoutId & 0xFFFF, number(TLMDInfoType.itKeyboardLayout));
      Assert.InRange(number(TLMDInfoType.itMemoryLoad), 0, 100);
      long total = (long)MemTotal(), inUse = number(TLMDInfoType.itMemoryStatus), free = number(TLMDInfoType.itAvailableMemory);
      // In-use plus free memory must come within 1 << 24 bytes (16 MiB) of the total, which allows
      // for memory changing between the reads.
      Assert.InRange(inUse + free, total - (1 << 24), total + (1 << 24));
      Assert.InRange(number(TLMDInfoType.itPersistedFileSystem1), free - (1 << 24), long.MaxValue);
      // The component gives "8664" on an x64 machine and "586" on any other.
      Assert.Equal(RuntimeInformation.OSArchitecture == Architecture.X64 ? "8664" : "586", info.GetInfoString(TLMDInfoType.itProcessorType));
      Assert.Equal("Off", info.GetInfoString(TLMDInfoType.itBreakKey));
      info.Free();
    }

    // With the locale's defaults an amount reads as .NET writes it for that locale, and back.
    [Theory]
    [InlineData("de-DE")]
    [InlineData("en-US")]
    public void CurrencySettingsWriteAndReadAmountsInTheLocalesFormat(string culture)
    {
      // The framework reads its format settings once, at start: start it before the switch.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      // The culture is thread state shared with other tests, so it is saved here and restored in
      // finally.
      var saved = Thread.CurrentThread.CurrentCulture;
      Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
      try
      {
        var settings = new TLMDCurrencySettings();
        // With the defaults, the symbol comes from the culture now in force.
        Assert.Equal(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, settings.Symbol);
        // One amount checks grouping and fraction digits, the other the negative layout.
        foreach (decimal amount in new[] { 1234567.89m, -42.5m })
        {
          string text = settings.toStr((Currency)amount);
          // toStr has to match .NET's "C" format for the culture, for example "$1,234,567.89" in
          // en-US, and toCur has to read that text back to the same amount.
          Assert.Equal(amount.ToString("C", CultureInfo.CurrentCulture), text);
          Assert.Equal(amount, (decimal)settings.toCur(text));
        }
      }
      finally { Thread.CurrentThread.CurrentCulture = saved; }
    }

    // A chosen symbol, layouts, digits and separators; halves round away from zero, the sign
    // picks the layout.
    [Fact]
    public void CurrencySettingsUseAChosenLayout()
    {
      // cmUser makes the settings below apply instead of the locale's.
      var settings = new TLMDCurrencySettings { SystemDefaults = TLMDCurrencyMode.cmUser };
      // In a layout, ¤ is replaced by the symbol and "1,1" by the formatted number; the sign picks
      // which of the two layouts is used.
      settings.Symbol = "CHF"; settings.PositiveFormatStr = "¤ 1,1"; settings.NegativeFormatStr = "-1,1 ¤";
      settings.Digits = 3; settings.FractionDelim = ','; settings.GroupDelim = '\'';
      // With three digits, 0.8915 ends in an exact half and rounds away from zero to 0.892.
      Assert.Equal("CHF 1'234'567,892", settings.toStr((Currency)1234567.8915m));
      Assert.Equal("-9'876,500 CHF", settings.toStr((Currency)(-9876.5m)));
      Assert.Equal(1234567.892m, (decimal)settings.toCur("CHF 1'234'567,892"));
      Assert.Equal(-9876.5m, (decimal)settings.toCur("-9'876,500 CHF"));
      // Text with only the symbol and no digits reads as zero.
      Assert.Equal(0m, (decimal)settings.toCur("CHF"));
      Assert.Equal(new[] { 3, 2 }, new[] { settings.firstDigitPos((Currency)1m), settings.firstDigitPos((Currency)(-1m)) });
    }

    // Each part read and set; a part that makes no date is refused and changes nothing;
    // before 1899-12-30 (a negative day count) setting one part keeps the others.
    [Fact]
    public void DateTimeReadsAndSetsEachPart()
    {
      var value = new TLMDDateTime();
      Func<int[]> parts = () => new[] { value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second };
      // A new value starts at 1990-01-01 00:00:00.
      Assert.Equal(new[] { 1990, 1, 1, 0, 0, 0 }, parts());
      DateTime now = DateTime.Now;
      value.Year = now.Year; value.Month = (byte)now.Month; value.Day = (byte)now.Day;
      value.Hour = (byte)now.Hour; value.Minute = (byte)now.Minute; value.Second = (byte)now.Second;
      // FormatDateTime writes minutes with nn; .NET writes them with mm.
      Assert.Equal(now.ToString("yyyy-MM-dd HH:mm:ss"), SysUtils.FormatDateTime("yyyy-mm-dd hh:nn:ss", value.DateTimeValue));

      // Day is set to 1 before Month, so changing the month cannot fail on a day the new month
      // lacks, such as the 31st when today is the 31st. The 29th is then set in a leap year.
      value.Year = 2024; value.Day = 1; value.Month = 2; value.Day = 29;
      // The year change is refused because that year has no 29th day in the second month; no part
      // changes.
      Assert.Throws<EConvertError>(() => value.Year = 2023);
      Assert.Throws<EConvertError>(() => value.Hour = 24);
      // Both refused changes left every part as it was.
      Assert.Equal(new[] { 2024, 2, 29, now.Hour, now.Minute, now.Second }, parts());
      // This leap year lies before the day-count origin, so its day count is negative. Setting the
      // minute then has to keep the date and the other time parts.
      value.Year = 1896;
      value.Minute = 30;
      Assert.Equal(new[] { 1896, 2, 29, now.Hour, 30, now.Second }, parts());
    }

    // Shell: the starter hands its command to the shell with its verb, by Execute and, with
    // AutoStart, as soon as its form is loaded.
    [Fact]
    public void StarterStartsItsCommandByExecuteAndAtLoad()
    {
      // smPrint makes Execute pass the "print" verb to the shell.
      var starter = new TLMDStarter(null) { Command = "https://example.org", Operation = TLMDStarterOperation.smPrint };
      Assert.True(starter.Execute());
      Assert.Equal(new[] { "https://example.org", "print" }, new[] { Shell.LastShellExecute, Shell.LastShellOperation });
      starter.Free();
      var form = new TStarterTestForm();
      // The starter in the form's view starts at load with the "explore" verb on its folder, as
      // the recorded call shows.
      Assert.Equal(new[] { "/tmp", "explore" }, new[] { Shell.LastShellExecute, Shell.LastShellOperation });
      form.Free();
    }

    /// <summary>
    /// This builds a Pascal string[40]: a length byte, then the characters, padded with zero bytes
    /// to 41. For example, "Christmas Eve" gives the byte 13, 13 letters and 27 zero bytes.
    /// </summary>
    static byte[] ShortString(string s) => Encoding.ASCII.GetBytes(((char)s.Length + s).PadRight(41, '\0'));

    // Dates added, sorted, saved to a file and loaded back with all their fields (the text
    // is an optional Pascal string[40]).
    [Fact]
    public void DateListIsSavedToAFileAndLoadedBack()
    {
      DateTime now = DateTime.Today;
      TDateTime today = SysUtils.Date();
      var records = new[]
      {
        new TLMDDateListRecord { Date = SysUtils.EncodeDate((ushort)now.Year, 12, 24), DateString = ShortString("Christmas Eve"), Active = true },
        new TLMDDateListRecord { Date = SysUtils.EncodeDate((ushort)now.Year, 1, 1), Datefg = today, Calculated = true },
        new TLMDDateListRecord { Date = today, DateString = ShortString(new string('x', 39) + "!") },
      };
      var list = new TLMDDateList();
      foreach (var r in records) list.AddDate(r);
      // The list is sorted before saving, so the expected records are ordered by date too.
      list.SortDates();
      string file = Path.GetTempFileName();
      list.SaveToFile(file);
      var loaded = new TLMDDateList();
      loaded.LoadFromFile(file);
      File.Delete(file);

      // A null text and one of length zero both show as empty, so a record saved without text
      // matches whichever of the two it loads back as.
      Func<TLMDDateListRecord, string> show = r => string.Join("|", SysUtils.DateToStr(r.Date), SysUtils.DateToStr(r.Datefg), r.Active, r.Calculated,
        r.DateString == null ? "" : Encoding.ASCII.GetString(r.DateString, 1, r.DateString[0]));
      Assert.Equal(records.OrderBy(r => (double)r.Date).Select(show).ToArray(), Enumerable.Range(0, loaded.Count).Select(i => show(loaded[i])).ToArray());
    }

    // The format as the date edit uses it: the text of a date and back, a bad date refused,
    // and the edit's fields (start, length and type at the caret, the next and previous field).
    [Fact]
    public void DateFormatWritesReadsAndLocatesTheFieldsOfADate()
    {
      DateTime now = DateTime.Today;
      TDateTime today = SysUtils.Date();
      var format = new TLMDDateFormat();
      // With the default format, the text matches the framework's own DateToStr.
      Assert.Equal(SysUtils.DateToStr(today), format.DateToStr(today));
      Assert.Equal((double)today, (double)format.StrToDate(format.DateToStr(today)));
      string before = null, after = null;
      // OnFormatChange fires with the old format still in force, and OnFormatChanged fires with
      // the new one.
      format.OnFormatChange += s => before = format.FormatString;
      format.OnFormatChanged += s => after = format.FormatString;
      format.DateFormat = TLMDDateFormats.dfCustom;
      format.CustomFormat = "d mmmm yy";
      Assert.Equal(new[] { SysUtils.ShortDateFormat, "d mmmm yy" }, new[] { before, after });
      Assert.Equal(now.ToString("d MMMM yy"), format.DateToStr(today));
      // The edit string widens each field to its full width: a two-digit day and a four-digit
      // year.
      Assert.Equal(now.ToString("dd MMMM yyyy"), format.GetDTEditString(today));
      // Reading accepts the short month name and a two-digit year, though the format asks for the
      // long name.
      Assert.Equal((double)today, (double)format.StrToDate(now.ToString("d MMM yy")));
      Assert.Throws<EConvertError>(() => format.StrToDate("31 " + SysUtils.LongMonthNames[1] + " 23"));
      // Blank text is refused as well.
      Assert.Throws<EConvertError>(() => format.StrToDate("  "));

      format.CustomFormat = "dd.mm.yyyy";
      string text = format.GetDTEditString(today);
      Assert.Equal(now.ToString("dd.MM.yyyy"), text);
      Func<int, int[]> field = pos => new[] { format.CurrentStart(pos, text), format.CurrentLength(pos, text), format.CurrentType(pos, text) };
      // Each field gives its 1-based start, its length and its type code for the caret position.
      // In "dd.mm.yyyy", caret 2 lies in the day (start 1, length 2), caret 5 in the month (start
      // 4, length 2), and caret 9 in the year (start 7, length 4).
      Assert.Equal(new[] { new[] { 1, 2, 2 }, new[] { 4, 2, 12 }, new[] { 7, 4, 24 } }, new[] { field(2), field(5), field(9) });
      // NextEditPos moves to the start of the next field, and stays at the year's start from
      // inside the last field.
      Assert.Equal(new[] { 4, 7, 7 }, new[] { format.NextEditPos(1, text), format.NextEditPos(5, text), format.NextEditPos(9, text) });
      // PrevEditPos moves to the start of the field before. From the first field it stays at 1.
      Assert.Equal(new[] { 1, 1, 4 }, new[] { format.PrevEditPos(2, text), format.PrevEditPos(4, text), format.PrevEditPos(8, text) });
    }
  }
}
