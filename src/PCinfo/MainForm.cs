/*
 * Runs a tray monitor that samples total CPU usage and the upload and download rates of one
 * network interface. Each sample goes to three ChartView graphs and to a small bar graph redrawn
 * into the tray icon. NetworkInfo owns a static System.Timers.Timer, and the form's OnTimer
 * handler on it moves UpdateStatus onto the UI thread. The chosen interface and the
 * start-with-Windows flag are kept in the current user's registry. The form starts hidden, appears
 * at the cursor when the tray icon is hovered, and hides again on a click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Reflection;

namespace PCinfo
{
  public class MainForm : System.Windows.Forms.Form
  {
    private NetworkInfo nwInfo;
    private System.Windows.Forms.NotifyIcon TrayIcon;
    private System.Windows.Forms.ContextMenu SysTrayMenu;
    private Bitmap bmp;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private ChartView chartViewCpu;
    private ChartView chartViewUp;
    private System.Windows.Forms.Label lblMaxUp;
    private System.Windows.Forms.Label lblMinUp;
    private System.Windows.Forms.Label lblAvgUp;
    private System.Windows.Forms.Label lblUp;
    private ChartView chartViewDown;
    private System.Windows.Forms.Label lblMaxDown;
    private System.Windows.Forms.Label lblMinDown;
    private System.Windows.Forms.Label lblAvgDown;
    private System.Windows.Forms.Label lblDown;
    private System.Windows.Forms.Label lblCpu;
    private System.Windows.Forms.Label lblAvgCpu;
    private System.Windows.Forms.Label lblMinCpu;
    private System.Windows.Forms.Label lblMaxCpu;

    /// <summary>
    /// Frees an unmanaged icon handle obtained from Bitmap.GetHicon.
    /// </summary>
    [DllImport("user32")]
    public static extern int DestroyIcon(IntPtr hIcon);

    [STAThread]
    public static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MainForm());
    }

    /// <summary>
    /// Divisors for scaling the tray icon's network bars; they start at 1 and are clamped to at
    /// least 1, so the division in UpdateStatus never divides by zero.
    /// </summary>
    private long maxUpload = 1;
    private long maxDownload = 1;
    /// <summary>
    /// The "_Total" instance sums all processors; this counter's first NextValue returns 0, so the
    /// first CPU sample shown is 0.
    /// </summary>
    private PerformanceCounter cpuUsage = new PerformanceCounter("Processor", "% Processor Time", "_Total");

    /// <summary>
    /// Builds the interface menu from the Network Interface counter category, creates the
    /// NetworkInfo for the chosen interface, then sets up the tray icon and chart limits.
    /// </summary>
    public MainForm()
    {
      InitializeComponent();
      Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.RealTime;

      RegistryKey Key;
      Key = Registry.CurrentUser.OpenSubKey(@"Software\PCInfo", true);

      if (Key == null) {
        Key = Registry.CurrentUser.CreateSubKey(@"Software\PCInfo");
      }

      string sInterface = (string) Key.GetValue("Interface", null);

      MenuItem miInterface = new MenuItem("&Interface");
      PerformanceCounterCategory pcc = new PerformanceCounterCategory("Network Interface");

      // Every instance except the loopback becomes a menu item. With no saved name, only the first
      // item gets a NetworkInfo, because nwInfo is no longer null afterwards, and its name is
      // saved; with a saved name, the matching item is picked.
      foreach(string s in pcc.GetInstanceNames()) {
        if (s != "MS TCP Loopback interface") {
          MenuItem mi = miInterface.MenuItems.Add(s, new EventHandler(mnuInterface));
          if (nwInfo == null && sInterface == null) {
            nwInfo = new NetworkInfo(s);
            nwInfo.StaticTimer.Elapsed += new ElapsedEventHandler(OnTimer);
            mi.Checked = true;
            Key.SetValue("Interface", s);
          }
          if (sInterface != null && s == sInterface) {
            nwInfo = new NetworkInfo(s);
            nwInfo.StaticTimer.Elapsed += new ElapsedEventHandler(OnTimer);
            mi.Checked = true;
          }
        }
      }

      Key.Close();

      MenuItem miStartup = new MenuItem("Start with Windows", new EventHandler(mnuStartupClick));

      RegistryKey skStartup = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
      // The check mark mirrors whether the Run key already holds a value under this name.
      string skValue = (string)skStartup.GetValue("PCInfo.exe", null);

      if (skValue != null) {
        miStartup.Checked = true;
      }

      this.SysTrayMenu = new ContextMenu(
        new MenuItem[] {miInterface, miStartup,
        new MenuItem("&Reset", new EventHandler(mnuResetClick)),
        new MenuItem("-"), 
        new MenuItem("E&xit", new EventHandler(mnuExitClick)) });

      TrayIcon = new NotifyIcon();

      TrayIcon.ContextMenu = this.SysTrayMenu;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      // The resource bitmap is the blank icon that UpdateStatus draws bars onto; white is made
      // transparent.
      bmp = (Bitmap) resources.GetObject("base_icon");
      bmp.MakeTransparent(Color.White);
      TrayIcon.Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());
      // OnMouseOver removes this handler, and MainFormClick adds it back.
      TrayIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseOver);
      TrayIcon.Visible = true;

      //cpu 
      this.chartViewCpu.MaxValues = 150;
      // MaxValues of 150 replaces the designer's 10 on all three charts; only the CPU chart gets
      // SetMax(100), matching its percent scale.
      this.chartViewCpu.SetMax(100);
      //download 
      this.chartViewDown.MaxValues = 150;
      //upload 
      this.chartViewUp.MaxValues = 150;
      this.chartViewUp.color1 = Color.DarkGoldenrod;
      this.chartViewUp.color2 = Color.LightYellow;
    }

    /// <summary>
    /// The handler is removed first so later mouse moves over the icon do not keep moving the shown
    /// form.
    /// </summary>
    private void OnMouseOver(object sender, EventArgs e) {
      TrayIcon.MouseMove -= new System.Windows.Forms.MouseEventHandler(OnMouseOver);
      this.Show();
      this.Focus();

      // Puts the form's bottom-right corner at the cursor; with no border the width is the 390x250
      // client size, so a cursor at (1900, 1050) puts the form at (1510, 800).
      Point p = Control.MousePosition;
      p.X -= Width;
      p.Y -= Height;
      this.Location = p;
    }

    /// <summary>
    /// A click on the checked item does nothing. Otherwise all siblings are unchecked and a new
    /// NetworkInfo replaces the old one. The choice is saved, and charts and maxima start over so
    /// data from the previous interface does not mix in.
    /// </summary>
    private void mnuInterface(object sender, EventArgs e)
    {
      MenuItem mi = (MenuItem)sender;

      if (mi.Checked) {
        return;
      }

      foreach (MenuItem miI in mi.Parent.MenuItems) {
        miI.Checked = false;
      }

      if (nwInfo != null) nwInfo.StaticTimer.Elapsed -= new ElapsedEventHandler(OnTimer);
      nwInfo = new NetworkInfo(mi.Text);
      nwInfo.StaticTimer.Elapsed += new ElapsedEventHandler(OnTimer);

      mi.Checked = true;

      RegistryKey Key;
      Key = Registry.CurrentUser.OpenSubKey(@"Software\PCInfo", true);
      Key.SetValue("Interface", mi.Text);

      chartViewCpu.Reset();
      chartViewDown.Reset();
      chartViewUp.Reset();
      maxUpload = 1;
      maxDownload = 1;
    }

    /// <summary>
    /// Adds or removes the executable path under the current user's Run key and keeps the check
    /// mark in step with it.
    /// </summary>
    private void mnuStartupClick(object sender, EventArgs e)
    {
      MenuItem mi = (MenuItem)sender;

      RegistryKey rkStartup = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);

      if (mi.Checked) {
        rkStartup.DeleteValue("PCInfo.exe");
        mi.Checked = false;
      }
      else {
        rkStartup.SetValue("PCInfo.exe", Assembly.GetExecutingAssembly().Location);
        mi.Checked = true;
      }

    }

    private void mnuExitClick(object sender, EventArgs e)
    {
      Application.Exit();
    }

    private void mnuResetClick(object sender, EventArgs e)
    {
      chartViewCpu.Reset();
      chartViewDown.Reset();
      chartViewUp.Reset();
      maxUpload = 1;
      maxDownload = 1;
    }

    /// <summary>
    /// The shared timer raises this on a thread-pool thread every 500 ms, so UpdateStatus must move
    /// itself to the UI thread.
    /// </summary>
    private void OnTimer(object s, ElapsedEventArgs e)
    {
      UpdateStatus();
    }

    private delegate void VoidDelegate();

    private void UpdateStatus()
    {
      // BeginInvoke queues the same method on the UI thread and returns at once, so the timer
      // thread does not wait on the UI.
      if (this.InvokeRequired) {
        this.BeginInvoke(new VoidDelegate(UpdateStatus)); 
        return;
      }

      float advCpu = cpuUsage.NextValue();
      // Charts take a sample every tick, hidden or not, so history keeps building; repaints and
      // label updates happen only while the form is visible.
      chartViewCpu.Add(advCpu);
      chartViewDown.Add(nwInfo.AvgDownRate);
      chartViewUp.Add(nwInfo.AvgUpRate);

      if(this.Visible) {
        chartViewCpu.Invalidate();
        chartViewDown.Invalidate();
        chartViewUp.Invalidate();

        //cpu
        lblCpu.Text = "Cpu usage : " + Math.Round(advCpu).ToString()+"%";
        lblMaxCpu.Text = Math.Round(chartViewCpu.getMax()).ToString()+"%";
        lblAvgCpu.Text = Math.Round(chartViewCpu.getAvg()).ToString()+"%";
        lblMinCpu.Text = Math.Round(chartViewCpu.getMin()).ToString()+"%";

        //down
        lblDown.Text = "Download rate : " + Math.Round(nwInfo.AvgDownRate).ToString()+"KB/s";
        lblMaxDown.Text = Math.Round(chartViewDown.getMax()).ToString()+"KB/s";
        lblAvgDown.Text = Math.Round(chartViewDown.getAvg()).ToString()+"KB/s";
        lblMinDown.Text = Math.Round(chartViewDown.getMin()).ToString()+"KB/s";

        //up
        lblUp.Text = "Upload rate : " + Math.Round(nwInfo.AvgUpRate).ToString()+"KB/s"; 
        lblMaxUp.Text = Math.Round(chartViewUp.getMax()).ToString()+"KB/s";
        lblAvgUp.Text = Math.Round(chartViewUp.getAvg()).ToString()+"KB/s";
        lblMinUp.Text = Math.Round(chartViewUp.getMin()).ToString()+"KB/s";
      }

      long upRate = (long) Math.Round(nwInfo.AvgUpRate);
      long downRate = (long) Math.Round(nwInfo.AvgDownRate);
      // Icon bars scale to the largest rate currently held in each chart.
      maxUpload = (long) Math.Round(chartViewUp.getMax());
      maxDownload = (long) Math.Round(chartViewDown.getMax());

      if(maxUpload < 1) maxUpload = 1;
      if(maxDownload < 1) maxDownload = 1;

      // Each icon column is at most 14 pixels tall; e.g. upRate 30 with maxUpload 60 gives
      // round(420/60) = 7, and CPU at 50% gives round(7.0) = 7.
      long upBars = (long)Math.Round((14.0 * upRate) / maxUpload);
      long downBars = (long)Math.Round((14.0 * downRate) / maxDownload);
      long barsCpu = (long)Math.Round(0.14 * advCpu);

      // A fresh blank bitmap is loaded each tick because bars are drawn onto it and would
      // otherwise pile up from earlier ticks.
      bmp.Dispose();
      try {
        ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        bmp = (Bitmap) resources.GetObject("base_icon");
        bmp.MakeTransparent(Color.White);

        Graphics g = Graphics.FromImage(bmp);

        // Bars grow up from y = 15, so 7 bars fill rows 8 to 14; CPU uses columns 1-3, download
        // 8-10 and upload 11-13.
        if(barsCpu>0) g.FillRectangle(Brushes.LightGreen, 1, 15-barsCpu, 3, barsCpu); //vert
        if(downBars>0) g.FillRectangle(Brushes.LightGreen, 8, 15-downBars, 3, downBars); //vert
        if(upBars>0) g.FillRectangle(Brushes.LightYellow, 11, 15-upBars, 3, upBars);

        g.Dispose();

        // The previous tray icon is disposed before one built from the redrawn bitmap replaces it.
        TrayIcon.Icon.Dispose();
        System.IntPtr hicon = bmp.GetHicon();
        TrayIcon.Icon = System.Drawing.Icon.FromHandle(hicon);
        DestroyIcon(hicon);
      } catch (Exception e) {
        // The shared timer stops while the modal message box is open, so no further ticks run, and
        // restarts once it closes.
        nwInfo.StaticTimer.Enabled = false;
        MessageBox.Show(e.ToString() + " :\n" +  e.Message);
        nwInfo.StaticTimer.Enabled = true;
      } 	
    }

    /// <summary>
    /// Hides the form on its first show, so the program starts with only the tray icon visible.
    /// </summary>
    private void MainFormShown(object sender, System.EventArgs e)
    {
      this.Hide();
    }

    /// <summary>
    /// All labels except label4 also route here, so a click almost anywhere hides the form and
    /// turns hover-to-show back on.
    /// </summary>
    private void MainFormClick(object sender, System.EventArgs e)
    {
      TrayIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseOver);
      this.Hide();
    }

    private void Label4Click(object sender, System.EventArgs e)
    {
      Process.Start("http://www.tornedor.example");
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
        // Disposing the NotifyIcon takes the icon out of the tray.
        TrayIcon.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.chartViewCpu = new PCinfo.ChartView();
      this.lblMaxCpu = new System.Windows.Forms.Label();
      this.lblMinCpu = new System.Windows.Forms.Label();
      this.lblAvgCpu = new System.Windows.Forms.Label();
      this.lblCpu = new System.Windows.Forms.Label();
      this.lblDown = new System.Windows.Forms.Label();
      this.lblAvgDown = new System.Windows.Forms.Label();
      this.lblMinDown = new System.Windows.Forms.Label();
      this.lblMaxDown = new System.Windows.Forms.Label();
      this.chartViewDown = new PCinfo.ChartView();
      this.lblUp = new System.Windows.Forms.Label();
      this.lblAvgUp = new System.Windows.Forms.Label();
      this.lblMinUp = new System.Windows.Forms.Label();
      this.lblMaxUp = new System.Windows.Forms.Label();
      this.chartViewUp = new PCinfo.ChartView();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // chartViewCpu
      // 
      this.chartViewCpu.BackColor = System.Drawing.Color.Black;
      this.chartViewCpu.Enabled = false;
      this.chartViewCpu.Location = new System.Drawing.Point(10, 10);
      this.chartViewCpu.MaxValues = ((uint)(10u));
      this.chartViewCpu.Name = "chartViewCpu";
      this.chartViewCpu.NullAsMinimum = true;
      this.chartViewCpu.Size = new System.Drawing.Size(150, 100);
      this.chartViewCpu.TabIndex = 0;
      // 
      // lblMaxCpu
      // 
      this.lblMaxCpu.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblMaxCpu.Location = new System.Drawing.Point(162, 10);
      this.lblMaxCpu.Margin = new System.Windows.Forms.Padding(0);
      this.lblMaxCpu.Name = "lblMaxCpu";
      this.lblMaxCpu.Size = new System.Drawing.Size(35, 15);
      this.lblMaxCpu.TabIndex = 3;
      this.lblMaxCpu.Text = "label1";
      this.lblMaxCpu.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblMinCpu
      // 
      this.lblMinCpu.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblMinCpu.Location = new System.Drawing.Point(162, 99);
      this.lblMinCpu.Margin = new System.Windows.Forms.Padding(0);
      this.lblMinCpu.Name = "lblMinCpu";
      this.lblMinCpu.Size = new System.Drawing.Size(35, 15);
      this.lblMinCpu.TabIndex = 4;
      this.lblMinCpu.Text = "label2";
      this.lblMinCpu.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblAvgCpu
      // 
      this.lblAvgCpu.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblAvgCpu.Location = new System.Drawing.Point(162, 58);
      this.lblAvgCpu.Margin = new System.Windows.Forms.Padding(0);
      this.lblAvgCpu.Name = "lblAvgCpu";
      this.lblAvgCpu.Size = new System.Drawing.Size(35, 15);
      this.lblAvgCpu.TabIndex = 5;
      this.lblAvgCpu.Text = "label3";
      this.lblAvgCpu.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblCpu
      // 
      this.lblCpu.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblCpu.Location = new System.Drawing.Point(10, 110);
      this.lblCpu.Margin = new System.Windows.Forms.Padding(0);
      this.lblCpu.Name = "lblCpu";
      this.lblCpu.Size = new System.Drawing.Size(150, 15);
      this.lblCpu.TabIndex = 6;
      this.lblCpu.Text = "label4";
      this.lblCpu.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblDown
      // 
      this.lblDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblDown.Location = new System.Drawing.Point(10, 231);
      this.lblDown.Margin = new System.Windows.Forms.Padding(0);
      this.lblDown.Name = "lblDown";
      this.lblDown.Size = new System.Drawing.Size(150, 15);
      this.lblDown.TabIndex = 11;
      this.lblDown.Text = "label4";
      this.lblDown.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblAvgDown
      // 
      this.lblAvgDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblAvgDown.Location = new System.Drawing.Point(162, 179);
      this.lblAvgDown.Margin = new System.Windows.Forms.Padding(0);
      this.lblAvgDown.Name = "lblAvgDown";
      this.lblAvgDown.Size = new System.Drawing.Size(35, 15);
      this.lblAvgDown.TabIndex = 10;
      this.lblAvgDown.Text = "label3";
      this.lblAvgDown.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblMinDown
      // 
      this.lblMinDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblMinDown.Location = new System.Drawing.Point(162, 220);
      this.lblMinDown.Margin = new System.Windows.Forms.Padding(0);
      this.lblMinDown.Name = "lblMinDown";
      this.lblMinDown.Size = new System.Drawing.Size(35, 15);
      this.lblMinDown.TabIndex = 9;
      this.lblMinDown.Text = "label2";
      this.lblMinDown.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblMaxDown
      // 
      this.lblMaxDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblMaxDown.Location = new System.Drawing.Point(162, 131);
      this.lblMaxDown.Margin = new System.Windows.Forms.Padding(0);
      this.lblMaxDown.Name = "lblMaxDown";
      this.lblMaxDown.Size = new System.Drawing.Size(35, 15);
      this.lblMaxDown.TabIndex = 8;
      this.lblMaxDown.Text = "label1";
      this.lblMaxDown.Click += new System.EventHandler(this.MainFormClick);
      // 
      // chartViewDown
      // 
      this.chartViewDown.BackColor = System.Drawing.Color.Black;
      this.chartViewDown.Enabled = false;
      this.chartViewDown.Location = new System.Drawing.Point(10, 131);
      this.chartViewDown.MaxValues = ((uint)(10u));
      this.chartViewDown.Name = "chartViewDown";
      this.chartViewDown.NullAsMinimum = true;
      this.chartViewDown.Size = new System.Drawing.Size(150, 100);
      this.chartViewDown.TabIndex = 7;
      // 
      // lblUp
      // 
      this.lblUp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblUp.Location = new System.Drawing.Point(200, 231);
      this.lblUp.Margin = new System.Windows.Forms.Padding(0);
      this.lblUp.Name = "lblUp";
      this.lblUp.Size = new System.Drawing.Size(150, 15);
      this.lblUp.TabIndex = 21;
      this.lblUp.Text = "label4";
      this.lblUp.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblAvgUp
      // 
      this.lblAvgUp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblAvgUp.Location = new System.Drawing.Point(352, 179);
      this.lblAvgUp.Margin = new System.Windows.Forms.Padding(0);
      this.lblAvgUp.Name = "lblAvgUp";
      this.lblAvgUp.Size = new System.Drawing.Size(35, 15);
      this.lblAvgUp.TabIndex = 20;
      this.lblAvgUp.Text = "label3";
      this.lblAvgUp.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblMinUp
      // 
      this.lblMinUp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblMinUp.Location = new System.Drawing.Point(352, 220);
      this.lblMinUp.Margin = new System.Windows.Forms.Padding(0);
      this.lblMinUp.Name = "lblMinUp";
      this.lblMinUp.Size = new System.Drawing.Size(35, 15);
      this.lblMinUp.TabIndex = 19;
      this.lblMinUp.Text = "label2";
      this.lblMinUp.Click += new System.EventHandler(this.MainFormClick);
      // 
      // lblMaxUp
      // 
      this.lblMaxUp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblMaxUp.Location = new System.Drawing.Point(352, 131);
      this.lblMaxUp.Margin = new System.Windows.Forms.Padding(0);
      this.lblMaxUp.Name = "lblMaxUp";
      this.lblMaxUp.Size = new System.Drawing.Size(35, 15);
      this.lblMaxUp.TabIndex = 18;
      this.lblMaxUp.Text = "label1";
      this.lblMaxUp.Click += new System.EventHandler(this.MainFormClick);
      // 
      // chartViewUp
      // 
      this.chartViewUp.BackColor = System.Drawing.Color.Black;
      this.chartViewUp.Enabled = false;
      this.chartViewUp.Location = new System.Drawing.Point(200, 131);
      this.chartViewUp.MaxValues = ((uint)(10u));
      this.chartViewUp.Name = "chartViewUp";
      this.chartViewUp.NullAsMinimum = true;
      this.chartViewUp.Size = new System.Drawing.Size(150, 100);
      this.chartViewUp.TabIndex = 17;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.label1.Location = new System.Drawing.Point(162, 43);
      this.label1.Margin = new System.Windows.Forms.Padding(0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(35, 15);
      this.label1.TabIndex = 22;
      this.label1.Text = "Avg : ";
      this.label1.Click += new System.EventHandler(this.MainFormClick);
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.label2.Location = new System.Drawing.Point(162, 164);
      this.label2.Margin = new System.Windows.Forms.Padding(0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(35, 15);
      this.label2.TabIndex = 23;
      this.label2.Text = "Avg : ";
      this.label2.Click += new System.EventHandler(this.MainFormClick);
      // 
      // label3
      // 
      this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.label3.Location = new System.Drawing.Point(353, 164);
      this.label3.Margin = new System.Windows.Forms.Padding(0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(35, 15);
      this.label3.TabIndex = 24;
      this.label3.Text = "Avg : ";
      this.label3.Click += new System.EventHandler(this.MainFormClick);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Enabled = false;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(201, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(190, 90);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 25;
      this.pictureBox1.TabStop = false;
      // 
      // label4
      // 
      this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
      this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(271, 82);
      this.label4.Margin = new System.Windows.Forms.Padding(0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(92, 13);
      this.label4.TabIndex = 26;
      this.label4.Text = "By TorneDor";
      this.label4.Click += new System.EventHandler(this.Label4Click);
      // 
      // label5
      // 
      this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(209, 104);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(180, 23);
      this.label5.TabIndex = 27;
      this.label5.Text = "<Click anywhere to close>";
      this.label5.Click += new System.EventHandler(this.MainFormClick);
      // 
      // MainForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(390, 250);
      this.ControlBox = false;
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lblAvgUp);
      this.Controls.Add(this.lblMinUp);
      this.Controls.Add(this.lblMaxUp);
      this.Controls.Add(this.chartViewUp);
      this.Controls.Add(this.lblAvgDown);
      this.Controls.Add(this.lblMinDown);
      this.Controls.Add(this.lblMaxDown);
      this.Controls.Add(this.chartViewDown);
      this.Controls.Add(this.lblAvgCpu);
      this.Controls.Add(this.lblMinCpu);
      this.Controls.Add(this.lblMaxCpu);
      this.Controls.Add(this.chartViewCpu);
      this.Controls.Add(this.lblUp);
      this.Controls.Add(this.lblDown);
      this.Controls.Add(this.lblCpu);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "MainForm";
      this.ShowInTaskbar = false;
      this.Text = "PCinfo";
      this.TopMost = true;
      this.Shown += new System.EventHandler(this.MainFormShown);
      this.Click += new System.EventHandler(this.MainFormClick);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
