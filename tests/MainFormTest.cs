/*
 * Drives MainForm end to end through reflection. Each test first stores "lo" as the chosen
 * interface, shows a form and pumps the message loop until the form hides itself. The tests then
 * read its private fields (tray icon, menu, labels, charts) and invoke protected handlers to
 * simulate pointer moves and clicks. Settings live under the current user's registry keys
 * Software\PCInfo and the Run key, so the tests write to them. Stop detaches each form from the
 * NetworkInfo timer before disposing it, so a freed form is not called when the timer fires.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace PCinfo
{
  [TestFixture]
  public class MainFormTest
  {
    const string Run = @"Software\Microsoft\Windows\CurrentVersion\Run";
    MainForm form;

    /// <summary>
    /// Runs once before all tests of the fixture.
    /// </summary>
    [TestFixtureSetUp]
    public void CreateRunKey()
    {
      // Windows always has it; a new Mono registry does not
      Registry.CurrentUser.CreateSubKey(Run).Close();
    }

    [SetUp]
    public void Start()
    {
      Registry.CurrentUser.CreateSubKey(@"Software\PCInfo").SetValue("Interface", "lo");
      form = Start(true);
    }

    [TearDown]
    public void Stop()
    {
      Stop(form);
    }

    // A MainForm created and shown as Application.Run shows it, and pumped until it hid itself
    MainForm Start(bool show)
    {
      MainForm f = new MainForm();
      if (show) {
        f.Show();
        // Waits up to 10 seconds for the form to hide itself after it is shown.
        Pump(delegate { return !f.Visible; });
      }
      return f;
    }

    // Unhooks the form from the static timer of NetworkInfo, then frees it
    void Stop(MainForm f)
    {
      NetworkInfo nwInfo = Field<NetworkInfo>(f, "nwInfo");
      // The delegate is built on the same target and method the form subscribed, so removing it
      // matches the existing handler.
      nwInfo.StaticTimer.Elapsed -= (ElapsedEventHandler) Delegate.CreateDelegate(typeof(ElapsedEventHandler), f, "OnTimer");
      f.Dispose();
    }

    static T Field<T>(object o, string name)
    {
      // A wrong name makes GetField return null, and the test then fails with a
      // NullReferenceException.
      return (T) o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    // Runs the message loop until done() or 10 seconds
    static bool Pump(Func<bool> done)
    {
      // Polls every 10 ms and returns done() once more at the end, so a caller can assert on a
      // timeout.
      DateTime end = DateTime.Now.AddSeconds(10);
      while (!done() && DateTime.Now < end) {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      return done();
    }

    void MovePointerOnTrayIcon()
    {
      // Calls the protected mouse move handler as if the pointer rested on the tray icon.
      typeof(NotifyIcon).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(Field<NotifyIcon>(form, "TrayIcon"), new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0) });
    }

    MenuItem MenuItem(MainForm f, int index)
    {
      // The tests use index 0 for the interface submenu, 1 for start with Windows, 2 for reset and
      // 4 for exit.
      return Field<ContextMenu>(f, "SysTrayMenu").MenuItems[index];
    }

    ChartView[] Charts()
    {
      return new ChartView[] { Field<ChartView>(form, "chartViewCpu"), Field<ChartView>(form, "chartViewDown"), Field<ChartView>(form, "chartViewUp") };
    }

    [Test]
    public void TrayIconDrawsTheDownloadBar()
    {
      ManualResetEvent stop = NetworkInfoTest.LoopbackTraffic();
      try {
        Assert.IsTrue(Pump(delegate {
          using (Bitmap icon = Field<NotifyIcon>(form, "TrayIcon").Icon.ToBitmap()) {
            // The pixel at (9, 14) of the icon must turn light green within the 10 seconds that
            // loopback traffic runs.
            return icon.GetPixel(9, 14).ToArgb() == Color.LightGreen.ToArgb();
          }
        }));
      } finally {
        stop.Set();
      }
    }

    [Test]
    public void PopupShowsTheFigures()
    {
      ChartView[] charts = Charts();
      foreach (ChartView c in charts) {
        // A 0 and a 100 in each chart make 100 the expected maximum CPU figure.
        c.Add(0);
        c.Add(100);
      }
      MovePointerOnTrayIcon();
      Assert.IsTrue(form.Visible);
      // The label keeps its designer text "label4" until the form fills in the figures.
      Assert.IsTrue(Pump(delegate { return Field<Label>(form, "lblCpu").Text != "label4"; }));
      StringAssert.IsMatch(@"^Cpu usage : \d+%$", Field<Label>(form, "lblCpu").Text);
      StringAssert.IsMatch(@"^Download rate : \d+KB/s$", Field<Label>(form, "lblDown").Text);
      StringAssert.IsMatch(@"^Upload rate : \d+KB/s$", Field<Label>(form, "lblUp").Text);
      string[] names = { "Cpu", "Down", "Up" };
      for (int i = 0; i < 3; i++) {
        string unit = i == 0 ? "%" : "KB/s";
        Assert.AreEqual(Math.Round(charts[i].getMax()) + unit, Field<Label>(form, "lblMax" + names[i]).Text);
        Assert.AreEqual(Math.Round(charts[i].getAvg()) + unit, Field<Label>(form, "lblAvg" + names[i]).Text);
        // The minimum label shows 0 because of the chart's default NullAsMinimum.
        Assert.AreEqual("0" + unit, Field<Label>(form, "lblMin" + names[i]).Text);
      }
      Assert.AreEqual("100%", Field<Label>(form, "lblMaxCpu").Text);
    }

    [Test]
    public void ClickOnPopupHidesItAndRearmsTheIcon()
    {
      MovePointerOnTrayIcon();
      typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(Field<Label>(form, "label5"), new object[] { EventArgs.Empty });
      Assert.IsFalse(form.Visible);
      MovePointerOnTrayIcon();
      Assert.IsTrue(form.Visible);
    }

    [Test]
    public void InterfaceMenuPicksAnotherInterface()
    {
      Menu.MenuItemCollection items = MenuItem(form, 0).MenuItems;
      Assert.That(items.Count, Is.GreaterThan(1));
      // Picks whichever of the first two items is not checked, so the click really changes the
      // interface.
      MenuItem other = items[0].Checked ? items[1] : items[0];
      foreach (ChartView c in Charts()) {
        c.Add(50);
      }
      other.PerformClick();
      foreach (MenuItem mi in items) {
        Assert.AreEqual(mi == other, mi.Checked, mi.Text);
      }
      Assert.AreEqual(other.Text, Registry.CurrentUser.OpenSubKey(@"Software\PCInfo").GetValue("Interface"));
      foreach (ChartView c in Charts()) {
        // Switching the interface resets the charts, so the 50s added before no longer count.
        Assert.AreEqual(0, c.getAvg());
      }
      // A new form, not shown, must read the stored choice back from the registry.
      MainForm next = Start(false);
      try {
        foreach (MenuItem mi in MenuItem(next, 0).MenuItems) {
          Assert.AreEqual(mi.Text == other.Text, mi.Checked, mi.Text);
        }
      } finally {
        Stop(next);
      }
      // When the stored name matches no item, clicking the first item must still check it.
      Registry.CurrentUser.OpenSubKey(@"Software\PCInfo", true).SetValue("Interface", "a removed interface");
      next = Start(false);
      try {
        MenuItem(next, 0).MenuItems[0].PerformClick();
        Assert.IsTrue(MenuItem(next, 0).MenuItems[0].Checked);
      } finally {
        Stop(next);
      }
    }

    [Test]
    public void StartWithWindowsMenuSetsAndDeletesTheRunValue()
    {
      MenuItem startup = MenuItem(form, 1);
      Assert.IsFalse(startup.Checked);
      startup.PerformClick();
      Assert.IsTrue(startup.Checked);
      // The Run value is named PCInfo.exe and holds the location of the assembly.
      Assert.AreEqual(typeof(MainForm).Assembly.Location, Registry.CurrentUser.OpenSubKey(Run).GetValue("PCInfo.exe"));
      MainForm next = Start(false);
      Assert.IsTrue(MenuItem(next, 1).Checked);
      Stop(next);
      startup.PerformClick();
      Assert.IsFalse(startup.Checked);
      Assert.IsNull(Registry.CurrentUser.OpenSubKey(Run).GetValue("PCInfo.exe"));
    }

    [Test]
    public void ResetMenuStartsTheChartsOver()
    {
      foreach (ChartView c in Charts()) {
        c.Add(50);
        c.Add(50);
      }
      MenuItem(form, 2).PerformClick();
      foreach (ChartView c in Charts()) {
        Assert.AreEqual(0, c.getAvg());
        Assert.AreEqual(0, Field<uint>(c, "nbValues"));
      }
    }

    [Test]
    public void ExitMenuEndsTheMessageLoop()
    {
      bool timedOut = false;
      // If the exit item does not end the loop within 5 seconds, this timer ends it, so the test
      // fails instead of hanging.
      System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer();
      guard.Interval = 5000;
      guard.Tick += delegate { timedOut = true; Application.ExitThread(); };
      guard.Start();
      // BeginInvoke queues the click, so it only runs once Application.Run is pumping messages.
      form.BeginInvoke(new MethodInvoker(MenuItem(form, 4).PerformClick));
      Application.Run(form);
      guard.Dispose();
      Assert.IsFalse(timedOut);
    }
  }
}
