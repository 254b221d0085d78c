/*
 * Checks that the application object exists once its unit starts, and that plain, global and
 * high-resolution timers fire only while the message loop is pumped and stop once disabled or
 * freed. It also checks that a timer pool reports each firing's ident and count, and that the
 * application control passes its help file and fonts on. Pump drives the loop and caps each wait
 * at two seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Xunit;
using ZALNETOR.Vcl.ZALNETORApplicationCtrl;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORTimer;
using Application = Borland.Vcl.Forms.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class ApplicationTests
  {
    /// <summary>Runs the message loop until done() or two seconds have passed.</summary>
    internal static void Pump(Func<bool> done)
    {
      var clock = Stopwatch.StartNew();
      // The condition is tested before pumping, so one that is already true returns at once; one
      // that is never true keeps the loop running for the full two seconds.
      while (!done() && clock.ElapsedMilliseconds < 2000)
      {
        Application.Application.ProcessMessages();
        Thread.Sleep(5);
      }
    }

    // The application object exists once the units start; the timers fire from the message loop.
    [Fact]
    public void ApplicationObjectExistsAndTimersFireFromTheMessageLoop()
    {
      // Running the unit's static constructor creates the application object before the test
      // checks it.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
      Assert.NotNull(ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication);

      int plain = 0, global = 0, hi = 0, threaded = 0;
      var t1 = new TLMDTimer(20, s => plain++, true, false);
      var t2 = new TLMDTimer(100, s => global++, true, true);
      var h1 = new TLMDHiTimer(null) { Interval = 10 };
      h1.set_OnTimer(s => hi++);
      h1.Enabled = true;
      var h2 = new TLMDHiTimer(null) { Interval = 10, UseThread = true };
      int thread = Thread.CurrentThread.ManagedThreadId, firedOn = 0;
      h2.set_OnTimer(s => { threaded++; firedOn = Thread.CurrentThread.ManagedThreadId; });
      h2.Enabled = true;
      // 150 ms is longer than every interval (10, 20 and 100 ms), so a zero total shows that no
      // timer fires without pumping.
      Thread.Sleep(150);
      Assert.Equal(0, plain + global + hi + threaded);   // nothing fires outside the message loop
      Pump(() => plain >= 3 && global >= 2 && hi >= 3 && threaded >= 3);
      Assert.True(plain >= 3 && global >= 2 && hi >= 3 && threaded >= 3, $"{plain} {global} {hi} {threaded}");
      // firedOn holds the thread of h2's last firing, so even with UseThread its handler ran on
      // the test thread.
      Assert.Equal(thread, firedOn);

      t1.Enabled = false;
      h1.Free();
      h2.Free();
      int before = plain;
      // A never-true condition pumps for the full two seconds, long enough for the disabled 20 ms
      // timer to fire repeatedly if it still ran.
      Pump(() => false);
      Assert.Equal(before, plain);
      t2.Free();
    }

    [Fact]
    public void TimerPoolReportsEachTimerByIdentWithItsCount()
    {
      var pool = new TLMDTimerPool(null);
      var fired = new List<KeyValuePair<ushort, int>>();
      pool.OnTimer += (s, ident, count) => fired.Add(new KeyValuePair<ushort, int>(ident, count));
      ushort fast = pool.Add(10, true), slow = pool.Add(60000, true);
      Pump(() => fired.Count >= 3);
      // Counts start at 1 for each timer; the 60-second timer cannot fire within the wait, so only
      // fast appears.
      Assert.Equal(new[] { 1, 2, 3 }, fired.ConvertAll(f => f.Value).GetRange(0, 3).ToArray());
      Assert.All(fired, f => Assert.Equal(fast, f.Key));
      pool.Remove(fast);
      Assert.Equal(1, pool.Count);
      pool.Free();
    }

    // The application control hands its help file to the application, and SystemOptions
    // gives the screen's hint and icon fonts the system's, leaving the menu font alone.
    [Fact]
    public void ApplicationControlSetsTheHelpFileAndTheSystemFonts()
    {
      var form = Borland.Vcl.Forms.TCustomForm.CreateNew(null);
      var ctrl = new TLMDApplicationCtrl(form) { HelpFile = "/tmp/notes.hlp" };
      Assert.Equal("/tmp/notes.hlp", Application.Application.HelpFile);
      var screen = Application.Screen;
      screen.HintFont.Name = screen.IconFont.Name = screen.MenuFont.Name = "Arial";
      ctrl.SystemOptions = TLMDSystemOptions.soSetHintFont | TLMDSystemOptions.soSetIconFont;
      Assert.Equal(new[] { "MS Sans Serif", "MS Sans Serif", "Arial" }, new[] { screen.HintFont.Name, screen.IconFont.Name, screen.MenuFont.Name });
      // The screen and application are process-wide, so the menu font and help file are reset for
      // later tests.
      screen.MenuFont.Name = "MS Sans Serif";
      ctrl.HelpFile = "";
      form.Free();
    }
  }
}
