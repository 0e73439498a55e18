/*
 * Watches every running explorer process on a timer and sorts each one into Main, Other or Fake by
 * its path and command line. It shows per-category counts and CPU shares, a 61-second graph, list
 * views of running and stopped instances, and a tray icon that can change with the load.
 * timer1_Tick polls the process list on each tick through loadExplorerProcess. About once a second
 * it runs the counting, CPU, sound, tooltip and display steps in a fixed order. currentExpItemList
 * and killedExpItemList hold the shared state: buttons and menus read them or kill processes, and
 * the next poll picks up the result. Settings live in Properties.Settings.Default and are loaded
 * into the Settings and Advanced tabs each time those tabs are entered.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace restartexplorer {
  public partial class Form1 : Form {
    /// <summary>
    /// Categories returned by checkExpTypeEnum; Fake covers any process with the explorer name
    /// whose readable module path is neither of the two explorer paths.
    /// </summary>
    private enum ExpTypeEnum { Main, Other, Fake };
    /// <summary>
    /// Admin makes restart launch the new copy with the runas verb; User launches it normally.
    /// </summary>
    private enum RestartEnum { User, Admin };
    /// <summary>
    /// The values are the list view column indexes, as ListView_ColumnClick casts them.
    /// </summary>
    private enum SortEnum { Number, Pid, Start, Stop, Path, CommandLine, None = -1 };
    /// <summary>
    /// Produced by getCurrentTabEnum from the selected tab's caption; Undefined only when no
    /// caption matches.
    /// </summary>
    private enum CurrentTabEnum { Undefined, StartStop, CpuUsage, CurrentItems, StoppedItems, Settings, Advanced };
    /// <summary>
    /// Values equal the positions in rbActiveIconList and in the tray's Active icon submenu, so
    /// savedSettings.rbActiveIconIndex is cast straight to this enum.
    /// </summary>
    private enum ActiveIconEnum { None, ProcessCount, CpuUsage, Both };
    /// <summary>
    /// A value type, so reading one from a list gives a copy and every change must be written back
    /// by index. number comes from the running explorerItemNumber counter, and stopTime stays
    /// DateTime.MinValue while the process runs.
    /// </summary>
    private struct expItemStruct {
      public int number; public int pid; public string processName; public Process proc;
      public DateTime startTime; public DateTime stopTime; public string path; public string commandLine;
      /// <summary>
      /// lastTotalProcessorTime and lastCheckedTime hold the previous CPU sample for
      /// cpuPercentActualize. killed is set only when sampling throws and proc is null; moving an
      /// item to the stopped list is done by loadExplorerProcess, not by this flag.
      /// </summary>
      public TimeSpan lastTotalProcessorTime; public DateTime lastCheckedTime; public double cpuUsagePercent; public bool killed;
    }
    /// <summary>
    /// One graph sample per second: summed CPU percentages per category, their total and the whole
    /// system. A value of -1.1 in every field marks an empty slot written by clearGraphElement.
    /// </summary>
    private struct GraphStruct { public double main, other, fake, all, cpu; }
    /// <summary>
    /// Managed layout of the native structure passed to ShellExecuteEx. Field order and types must
    /// stay as they are, and CharSet.Auto must match the import so the strings marshal in the same
    /// width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHELLEXECUTEINFO {
      public int cbSize;
      public uint fMask;
      public IntPtr hwnd;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpVerb;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpFile;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpParameters;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpDirectory;
      public int nShow;
      public IntPtr hInstApp;
      public IntPtr lpIDList;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpClass;
      public IntPtr hkeyClass;
      public uint dwHotKey;
      public IntPtr hIcon;
      public IntPtr hProcess;
    }


    /// <summary>
    /// Used by notifyIcon1_MouseClick to bring back a minimized window.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    /// <summary>
    /// Used only by ShowFileProperties to open the shell Properties dialog.
    /// </summary>
    [DllImport("shell32.dll", CharSet = CharSet.Auto)]
    private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);
    /// <summary>
    /// Explorer instances found by the latest poll, in discovery order. loadExplorerProcess adds
    /// and removes items, and cpuPercentActualize replaces entries in place.
    /// </summary>
    private List<expItemStruct> currentExpItemList = new List<expItemStruct>();
    /// <summary>
    /// Stopped instances with their stop time. The list keeps growing until the Delete items entry
    /// is acted on in deleteData.
    /// </summary>
    private List<expItemStruct> killedExpItemList = new List<expItemStruct>();
    /// <summary>
    /// Fixed-length history of 61 samples. cpuPercentOut enqueues one and dequeues one each second,
    /// so the length never changes.
    /// </summary>
    private Queue<GraphStruct> graphQueue = new Queue<GraphStruct>();
    /// <summary>
    /// Process name without extension. It is used for GetProcessesByName and, with .exe appended,
    /// for the Main tests in checkExpTypeEnum.
    /// </summary>
    private const string explorerProcName = "explorer";
    /// <summary>
    /// A command line containing this text is counted as Other before any Main test is tried.
    /// </summary>
    private const string commandLineText = "factory";
    /// <summary>
    /// Argument passed to explorer by btnOtherStart_Click.
    /// </summary>
    private const string thisPcString = "::{20d04fe0-3aea-1069-a2d8-08002b30309d}";
    /// <summary>
    /// The mainName, otherName, fakeName, allName and cpuName strings are the chart series names.
    /// refreshGraph and enableSeries look the series up by these names, so they must stay distinct.
    /// </summary>
    private string mainName = "Main";
    private const string mainText = "Main"; private string otherName = "Other";
    private const string otherText = "Other"; private string fakeName = "Fake";
    private const string fakeText = "Fake"; private string allName = "All";
    private const string allText = "All"; private const string stopText = "Stop";
    /// <summary>
    /// cpuName is both the system series name and the System menu text; maxGraphValue is the upper
    /// clamp applied by getSafeValue.
    /// </summary>
    private const string cpuName = "System"; private const double maxGraphValue = 99;
    /// <summary>
    /// Length in milliseconds of the previous completed tick, as measured by stopwatch. Multiplied
    /// by timerCounter, it decides when a second has passed.
    /// </summary>
    private long ellapsedTime;
    /// <summary>
    /// List sizes at the last sound alert; processSoundAlert plays when either list's current size
    /// differs from these.
    /// </summary>
    private int prevCurrentCount = 0; private int prevKilledCount = 0;
    /// <summary>
    /// Processor time across all CPUs, sampled once a second by getCpuUsage for the System series.
    /// </summary>
    private PerformanceCounter cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
    /// <summary>
    /// True between the tray menu's Opening and Closed events, so ctxInfoRefresh rewrites the menu
    /// texts only while the menu is shown.
    /// </summary>
    private bool ctxNotifyIconOpen = false; private Size originalSize;
    /// <summary>
    /// Sort keys are kept per list view, so each tab keeps its own sort order.
    /// </summary>
    private SortEnum sortTypeCurrent = SortEnum.None;
    private SortEnum sortTypeStopped = SortEnum.None;
    /// <summary>
    /// Forces the next listviewOut call to rebuild even when neither list changed size; set on tab
    /// entry and on a column click.
    /// </summary>
    private bool tabChange = false;
    private const string mainKey = "main";
    private const string redKey = "red";
    private const string grayKey = "gray";
    /// <summary>
    /// Stored in path or commandLine when the value cannot be read. checkExpTypeEnum treats it as
    /// Other, and setFileMenus never finds a file by that name.
    /// </summary>
    private const string undefinedText = "???";
    private string upText = " " + char.ConvertFromUtf32(9650);
    /// <summary>
    /// Sort marker appended to the sorted column's header; ListView_ColumnClick strips it with
    /// Replace before placing it again.
    /// </summary>
    private string downText = " " + char.ConvertFromUtf32(9660);
    /// <summary>
    /// Tick intervals in milliseconds, indexed the same way as rbIntervalList and
    /// savedSettings.rbIntervalIndex.
    /// </summary>
    private int[] timerIntervalValues = { 5, 8, 10, 20, 50, 100 };
    private List<RadioButton> rbIntervalList = new List<RadioButton>();
    private List<RadioButton> rbActiveIconList = new List<RadioButton>();
    /// <summary>
    /// Times each tick; it is restarted only at the end of a tick that did its work.
    /// </summary>
    private Stopwatch stopwatch = Stopwatch.StartNew();
    /// <summary>
    /// A second left click on the tray icon within minimizeTime (2 s) of the previous counted click
    /// minimizes the window.
    /// </summary>
    private DateTime prevClickTime = DateTime.Now;
    private TimeSpan minimizeTime = new TimeSpan(0, 0, 2);
    private SoundPlayer player = new SoundPlayer();
    /// <summary>
    /// Each icon set has 11 entries: index 0 is the Space icon, 1 to 9 are the numbered icons and
    /// 10 is the Plus icon. activeIcon indexes a set by the process count clamped to 10.
    /// </summary>
    private Icon[] blueIcons = { Properties.Resources.blueSpace, Properties.Resources.blue1, Properties.Resources.blue2, Properties.Resources.blue3, Properties.Resources.blue4, Properties.Resources.blue5, Properties.Resources.blue6, Properties.Resources.blue7, Properties.Resources.blue8, Properties.Resources.blue9, Properties.Resources.bluePlus };
    private Icon[] greenIcons = { Properties.Resources.greenSpace, Properties.Resources.green1, Properties.Resources.green2, Properties.Resources.green3, Properties.Resources.green4, Properties.Resources.green5, Properties.Resources.green6, Properties.Resources.green7, Properties.Resources.green8, Properties.Resources.green9, Properties.Resources.greenPlus };
    private Icon[] redIcons = { Properties.Resources.redSpace, Properties.Resources.red1, Properties.Resources.red2, Properties.Resources.red3, Properties.Resources.red4, Properties.Resources.red5, Properties.Resources.red6, Properties.Resources.red7, Properties.Resources.red8, Properties.Resources.red9, Properties.Resources.redPlus };
    private Icon[] blackIcons = { Properties.Resources.blackSpace, Properties.Resources.black1, Properties.Resources.black2, Properties.Resources.black3, Properties.Resources.black4, Properties.Resources.black5, Properties.Resources.black6, Properties.Resources.black7, Properties.Resources.black8, Properties.Resources.black9, Properties.Resources.blackPlus };
    /// <summary>
    /// Filled in generalInit in the order green, blue, red; activeIcon indexes it by a CPU level of
    /// 0, 1 or 2.
    /// </summary>
    private List<Icon[]> allIcons = new List<Icon[]>();
    /// <summary>
    /// Group boxes of the Settings and Advanced pages, highlighted on hover by Item_MouseEnter.
    /// </summary>
    private List<GroupBox> groupboxList = new List<GroupBox>();
    /// <summary>
    /// Lower-cased full paths of explorer.exe, set in generalInit and compared with lower-cased
    /// item paths.
    /// </summary>
    private string explorerPath = ""; private string explorer32Path = "";
    /// <summary>
    /// List sizes at the last list view rebuild. The starting value of -1 never equals a count, so
    /// the first listviewOut call always renders.
    /// </summary>
    private int lastCurrentCount = -1; private int lastKilledCount = -1;
    private ImageList listviewImageList = new ImageList();
    /// <summary>
    /// Next sequence number for a discovered process. It only increases, so numbers are unique for
    /// the life of the form, and listviewOut uses them as the key for restoring selection and
    /// checks.
    /// </summary>
    private int explorerItemNumber; private string pidText = "PID";
    /// <summary>
    /// pidIndex, pathIndex and numberIndex are column positions found by header text in
    /// generalInit.
    /// </summary>
    private int pidIndex; private string pathText = "Path";
    private int pathIndex; private string numberText = "#";
    /// <summary>
    /// Set while a tick does its work, so a tick that re-enters returns early; btnSave_Click also
    /// reads it before changing the interval.
    /// </summary>
    private int numberIndex; private bool inProgress;
    /// <summary>
    /// Ticks since the last once-a-second pass, counted even for ticks that return early.
    /// </summary>
    private int timerCounter;
    /// <summary>
    /// autoKillCounter counts the Fake kills made since auto kill was last started.
    /// </summary>
    private bool autoKillEnabled; private int autoKillCounter;
    private string autoStopTimeText = "";
    /// <summary>
    /// Shared settings instance; changes are persisted with Save and read directly by the display
    /// code on each pass.
    /// </summary>
    private static Properties.Settings savedSettings = Properties.Settings.Default;
    private const string autoStopText = "Stop"; private const string autoStartText = "Start";
    private const string autoKillText = "Kill"; private const string autoCountText = "Count: ";
    private const string adminReqText = "Admin rights required";
    private const string adminModeText = "Admin mode!!!";
    /// <summary>
    /// Holds the red arrow at index 0, which is shown on the Advanced tab while auto kill runs.
    /// </summary>
    private ImageList imageTabList = new ImageList();
    /// <summary>
    /// settingsEventReady is false while the settings pages are being filled from savedSettings, so
    /// Settings_CheckedChanged does not enable the Save buttons. SW_SHOW and SEE_MASK_INVOKEIDLIST
    /// are the ShellExecuteEx arguments used by ShowFileProperties.
    /// </summary>
    private bool settingsEventReady = false; private const int SW_SHOW = 5; private const uint SEE_MASK_INVOKEIDLIST = 12;
    private string confirmationDisableText = Environment.NewLine + "Disable confirmation: Advanced tab";
    /// <summary>
    /// Checkbox state as read from the registry when the Advanced tab was entered;
    /// btnSaveAdvanced_Click writes the registry only if the box now differs from it.
    /// </summary>
    private bool cbDisableAutorestartFlag = false;

    /// <summary>
    /// Exits if another process with this executable's name is running and no command-line argument
    /// was given. GetCommandLineArgs puts the program path first, so a count of 1 means no
    /// arguments. restart passes an argument, which lets the new copy start while the old one is
    /// still closing.
    /// </summary>
    public Form1() {
      string procName = Process.GetCurrentProcess().ProcessName;
      string[] cmdArgs = Environment.GetCommandLineArgs();
      if (Process.GetProcessesByName(procName).Length > 1 && cmdArgs.Count() == 1) {
        MessageBox.Show(Application.ProductName + " already running", Application.ProductName + " - Close");
        Environment.Exit(0);
        return;
      }
      InitializeComponent();
    }

    /// <summary>
    /// The form stays transparent until Form1_Shown decides whether it is visible.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e) {
      Text = Application.ProductName; Icon = Properties.Resources.iconmulti;
      Opacity = 0; originalSize = Size;
      // A 32-bit process on a 64-bit system closes the form here.
      if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess) {
        MessageBox.Show("Please use 64-bit version", Application.ProductName + " - Close");
        Close();
      }
      // generalInit sets up fonts, the graph, the list views and the explorer paths. settingsInit
      // fills the radio button lists that tabSettings_Enter and btnSave_Click index into.
      generalInit(); settingsInit();
    }

    /// <summary>
    /// Applies hideAtStart, undoes the zero opacity set in Form1_Load, and only then starts
    /// polling, so the first tick runs after the form exists.
    /// </summary>
    private void Form1_Shown(object sender, EventArgs e) { Visible = !savedSettings.hideAtStart; Opacity = 1; timer1.Start(); stopwatch.Start(); }

    /// <summary>
    /// The list order must match timerIntervalValues and ActiveIconEnum, because saved indexes are
    /// used against both. Every settings control reports its changes to Settings_CheckedChanged.
    /// </summary>
    private void settingsInit() {
      rbIntervalList.Add(rb5ms); rbIntervalList.Add(rb8ms); rbIntervalList.Add(rb10ms);
      rbIntervalList.Add(rb20ms); rbIntervalList.Add(rb50ms); rbIntervalList.Add(rb100ms);
      rbActiveIconList.Add(rbNone); rbActiveIconList.Add(rbProcessCount); rbActiveIconList.Add(rbCpuUsage);
      rbActiveIconList.Add(rbBoth);
      foreach (RadioButton rb in rbIntervalList) { rb.CheckedChanged += new System.EventHandler(this.Settings_CheckedChanged); }
      foreach (RadioButton rb in rbActiveIconList) { rb.CheckedChanged += new System.EventHandler(this.Settings_CheckedChanged); }
      cbAutostart.CheckedChanged += new System.EventHandler(this.Settings_CheckedChanged);
      cbHideAtStart.CheckedChanged += new System.EventHandler(this.Settings_CheckedChanged);
      cbSoundAlert.CheckedChanged += new System.EventHandler(this.Settings_CheckedChanged);
      cbShortTime.CheckedChanged += new System.EventHandler(this.Settings_CheckedChanged);
      cbActiveTooltip.CheckedChanged += new EventHandler(this.Settings_CheckedChanged);
      cbLowercase.CheckedChanged += new EventHandler(this.Settings_CheckedChanged);
      nudMaxChar.ValueChanged += new EventHandler(this.Settings_CheckedChanged);
      cbDisableConfirmation.CheckedChanged += new EventHandler(this.Settings_CheckedChanged);
      cbDisableAutorestart.CheckedChanged += new EventHandler(this.Settings_CheckedChanged);
    }

    /// <summary>
    /// Enables both Save buttons on any edit, except while a tab is filling its controls.
    /// </summary>
    private void Settings_CheckedChanged(object sender, EventArgs e) { if (!settingsEventReady) { return; } btnSave.Enabled = true; btnSaveAdvanced.Enabled = true; }

    private void tabSettings_Enter(object sender, EventArgs e) {
      // Mono raises Enter again on each focus change inside the page, with the new control already
      // active. Loading then would undo the changes and disable Save before its click.
      if (tabSettings.Contains(ActiveControl)) { return; }
      // Change events raised by the assignments below are ignored until settingsEventReady is set
      // again at the end.
      settingsEventReady = false; btnSave.Enabled = false;
      rbIntervalList[savedSettings.rbIntervalIndex].Checked = true;
      rbActiveIconList[savedSettings.rbActiveIconIndex].Checked = true;
      // The autostart state comes from ClassAutostart; on failure the box keeps its current state.
      try { cbAutostart.Checked = ClassAutostart.getAutostartInit(); } catch { }
      cbHideAtStart.Checked = savedSettings.hideAtStart; cbSoundAlert.Checked = savedSettings.soundAlert;
      cbShortTime.Checked = savedSettings.shortTime; cbActiveTooltip.Checked = savedSettings.activeTooltip;
      nudMaxChar.Value = savedSettings.menuMaxChar; cbLowercase.Checked = savedSettings.lowerCase;
      settingsEventReady = true;
    }

    private void btnSave_Click(object sender, EventArgs e) {
      // Index 3, which is 20 ms, is the fallback when no interval button is checked.
      btnSave.Enabled = false; int rbIntervalIndex = 3;
      for (int i = 0; i < rbIntervalList.Count; i++) { if (rbIntervalList[i].Checked) { rbIntervalIndex = i; break; } }
      savedSettings.rbIntervalIndex = rbIntervalIndex;
      int rbActiveIconIndex = 0;
      for (int i = 0; i < rbActiveIconList.Count; i++) { if (rbActiveIconList[i].Checked) { rbActiveIconIndex = i; break; } }
      savedSettings.rbActiveIconIndex = rbActiveIconIndex;
      // Icon and tooltip go back to their defaults here; activeIcon and addTooltip set them again
      // on the next once-a-second pass if they are still enabled.
      notifyIcon1.Icon = Properties.Resources.iconmulti;
      savedSettings.hideAtStart = cbHideAtStart.Checked; savedSettings.soundAlert = cbSoundAlert.Checked;
      savedSettings.shortTime = cbShortTime.Checked; savedSettings.activeTooltip = cbActiveTooltip.Checked;
      notifyIcon1.Text = Application.ProductName; savedSettings.menuMaxChar = (int)nudMaxChar.Value;
      savedSettings.lowerCase = cbLowercase.Checked; savedSettings.Save();
      while (true) { if (!inProgress) { break; } } timer1.Stop();
      // The new interval takes effect by stopping and restarting the timer, indexed from the value
      // just saved.
      timer1.Interval = timerIntervalValues[savedSettings.rbIntervalIndex];
      timer1.Start();
      // Registry errors from the autostart update are ignored; all other settings are already
      // saved by this point.
      try { ClassAutostart.setAutostartRegistry(cbAutostart.Checked); } catch { }
    }

    /// <summary>
    /// Only the page's direct children get the hover handler. An exception empties groupboxList,
    /// which turns the highlight off in Item_MouseEnter.
    /// </summary>
    private void groupboxInit(TabPage tab) {
      try {
        foreach (Control item in tab.Controls) {
          item.MouseEnter += new EventHandler(this.Item_MouseEnter);
          if (item is GroupBox) { groupboxList.Add((GroupBox)item); }
        }
      } catch { groupboxList.Clear(); }
    }

    /// <summary>
    /// Entering any direct child of the two settings pages resets every group box to the Settings
    /// page color, then tints the entered control if it is a group box.
    /// </summary>
    private void Item_MouseEnter(object sender, EventArgs e) {
      if (!groupboxList.Any()) { return; }
      foreach (GroupBox gb in groupboxList) { gb.BackColor = tabSettings.BackColor; }
      if (sender is GroupBox) {
        ((GroupBox)sender).BackColor = Color.FromArgb(246, 246, 246);
      }
    }

    private void generalInit() {
      // In admin mode the Restart group is disabled, and the Start buttons later read
      // gbRestart.Enabled as the admin-mode flag.
      if (IsAdministrator()) { Text = adminModeText + " - " + Text; gbRestart.Enabled = false; }
      tabControl1.Font = getFont(tabControl1); ctxNotifyIcon.Font = getFont(ctxNotifyIcon);
      ctxMenuStripCpu.Font = getFont(ctxMenuStripCpu); ctxMenuStripListview.Font = getFont(ctxMenuStripListview);
      // setFontSize changes only the direct children of each container, so nested panels and group
      // boxes are listed one by one.
      setFontSize(tabStart); setFontSize(tabSettings); setFontSize(tableLayoutPanel1);
      setFontSize(tabAdvanced); setFontSize(gbAutoFake); setFontSize(gbRestart);
      notifyIcon1.Icon = Properties.Resources.iconmulti;
      notifyIcon1.Text = Application.ProductName;
      nameCtxMenu.Text = Application.ProductName; versionCtxMenu.Text = "Version: " + Application.ProductVersion; homeCtxMenu.Text = Application.CompanyName;
      timer1.Interval = timerIntervalValues[savedSettings.rbIntervalIndex];
      // initGraph creates the named series and clearGraphElement fills the 61-slot queue;
      // refreshGraph and cpuPercentOut depend on both.
      initGraph(); clearGraphElement();
      imageTabList.Images.Add(Properties.Resources.redarrow);
      tabControl1.ImageList = imageTabList;
      mainMenu.Text = mainText; otherMenu.Text = otherText; fakeMenu.Text = fakeText;
      allItemsMenu.Text = allText; systemMenu.Text = cpuName;
      // Lower-cased so that checkExpTypeEnum can compare it with lower-cased item paths. In a
      // 64-bit process, explorer32Path points at the copy in the 32-bit system folder; otherwise
      // both fields hold the same path.
      explorerPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe").ToLower();
      explorer32Path = explorerPath;
      if (Environment.Is64BitProcess) { explorer32Path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "explorer.exe").ToLower(); }
      // The alert sound stream is loaded once and replayed by processSoundAlert.
      player.Stream = Properties.Resources.sound87;
      lbCpuMain.Text = "0"; lbCpuOther.Text = "0"; lbCpuFake.Text = "0"; lbCpuAll.Text = "0"; lbCountMain.Text = "0"; lbCountOther.Text = "0";
      lbCountFake.Text = "0"; lbCountAll.Text = "0"; lbCountStop.Text = "0";
      lbMain.Text = mainText; lbOther.Text = otherText; lbFake.Text = fakeText;
      lbAll.Text = allText; lbStop.Text = stopText; autoStopTimeText = stopText + ": ---";
      lbAutoFakeCount.Text = autoCountText + "0"; lbFakeStart.Text = autoStartText + ": ---";
      lbFakeStop.Text = autoStopTimeText; lbNone1.Text = "---"; lbNone2.Text = "---";
      lbNone3.Text = "---"; lbNone4.Text = "---"; lbNone5.Text = "---";
      btnFakeKill.Text = autoKillText; btnAutoStart.Text = autoStartText;
      pbMain.BackgroundImage = Properties.Resources.greenarrow; pbMain.BackgroundImageLayout = ImageLayout.Center;
      pbOther.BackgroundImage = Properties.Resources.bluearrow; pbOther.BackgroundImageLayout = pbMain.BackgroundImageLayout;
      pbFake.BackgroundImage = Properties.Resources.redarrow; pbFake.BackgroundImageLayout = pbMain.BackgroundImageLayout;
      pbAll.BackgroundImage = Properties.Resources.sum; pbAll.BackgroundImageLayout = pbMain.BackgroundImageLayout;
      pbStop.BackgroundImage = Properties.Resources.stop; pbStop.BackgroundImageLayout = pbMain.BackgroundImageLayout;
      btnMainKill.Image = pbMain.BackgroundImage; btnMainKill.ImageAlign = ContentAlignment.MiddleLeft;
      btnMainStart.Image = btnMainKill.Image; btnMainStart.ImageAlign = btnMainKill.ImageAlign;
      btnOtherKill.Image = pbOther.BackgroundImage; btnOtherKill.ImageAlign = btnMainKill.ImageAlign;
      btnOtherStart.Image = btnOtherKill.Image; btnOtherStart.ImageAlign = btnMainKill.ImageAlign;
      btnFakeKill.Image = pbFake.BackgroundImage; btnFakeKill.ImageAlign = btnMainKill.ImageAlign;
      btnAllKill.Image = pbAll.BackgroundImage; btnAllKill.ImageAlign = btnMainKill.ImageAlign;
      try {
        // DoubleBuffered is protected, so it is set through reflection on controls that repaint
        // every second; a failure leaves default buffering.
        PropertyInfo pi = typeof(System.Windows.Forms.Control).GetProperty(
              "DoubleBuffered",
              BindingFlags.NonPublic | BindingFlags.Instance);
        pi.SetValue(listViewCurrent, true, null);
        pi.SetValue(listViewStopped, true, null);
        pi.SetValue(tableLayoutPanel1, true, null);
      } catch { }
      // Only the running list has checkboxes. Its Stop column is hidden with width 0 because
      // running items have no stop time.
      listviewInit(listViewCurrent); listviewInit(listViewStopped); listViewCurrent.CheckBoxes = true;
      listViewCurrent.Columns[(int)SortEnum.Stop].Width = 0;
      listviewImageList.Images.Add(mainKey, Properties.Resources.greenarrow);
      listviewImageList.Images.Add(redKey, Properties.Resources.redarrow);
      listviewImageList.Images.Add(grayKey, Properties.Resources.grayarrow);
      // Column positions are found by header text. This must happen before ListView_ColumnClick
      // appends a sort marker to any header.
      for (int i = 0; i < listViewCurrent.Columns.Count; i++) { if (listViewCurrent.Columns[i].Text == pidText) { pidIndex = i; break; } }
      for (int i = 0; i < listViewCurrent.Columns.Count; i++) { if (listViewCurrent.Columns[i].Text == pathText) { pathIndex = i; break; } }
      for (int i = 0; i < listViewCurrent.Columns.Count; i++) { if (listViewCurrent.Columns[i].Text == numberText) { numberIndex = i; break; } }
      // The order green, blue, red is the CPU level order that activeIcon relies on.
      allIcons.Add(greenIcons); allIcons.Add(blueIcons); allIcons.Add(redIcons);
      groupboxInit(tabSettings); groupboxInit(tabAdvanced);
    }

    /// <summary>
    /// Columns are added in SortEnum order, so a clicked column index casts directly to the sort
    /// key. Both list views share one image list and one click handler.
    /// </summary>
    private void listviewInit(ListView listView) {
      listView.View = View.Details; listView.FullRowSelect = true;
      listView.MultiSelect = false; listView.GridLines = true;
      listView.SmallImageList = listviewImageList;
      listView.Columns.Add(numberText, 80); listView.Columns.Add(pidText, 80);
      listView.Columns.Add(autoStartText, 120); listView.Columns.Add(stopText, 120);
      listView.Columns.Add(pathText, 200); listView.Columns.Add("Command line", 200);
      listView.ColumnClick += new ColumnClickEventHandler(this.ListView_ColumnClick);
    }

    /// <summary>
    /// Clicking the column that is already sorted turns sorting off; clicking any other column
    /// makes it the sort key. Example: with Pid sorted, clicking Pid gives None, and clicking Path
    /// gives Path.
    /// </summary>
    private void ListView_ColumnClick(object sender, ColumnClickEventArgs e) {
      CurrentTabEnum currTabEnum = getCurrentTabEnum();
      ListView listView = listViewCurrent;
      if (currTabEnum == CurrentTabEnum.StoppedItems) { listView = listViewStopped; }
      SortEnum sortTypeEnum = sortTypeCurrent;
      if (currTabEnum == CurrentTabEnum.StoppedItems) { sortTypeEnum = sortTypeStopped; }
      if (sortTypeEnum == (SortEnum)e.Column) { sortTypeEnum = SortEnum.None; } else { sortTypeEnum = (SortEnum)e.Column; }
      // Only the Current tab writes sortTypeCurrent; every other tab writes sortTypeStopped.
      if (currTabEnum == CurrentTabEnum.CurrentItems) { sortTypeCurrent = sortTypeEnum; } else { sortTypeStopped = sortTypeEnum; }
      // Markers are stripped from every header before the new one is added, so at most one column
      // shows it.
      foreach (ColumnHeader item in listView.Columns) { item.Text = item.Text.Replace(downText, ""); }
      if (sortTypeEnum != SortEnum.None) { listView.Columns[(int)sortTypeEnum].Text += downText; }
      // The list is re-sorted on the next once-a-second pass, not here.
      tabChange = true;
    }

    /// <summary>
    /// Resets the history to 61 samples of -1.1, one per second of the chart's span. That value
    /// lies below the Y axis minimum of 0 set in initGraph.
    /// </summary>
    private void clearGraphElement() {
      graphQueue.Clear();
      GraphStruct gStruct;
      double value = -1.1;
      gStruct.main = value; gStruct.other = value; gStruct.fake = value; gStruct.all = value; gStruct.cpu = value;
      for (var i = 0; i < 61; i++) { graphQueue.Enqueue(gStruct); } // 61 item -> 61sec
    }

    private void initGraph() {
      int graphWidth = 4;
      chart1.ChartAreas[0].AxisY.Minimum = 0; chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
      chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
      chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
      chart1.ChartAreas[0].AxisX.LineColor = Color.Gray; chart1.ChartAreas[0].AxisY.LineColor = Color.Gray;
      // These are not .NET format strings but markers that chart1_FormatNumber recognizes and
      // replaces with its own labels.
      chart1.ChartAreas[0].AxisX.LabelStyle.Format = "MyAxisX"; chart1.ChartAreas[0].AxisY.LabelStyle.Format = "MyAxisY";
      chart1.ChartAreas[0].Position = new ElementPosition(0, 0, 98, 100);
      chart1.Legends[0].BorderColor = Color.LightGray; chart1.Legends[0].BorderWidth = 5;
      chart1.Legends[0].Docking = Docking.Left;
      chart1.ChartAreas[0].AxisX.LabelStyle.Font = btnMainKill.Font;
      chart1.ChartAreas[0].AxisY.LabelStyle.Font = btnMainKill.Font;
      chart1.Legends[0].Font = btnMainKill.Font;
      // Removes the placeholder series before the five named series are created.
      chart1.Series.Clear();
      Series cpuSeries = new Series(); cpuSeries.Name = cpuName; cpuSeries.BorderWidth = graphWidth;
      cpuSeries.Color = Color.FromArgb(200, 200, 200); chart1.Series.Add(cpuSeries);
      Series sumSeries = new Series(); sumSeries.Name = allName; sumSeries.BorderWidth = graphWidth;
      sumSeries.Color = Color.SaddleBrown; chart1.Series.Add(sumSeries);
      Series fakeSeries = new Series(); fakeSeries.Name = fakeName; fakeSeries.BorderWidth = graphWidth;
      fakeSeries.Color = Color.Red; chart1.Series.Add(fakeSeries);
      Series otherSeries = new Series(); otherSeries.Name = otherName; otherSeries.BorderWidth = graphWidth;
      otherSeries.Color = Color.Blue; chart1.Series.Add(otherSeries);
      Series mainSeries = new Series(); mainSeries.Name = mainName; mainSeries.BorderWidth = graphWidth;
      mainSeries.Color = Color.Green; chart1.Series.Add(mainSeries);
      for (int i = 0; i < chart1.Series.Count; i++) {
        chart1.Series[i].ChartType = SeriesChartType.Spline;
        // A low tension keeps the spline close to the sample points.
        chart1.Series[i].SetCustomProperty("LineTension", "0.1");
      }
      // Applies the saved autoscale, legend and series visibility to the new series.
      setAutoScale(); showLegend(); enableSeries();
    }

    private void showLegend() { foreach (Series s in chart1.Series) { s.IsVisibleInLegend = savedSettings.showLegend; } }

    /// <summary>
    /// NaN lets the chart work out the Y maximum and the grid interval; otherwise the axis is fixed
    /// at 0 to 100 in steps of 20.
    /// </summary>
    private void setAutoScale() {
      if (savedSettings.autoScale) {
        chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
        chart1.ChartAreas[0].AxisY.Interval = double.NaN;
      } else {
        chart1.ChartAreas[0].AxisY.Maximum = 100;
        chart1.ChartAreas[0].AxisY.Interval = 20;
      }
    }

    private void setFontSize(Control control) {
      foreach (Control item in control.Controls) { item.Font = getFont(item); }
    }

    /// <summary>
    /// Builds Segoe UI at the system menu font size clamped to 9–12 points, keeping bold only when
    /// the menu font is exactly bold. Buttons always get 9 points. Example: a 14 pt menu font gives
    /// 12 pt labels and 9 pt buttons. Each call returns a new Font.
    /// </summary>
    private Font getFont(Control control) {
      Font menuFont = null;
      FontStyle fontStyle = SystemFonts.MenuFont.Style;
      if (fontStyle != FontStyle.Bold) { fontStyle = FontStyle.Regular; }
      float fontSizeInPoints = SystemFonts.MenuFont.SizeInPoints;
      if (fontSizeInPoints < 9) { fontSizeInPoints = 9; }
      else if (fontSizeInPoints > 12) {
        fontSizeInPoints = 12;
      }
      if (control is Button) { menuFont = new Font("Segoe UI", 9, fontStyle, GraphicsUnit.Point); }
      else { menuFont = new Font("Segoe UI", fontSizeInPoints, fontStyle, GraphicsUnit.Point); }
      return menuFont;
    }

    /// <summary>
    /// Matches on caption text, so the tab captions must stay distinct.
    /// </summary>
    private CurrentTabEnum getCurrentTabEnum() {
      CurrentTabEnum currentTabEnum = CurrentTabEnum.Undefined;
      string tabPageName = tabControl1.TabPages[tabControl1.SelectedIndex].Text;
      if (tabPageName == tabStart.Text) { currentTabEnum = CurrentTabEnum.StartStop; }
      else if (tabPageName == tabCpuUsage.Text) { currentTabEnum = CurrentTabEnum.CpuUsage; }
      else if (tabPageName == tabCurrent.Text) { currentTabEnum = CurrentTabEnum.CurrentItems; }
      else if (tabPageName == tabStopped.Text) { currentTabEnum = CurrentTabEnum.StoppedItems; }
      else if (tabPageName == tabSettings.Text) { currentTabEnum = CurrentTabEnum.Settings; }
      else if (tabPageName == tabAdvanced.Text) { currentTabEnum = CurrentTabEnum.Advanced; }
      return currentTabEnum;
    }

    /// <summary>
    /// Polls explorer processes on every tick, but does the heavier work only about once a second.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e) {
      timerCounter++;
      // A tick that arrives while another is still working returns at once and does not restart
      // the stopwatch.
      if (inProgress) { return; }
      inProgress = true;
      loadExplorerProcess();
      // Uses the last tick's measured length as the length of every tick. Example: at 16 ms per
      // tick the block runs on the 63rd tick (63 × 16 = 1008). ellapsedTime is 0 until the first
      // tick finishes, so the first tick never enters here.
      if (timerCounter * ellapsedTime >= 1000) { // execute every second
        timerCounter = 0;
        // Order matters. Deferred clears run first. processCounters sets the labels that
        // ctxInfoRefresh and addTooltip copy. cpuPercentActualize computes the per-item values
        // that cpuPercentOut sums. The CPU texts copied into the tray menu and tooltip therefore
        // come from the previous pass.
        deleteData();
        autoKill();
        processCounters();
        ctxInfoRefresh();
        addTooltip();
        processSoundAlert();
        cpuPercentActualize();
        cpuPercentOut();
        // Only the visible tab's view is redrawn.
        CurrentTabEnum currTabEnum = getCurrentTabEnum();
        if (currTabEnum == CurrentTabEnum.CpuUsage) { refreshGraph(); }
        else if (currTabEnum == CurrentTabEnum.CurrentItems) { listviewOut(listViewCurrent, currentExpItemList); }
        else if (currTabEnum == CurrentTabEnum.StoppedItems) { listviewOut(listViewStopped, killedExpItemList); }
      }
      inProgress = false;
      // The next tick's elapsed estimate is the length of this tick.
      ellapsedTime = stopwatch.ElapsedMilliseconds; stopwatch.Restart();
    }

    /// <summary>
    /// While auto kill is on, kills every Fake item once a second. autoKillCounter counts the Kill
    /// calls that did not throw; the items leave the list on a later poll.
    /// </summary>
    private void autoKill() {
      if (!autoKillEnabled) { return; }
      foreach (expItemStruct item in currentExpItemList) {
        try {
          if (checkExpTypeEnum(item) == ExpTypeEnum.Fake) { item.proc.Kill(); autoKillCounter++; }
        } catch { }
        lbAutoFakeCount.Text = autoCountText + autoKillCounter.ToString();
      }
    }

    private void deleteData() {
      // Clear and Delete items are check-on-click entries: a click only sets Checked, and the
      // action runs here on the next once-a-second pass.
      if (clearMenu.Checked) { clearMenu.Checked = false; clearGraphElement(); }
      // prevKilledCount is reset to 0 to match the emptied list, so processSoundAlert does not
      // treat the clear as a change.
      if (deleteItemsCtxMenu.Checked) { deleteItemsCtxMenu.Checked = false; killedExpItemList.Clear(); prevKilledCount = 0; }
    }

    /// <summary>
    /// Copies the Start/Stop labels into the tray's Info submenu, as count / CPU per category.
    /// </summary>
    private void ctxInfoRefresh() {
      if (!ctxNotifyIconOpen) { return; }
      mainCtxMenu.Text = "Main: " + lbCountMain.Text + " / " + lbCpuMain.Text;
      otherCtxMenu.Text = "Other: " + lbCountOther.Text + " / " + lbCpuOther.Text;
      fakeCtxMenu.Text = "Fake: " + lbCountFake.Text + " / " + lbCpuFake.Text;
      allCtxMenu.Text = "All: " + lbCountAll.Text + " / " + lbCpuAll.Text;
      stopCtxMenu.Text = stopText + ": " + lbCountStop.Text;
    }

    /// <summary>
    /// NotifyIcon.Text throws when the text is longer than its limit; the catch then shows the
    /// product name instead.
    /// </summary>
    private void addTooltip() {
      if (!savedSettings.activeTooltip) { return; }
      string separator = " / ";
      try {
        StringBuilder sb = new StringBuilder(100);
        sb.Append("M: "); sb.Append(lbCountMain.Text); sb.Append(separator); sb.Append(lbCpuMain.Text);
        sb.Append(Environment.NewLine);
        sb.Append("O: "); sb.Append(lbCountOther.Text); sb.Append(separator); sb.Append(lbCpuOther.Text);
        sb.Append(Environment.NewLine);
        sb.Append("F: "); sb.Append(lbCountFake.Text); sb.Append(separator); sb.Append(lbCpuFake.Text);
        sb.Append(Environment.NewLine);
        sb.Append("S: "); sb.Append(lbCountStop.Text);
        notifyIcon1.Text = sb.ToString();
      } catch { notifyIcon1.Text = Application.ProductName; }
    }

    private void processSoundAlert() {
      if (!savedSettings.soundAlert) { return; }
      // The previous counts are updated only when a sound plays, so turning the alert on after a
      // change plays once on the next pass.
      if (currentExpItemList.Count != prevCurrentCount || killedExpItemList.Count != prevKilledCount) {
        player.Play(); prevCurrentCount = currentExpItemList.Count; prevKilledCount = killedExpItemList.Count;
      }
    }

    /// <summary>
    /// OrderBy is stable, so items with equal keys keep discovery order. listviewOut calls this
    /// only with a value other than None.
    /// </summary>
    private List<expItemStruct> expItemsSort(List<expItemStruct> expItems, SortEnum sortType) {
      List<expItemStruct> expItemsNew = new List<expItemStruct>();
      switch (sortType) {
        case SortEnum.Number: expItemsNew = expItems.OrderBy(x => x.number).ToList(); break;
        case SortEnum.Pid: expItemsNew = expItems.OrderBy(x => x.pid).ToList(); break;
        case SortEnum.Start: expItemsNew = expItems.OrderBy(x => x.startTime).ToList(); break;
        case SortEnum.Stop: expItemsNew = expItems.OrderBy(x => x.stopTime).ToList(); break;
        case SortEnum.Path: expItemsNew = expItems.OrderBy(x => x.path).ToList(); break;
        case SortEnum.CommandLine: expItemsNew = expItems.OrderBy(x => x.commandLine).ToList(); break;
        case SortEnum.None: break;
      }
      return expItemsNew;
    }

    private void listviewOut(ListView listView, List<expItemStruct> expItems) {
      // Rebuilds only when a list changed size or tabChange is set. Both list views share this
      // size bookkeeping, and tab entry sets tabChange to cover switching between them.
      if (currentExpItemList.Count == lastCurrentCount && killedExpItemList.Count == lastKilledCount && tabChange == false) { return; }
      lastCurrentCount = currentExpItemList.Count; lastKilledCount = killedExpItemList.Count;
      tabChange = false;
      SortEnum sortTypeEnum = sortTypeCurrent;
      if (getCurrentTabEnum() == CurrentTabEnum.StoppedItems) { sortTypeEnum = sortTypeStopped; }
      if (sortTypeEnum != SortEnum.None) { expItems = expItemsSort(expItems, sortTypeEnum); }
      // Scroll position, selection and checked rows are captured so they can be restored after the
      // rows are replaced. Selection and checks are keyed by the shown number, which stays unique
      // because numbers never repeat.
      int topItem = -1;
      try { if (listView.Items.Count > 0) { topItem = listView.TopItem.Index; } } catch { }
      string selectedItem = "";
      if (listView.SelectedItems.Count > 0) { selectedItem = listView.SelectedItems[0].SubItems[numberIndex].Text; }
      List<string> checkedList = new List<string>();
      if (listView.CheckedItems.Count > 0) { foreach (ListViewItem item in listView.CheckedItems) { checkedList.Add(item.SubItems[numberIndex].Text); } }
      List<ListViewItem> listviewItems = new List<ListViewItem>();
      foreach (expItemStruct item in expItems) {
        // number is zero-based, so number 0 shows as "1.".
        ListViewItem lvi = new ListViewItem((item.number + 1).ToString() + ".");
        lvi.SubItems.Add(item.pid.ToString());
        if (savedSettings.shortTime) { lvi.SubItems.Add(item.startTime.ToLongTimeString()); } else { lvi.SubItems.Add(item.startTime.ToString()); }
        // DateTime.MinValue means no stop time and shows as a dash.
        if (item.stopTime == DateTime.MinValue) { lvi.SubItems.Add("-"); } else if (savedSettings.shortTime) { lvi.SubItems.Add(item.stopTime.ToLongTimeString()); } else { lvi.SubItems.Add(item.stopTime.ToString()); }
        if (savedSettings.lowerCase) { lvi.SubItems.Add(item.path.ToLower()); lvi.SubItems.Add(item.commandLine.ToLower()); } else { lvi.SubItems.Add(item.path); lvi.SubItems.Add(item.commandLine); }
        switch (checkExpTypeEnum(item)) {
          case ExpTypeEnum.Main: lvi.ImageKey = mainKey; break;
          // Other rows get the gray arrow only when the path or command line could not be read;
          // otherwise they have no image.
          case ExpTypeEnum.Other: if (item.path == undefinedText || item.commandLine == undefinedText) { lvi.ImageKey = grayKey; } break;
          case ExpTypeEnum.Fake: lvi.ImageKey = redKey; break;
        }
        lvi.Tag = item;
        if (lvi.SubItems[numberIndex].Text == selectedItem) { lvi.Selected = true; }
        if (checkedList.Contains(lvi.SubItems[numberIndex].Text)) { lvi.Checked = true; }
        listviewItems.Add(lvi);
      }
      listView.BeginUpdate();
      // The item count is first matched by adding placeholders or removing trailing rows, then
      // every row is replaced in place rather than clearing and refilling the control.
      if (listView.Items.Count < listviewItems.Count) {
        do { listView.Items.Add(new ListViewItem("1234")); } while (listView.Items.Count != listviewItems.Count);
      } else if (listView.Items.Count > listviewItems.Count) {
        do { listView.Items.RemoveAt(listView.Items.Count - 1); } while (listView.Items.Count != listviewItems.Count);
      }
      for (int i = 0; i < listviewItems.Count; i++) { listView.Items[i] = listviewItems[i]; }
      listView.EndUpdate();
      // Scrolls back to the old top row; an index beyond the new count throws and is ignored.
      try { if (topItem >= 0) { listView.Items[topItem].EnsureVisible(); } } catch { }
    }

    /// <summary>
    /// Redraws all five series from the 61 queued samples. The axes are recalculated after
    /// clearing, so autoscale follows the new data.
    /// </summary>
    private void refreshGraph() {
      chart1.Series[mainName].Points.Clear(); chart1.Series[otherName].Points.Clear();
      chart1.Series[fakeName].Points.Clear(); chart1.Series[allName].Points.Clear();
      chart1.Series[cpuName].Points.Clear(); chart1.ChartAreas[0].RecalculateAxesScale();
      foreach (GraphStruct gs in graphQueue) {
        chart1.Series[mainName].Points.AddY(gs.main); chart1.Series[otherName].Points.AddY(gs.other);
        chart1.Series[fakeName].Points.AddY(gs.fake); chart1.Series[allName].Points.AddY(gs.all);
        chart1.Series[cpuName].Points.AddY(gs.cpu);
      }
    }


    /// <summary>
    /// Sums the per-item CPU percentages by category, skipping items marked killed. Each sum is
    /// clamped with getSafeValue, then one sample is appended to the graph history and the oldest
    /// is dropped, so the queue stays at 61.
    /// </summary>
    private void cpuPercentOut() {
      double cpuMain = 0; double cpuOther = 0; double cpuFake = 0; double cpuAll = 0;
      foreach (expItemStruct item in currentExpItemList) {
        if (!item.killed) {
          cpuAll += item.cpuUsagePercent;
          switch (checkExpTypeEnum(item)) {
            case ExpTypeEnum.Main: cpuMain += item.cpuUsagePercent; break;
            case ExpTypeEnum.Other: cpuOther += item.cpuUsagePercent; break;
            case ExpTypeEnum.Fake: cpuFake += item.cpuUsagePercent; break;
          }
        }
      }
      cpuMain = getSafeValue(cpuMain); cpuOther = getSafeValue(cpuOther); cpuFake = getSafeValue(cpuFake); cpuAll = getSafeValue(cpuAll);
      GraphStruct graphStruct; graphStruct.main = cpuMain; graphStruct.other = cpuOther; graphStruct.fake = cpuFake; graphStruct.all = cpuAll; graphStruct.cpu = getCpuUsage();
      graphQueue.Enqueue(graphStruct); graphQueue.Dequeue(); // handling queue for graphing
      lbCpuMain.Text = doubleToString(cpuMain); lbCpuOther.Text = doubleToString(cpuOther); lbCpuFake.Text = doubleToString(cpuFake); lbCpuAll.Text = doubleToString(cpuAll);
      // The tray icon follows the clamped total, not the system value.
      activeIcon(cpuAll);
    }

    /// <summary>
    /// Clamps to the range 0 to maxGraphValue: 120.5 becomes 99 and -3 becomes 0.
    /// </summary>
    private double getSafeValue(double item) {
      if (item < 0) { item = 0; } else if (item > maxGraphValue) { item = maxGraphValue; }
      return item;
    }

    /// <summary>
    /// The process count is clamped to 10, the Plus icon. CPU is graded into three levels: 0 up to
    /// 10 %, 1 above 10 % and 2 above 30 %. Example: 3 instances at 25 % in Both mode pick
    /// allIcons[1][3], the blue 3. CpuUsage mode shows the level's Space icon, or the normal icon
    /// below 1 %.
    /// </summary>
    private void activeIcon(double allUsage) {
      if (savedSettings.rbActiveIconIndex == (int)ActiveIconEnum.None) { return; }
      ActiveIconEnum activeIconEnum = (ActiveIconEnum)savedSettings.rbActiveIconIndex;
      int allCount = currentExpItemList.Count; if (allCount > 10) { allCount = 10; }
      int cpuIndex = 0; if (allUsage > 10) { cpuIndex = 1; } if (allUsage > 30) { cpuIndex = 2; }
      switch (activeIconEnum) {
        case ActiveIconEnum.ProcessCount: notifyIcon1.Icon = blackIcons[allCount]; break;
        case ActiveIconEnum.CpuUsage: if (allUsage < 1) { notifyIcon1.Icon = Properties.Resources.iconmulti; } else { notifyIcon1.Icon = allIcons[cpuIndex][0]; } break;
        case ActiveIconEnum.Both: notifyIcon1.Icon = allIcons[cpuIndex][allCount]; break;
      }
    }

    /// <summary>
    /// Clamped like the per-item values. A PerformanceCounter returns 0 on its first NextValue
    /// call, and a failure also gives 0.
    /// </summary>
    private double getCpuUsage() { double cpu = 0; try { cpu = getSafeValue(this.cpuCounter.NextValue()); } catch { cpu = 0; } return cpu; }

    /// <summary>
    /// Shows more decimals for small values: 0.456 gives "0.46%", 5.67 gives "5.7%" and 12.3 gives
    /// "12%". The decimal separator follows the current culture.
    /// </summary>
    private string doubleToString(double number) {
      string str = "";
      if (number < 1) { str = number.ToString("F2"); }
      else if (number < 10) { str = number.ToString("F1"); }
      else { str = number.ToString("F0"); }
      return str + "%";
    }

    /// <summary>
    /// The CPU share since the previous sample is processor time used, divided by wall time,
    /// divided by the logical processor count, times 100. Example: 50 ms of CPU over 1000 ms on 4
    /// processors gives 50/1000/4*100 = 1.25 %.
    /// </summary>
    private void cpuPercentActualize() {
      for (int i = 0; i < currentExpItemList.Count; i++) {
        expItemStruct item = currentExpItemList[i];
        if (!item.killed) {
          try {
            TimeSpan totalProcessorTime = item.proc.TotalProcessorTime;
            DateTime now = DateTime.Now;
            item.cpuUsagePercent = (totalProcessorTime.TotalMilliseconds - item.lastTotalProcessorTime.TotalMilliseconds) /
              now.Subtract(item.lastCheckedTime).TotalMilliseconds / Environment.ProcessorCount * 100;
            item.lastCheckedTime = now; item.lastTotalProcessorTime = totalProcessorTime;
            // NaN, as from 0/0 when neither time has moved, becomes 0.
            if (double.IsNaN(item.cpuUsagePercent)) { item.cpuUsagePercent = 0; }
          } catch {
            item.cpuUsagePercent = 0;
            if (item.proc == null) { item.killed = true; }
          }
          // The changed copy is written back, because expItemStruct is a value type.
          currentExpItemList[i] = item;
        }
      }
    }

    /// <summary>
    /// The tests run in a fixed order and the first match wins. A readable path that is neither
    /// explorer path is Fake. An unreadable path or command line is Other, and so is a command line
    /// containing commandLineText. Several command-line forms then count as Main, and anything else
    /// is Other. Example: "C:\Windows\explorer.exe" is lower-cased and loses its quotes,
    /// GetFileName gives explorer.exe, and the item is Main.
    /// </summary>
    private ExpTypeEnum checkExpTypeEnum(expItemStruct item) {
      string commandLine = item.commandLine.ToLower();
      string path = item.path.ToLower();
      if (path != explorerPath && path != explorer32Path && path != undefinedText) { return ExpTypeEnum.Fake; }
      if (path == undefinedText || commandLine == undefinedText) { return ExpTypeEnum.Other; }
      if (commandLine.Contains(commandLineText)) { return ExpTypeEnum.Other; }
      if (commandLine == explorerPath) { return ExpTypeEnum.Main; }
      string defaultName = explorerProcName + ".exe";
      if (commandLine == defaultName) { return ExpTypeEnum.Main; }
      // GetFileName can throw on characters that are invalid in paths; such a command line falls
      // through to the remaining checks.
      try { if (Path.GetFileName(commandLine.Replace(@"""", "").Trim()) == defaultName) { return ExpTypeEnum.Main; } } catch { }
      if (commandLine.Contains("/nouaccheck")) { return ExpTypeEnum.Main; }
      return ExpTypeEnum.Other;
    }

    /// <summary>
    /// Writes per-category counts to the labels, and enables each kill button and its labels only
    /// when that category has items.
    /// </summary>
    private void processCounters() {
      int mainCount = 0; int otherCount = 0; int fakeCount = 0;
      foreach (expItemStruct item in currentExpItemList) {
        try {
          ExpTypeEnum expTypeEnum = checkExpTypeEnum(item);
          if (expTypeEnum == ExpTypeEnum.Main) { mainCount++; }
          else if (expTypeEnum == ExpTypeEnum.Fake) { fakeCount++; }
          else { otherCount++; }
        } catch { }
      }
      lbCountMain.Text = mainCount.ToString(); lbCountOther.Text = otherCount.ToString(); lbCountFake.Text = fakeCount.ToString();
      lbCountAll.Text = (mainCount + otherCount + fakeCount).ToString(); lbCountStop.Text = killedExpItemList.Count.ToString();
      // During auto kill the Fake button stays enabled, because it then acts as the control that
      // stops auto kill.
      if (autoKillEnabled) { btnFakeKill.Enabled = true; } else { btnFakeKill.Enabled = fakeCount > 0; }
      lbCountFake.Enabled = fakeCount > 0; lbCpuFake.Enabled = lbCountFake.Enabled;
      btnOtherKill.Enabled = otherCount > 0; lbCountOther.Enabled = btnOtherKill.Enabled; lbCpuOther.Enabled = btnOtherKill.Enabled;
      btnMainKill.Enabled = mainCount > 0; lbCountMain.Enabled = btnMainKill.Enabled; lbCpuMain.Enabled = btnMainKill.Enabled;
      // Kill all is enabled only when at least two categories can be killed. The Fake button is
      // not counted while it serves as the auto-kill stop.
      int enabledKillButtons = 0; if (btnMainKill.Enabled) { enabledKillButtons++; } if (btnOtherKill.Enabled) { enabledKillButtons++; } if (!autoKillEnabled && btnFakeKill.Enabled) { enabledKillButtons++; }
      btnAllKill.Enabled = enabledKillButtons > 1; lbCountAll.Enabled = btnAllKill.Enabled; lbCpuAll.Enabled = btnAllKill.Enabled;
      lbCountStop.Enabled = killedExpItemList.Count > 0;
    }

    /// <summary>
    /// Adds processes with PIDs not seen before, and moves items whose PID has disappeared into
    /// killedExpItemList, stamped with the current time. A process whose details throw in
    /// addNewItem is skipped and tried again on the next tick.
    /// </summary>
    private void loadExplorerProcess() {
      Process[] newProcs = Process.GetProcessesByName(explorerProcName);
      foreach (Process newProc in newProcs) { try { if (currentExpItemList.FindIndex(x => x.pid == newProc.Id) < 0) { addNewItem(newProc); } } catch { } }
      List<int> newProcIdList = new List<int>();
      foreach (Process newProc in newProcs) { try { newProcIdList.Add(newProc.Id); } catch { } }
      List<expItemStruct> killedItemList = new List<expItemStruct>();
      foreach (expItemStruct item in currentExpItemList) {
        if (!newProcIdList.Contains(item.pid)) { killedItemList.Add(item); expItemStruct stoppedItem = item; stoppedItem.stopTime = DateTime.Now; killedExpItemList.Add(stoppedItem); }
      }
      // Removal waits until after the loop because the list cannot change while it is being
      // enumerated; Remove matches by struct value equality.
      foreach (expItemStruct item in killedItemList) { currentExpItemList.Remove(item); }
    }

    /// <summary>
    /// Reading StartTime, TotalProcessorTime or the WMI command line can throw. The exception
    /// reaches loadExplorerProcess before the item is added or a number is used.
    /// </summary>
    private void addNewItem(Process proc) {
      expItemStruct expItem;
      expItem.commandLine = getCommandLine(proc.Id);
      expItem.proc = proc;
      expItem.pid = proc.Id; expItem.processName = proc.ProcessName;
      expItem.lastTotalProcessorTime = proc.TotalProcessorTime;
      expItem.lastCheckedTime = DateTime.Now;
      expItem.startTime = proc.StartTime;
      expItem.stopTime = DateTime.MinValue;
      expItem.cpuUsagePercent = 0;
      expItem.killed = false;
      // An unreadable main module path becomes undefinedText, which checkExpTypeEnum classifies as
      // Other.
      try { expItem.path = proc.MainModule.FileName; } catch { expItem.path = undefinedText; }
      expItem.number = explorerItemNumber; explorerItemNumber++;
      currentExpItemList.Add(expItem);
    }

    /// <summary>
    /// Queries WMI Win32_Process for the one process with this PID. No row, a null value or blank
    /// text all become undefinedText.
    /// </summary>
    private string getCommandLine(int pid) {
      string commandLine = "";
      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + pid)) {
        using (ManagementObjectCollection objects = searcher.Get()) { commandLine = objects.Cast<ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString(); }
      }
      if (string.IsNullOrWhiteSpace(commandLine)) { commandLine = undefinedText; }
      return commandLine;
    }

    /// <summary>
    /// X labels count back from the newest sample: value 61 shows "Now" and 31 shows "-30s". Y
    /// labels get a percent sign.
    /// </summary>
    private void chart1_FormatNumber(object sender, FormatNumberEventArgs e) {
      if (e.Format == "MyAxisX" && e.ElementType == ChartElementType.AxisLabels) { // 61 item -> 61sec
        if (e.Value == 61) { e.LocalizedValue = "Now"; } else { e.LocalizedValue = "-" + (61 - e.Value) + "s"; }
      }
      if (e.Format == "MyAxisY" && e.ElementType == ChartElementType.AxisLabels) { e.LocalizedValue = e.Value.ToString() + "%"; }
    }

    private void chart1_CustomizeLegend(object sender, CustomizeLegendEventArgs e) {
      foreach (LegendItem item in e.LegendItems) {
        // Draws each legend marker as a filled rectangle rather than a line sample.
        item.Cells[0].LegendItem.ImageStyle = LegendImageStyle.Rectangle;
      }
    }

    /// <summary>
    /// Syncs the check marks with the saved values each time the chart menu opens.
    /// </summary>
    private void ctxMenuStripCpu_Opening(object sender, CancelEventArgs e) { autoScaleMenu.Checked = savedSettings.autoScale; legendMenu.Checked = savedSettings.showLegend; }

    /// <summary>
    /// Each toggle is saved immediately and applied to the chart at once.
    /// </summary>
    private void autoScaleMenu_Click(object sender, EventArgs e) { savedSettings.autoScale = !savedSettings.autoScale; savedSettings.Save(); setAutoScale(); }

    private void legendMenu_Click(object sender, EventArgs e) { savedSettings.showLegend = !savedSettings.showLegend; savedSettings.Save(); showLegend(); }

    /// <summary>
    /// A click anywhere on the chart toggles the legend through the menu handler.
    /// </summary>
    private void chart1_Click(object sender, EventArgs e) { legendMenu.PerformClick(); }

    /// <summary>
    /// Shows or hides each series by its saved flag; hidden series keep their data.
    /// </summary>
    private void enableSeries() {
      chart1.Series[mainName].Enabled = savedSettings.graphMain;
      chart1.Series[otherName].Enabled = savedSettings.graphOther;
      chart1.Series[fakeName].Enabled = savedSettings.graphFake;
      chart1.Series[allName].Enabled = savedSettings.graphAll;
      chart1.Series[cpuName].Enabled = savedSettings.graphSystem;
    }

    private void showMenu_DropDownOpening(object sender, EventArgs e) {
      mainMenu.Checked = savedSettings.graphMain;
      otherMenu.Checked = savedSettings.graphOther;
      fakeMenu.Checked = savedSettings.graphFake;
      allItemsMenu.Checked = savedSettings.graphAll;
      systemMenu.Checked = savedSettings.graphSystem;
    }

    /// <summary>
    /// Matches the clicked item by its text. Any other item, such as Select All, turns every series
    /// on.
    /// </summary>
    private void showMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      if (e.ClickedItem.Text == mainMenu.Text) { savedSettings.graphMain = !savedSettings.graphMain; }
      else if (e.ClickedItem.Text == otherMenu.Text) { savedSettings.graphOther = !savedSettings.graphOther; }
      else if (e.ClickedItem.Text == fakeMenu.Text) { savedSettings.graphFake = !savedSettings.graphFake; }
      else if (e.ClickedItem.Text == allItemsMenu.Text) { savedSettings.graphAll = !savedSettings.graphAll; }
      else if (e.ClickedItem.Text == systemMenu.Text) { savedSettings.graphSystem = !savedSettings.graphSystem; }
      else { savedSettings.graphMain = true; savedSettings.graphOther = true; savedSettings.graphFake = true; savedSettings.graphAll = true; savedSettings.graphSystem = true; }
      savedSettings.Save(); enableSeries();
    }

    /// <summary>
    /// Shared by both list views. It disables every top-level entry, then each set method enables
    /// what fits the current tab and selection. The menu is cancelled if the list is empty or
    /// nothing ended up enabled.
    /// </summary>
    private void ctxMenuStripListview_Opening(object sender, CancelEventArgs e) {
      CurrentTabEnum currTabEnum = getCurrentTabEnum();
      ListView listView = listViewCurrent;
      if (currTabEnum == CurrentTabEnum.StoppedItems) { listView = listViewStopped; }
      if (listView.Items.Count == 0) { e.Cancel = true; return; }
      foreach (var menuItem in ctxMenuStripListview.Items) { if (!(menuItem is ToolStripSeparator)) { ((ToolStripMenuItem)menuItem).Enabled = false; } }
      setInfoMenu(listView);
      setCheckedMenu(listView);
      setKillSelectedMenu();
      setClearSelection(listView);
      setDeleteItems();
      setFileMenus(listView);
      // The End entries follow their Kill counterparts.
      endSelectedMenu.Enabled = killSelectedMenu.Enabled;
      endCheckedMenu.Enabled = killCheckedMenu.Enabled;
      bool closeFlag = true;
      foreach (var menuItem in ctxMenuStripListview.Items) { if (!(menuItem is ToolStripSeparator) && ((ToolStripMenuItem)menuItem).Enabled) { closeFlag = false; break; } }
      if (closeFlag) { e.Cancel = true; }
    }

    /// <summary>
    /// Delete items is offered only on the Stopped tab; the clear itself runs in deleteData.
    /// </summary>
    private void setDeleteItems() {
      if (getCurrentTabEnum() != CurrentTabEnum.StoppedItems) { return; }
      if (listViewStopped.Items.Count > 0) { deleteItemsCtxMenu.Enabled = true; }
    }

    /// <summary>
    /// Clears selection and checks in both list views, whichever tab is shown.
    /// </summary>
    private void clearSelectionMenu_Click(object sender, EventArgs e) {
      try {
        listViewCurrent.SelectedItems.Clear(); listViewStopped.SelectedItems.Clear();
        foreach (ListViewItem item in listViewCurrent.CheckedItems) { item.Checked = false; }
        foreach (ListViewItem item in listViewStopped.CheckedItems) { item.Checked = false; }
      } catch { }
    }

    private void setClearSelection(ListView listView) {
      if (getCurrentTabEnum() != CurrentTabEnum.CurrentItems) { return; }
      if (listView.CheckedItems.Count > 0 || listView.SelectedItems.Count > 0) { clearSelectionMenu.Enabled = true; }
    }

    /// <summary>
    /// The file actions need an existing file at the selected row's path; undefinedText never
    /// passes this test.
    /// </summary>
    private void setFileMenus(ListView listView) {
      if (listView.SelectedItems.Count == 0) { return; }
      if (!File.Exists(listView.SelectedItems[0].SubItems[pathIndex].Text)) { return; }
      virusTotalMenu.Enabled = true; openFolderMenu.Enabled = true; propertiesMenu.Enabled = true;
    }

    private void openFolderMenu_Click(object sender, EventArgs e) {
      try { Process.Start(Path.GetDirectoryName(getListviewItemPath())); } catch { }
    }

    /// <summary>
    /// Opens the shell Properties dialog for the file through the properties verb, which needs
    /// SEE_MASK_INVOKEIDLIST. cbSize must hold the marshaled size of the structure. Returns the
    /// success flag from ShellExecuteEx.
    /// </summary>
    public static bool ShowFileProperties(string Filename) {
      SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
      info.cbSize = Marshal.SizeOf(info);
      info.lpVerb = "properties";
      info.lpFile = Filename;
      info.nShow = SW_SHOW;
      info.fMask = SEE_MASK_INVOKEIDLIST;
      return ShellExecuteEx(ref info);
    }

    private void propertiesMenu_Click(object sender, EventArgs e) {
      try { ShowFileProperties(getListviewItemPath()); } catch { }
    }

    /// <summary>
    /// Hashing runs on a separate thread, so reading a large file does not stall the form.
    /// </summary>
    private void virusTotalMenu_Click(object sender, EventArgs e) { Thread thread = new Thread(goVirusTotal); thread.Start(); }

    /// <summary>
    /// Reads the selected row of the visible list. It throws when nothing is selected, and every
    /// caller catches that.
    /// </summary>
    private string getListviewItemPath() {
      CurrentTabEnum currTabEnum = getCurrentTabEnum();
      ListView listView = listViewCurrent;
      if (currTabEnum == CurrentTabEnum.StoppedItems) { listView = listViewStopped; }
      return listView.SelectedItems[0].SubItems[pathIndex].Text;
    }

    /// <summary>
    /// Computes the file's MD5 as lower-case hex without dashes, then opens the VirusTotal page for
    /// that hash with the default handler.
    /// </summary>
    private void goVirusTotal() {
      try {
        string urlString = "https://www.virustotal.com/gui/file/";
        // The selection is read on the UI thread, which owns the list views.
        string md5, path = (string)Invoke(new Func<string>(getListviewItemPath));
        using (FileStream fileStream = File.OpenRead(path)) using (MD5 hash = MD5.Create()) {
          md5 = BitConverter.ToString(hash.ComputeHash(fileStream)).Replace("-", "").ToLower();
        }
        Process.Start(urlString + md5);
      } catch { }
    }

    private void setKillSelectedMenu() {
      if (getCurrentTabEnum() != CurrentTabEnum.CurrentItems) { return; }
      // Kill Selected applies only to the Current tab and needs a selected row.
      if (listViewCurrent.SelectedItems.Count == 0) { return; }
      killSelectedMenu.Enabled = true;
    }

    private void killSelectedMenu_Click(object sender, EventArgs e) {
      // Finds the process by the PID shown in the row; a process that has already gone throws, and
      // the error is ignored.
      try { Process.GetProcessById(Convert.ToInt32(listViewCurrent.SelectedItems[0].SubItems[pidIndex].Text)).Kill(); } catch { }
    }


    /// <summary>
    /// The Checked submenu is offered only on the Current tab; its Kill entry needs at least one
    /// checked row.
    /// </summary>
    private void setCheckedMenu(ListView listView) {
      if (getCurrentTabEnum() != CurrentTabEnum.CurrentItems) {
        return;
      }
      checkedMenu.Enabled = true;
      if (listView.CheckedItems.Count > 0) { killCheckedMenu.Enabled = true; } else { killCheckedMenu.Enabled = false; }
    }

    /// <summary>
    /// Kill uses Process.Kill and End runs ForceKill. Any other item that is not Inverse sets every
    /// check, except None, which clears them.
    /// </summary>
    private void checkedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      if (e.ClickedItem.Text == killCheckedMenu.Text || e.ClickedItem.Text == endCheckedMenu.Text) {
        try {
          foreach (ListViewItem item in listViewCurrent.CheckedItems) {
            int pid = Convert.ToInt32(item.SubItems[pidIndex].Text);
            if (e.ClickedItem.Text == killCheckedMenu.Text) { Process.GetProcessById(pid).Kill(); }
            else { ForceKill(pid); }
          }
        } catch { }
      } else if (e.ClickedItem.Text == inverseCheckedMenu.Text) {
        foreach (ListViewItem item in listViewCurrent.Items) { item.Checked = !item.Checked; }
      } else {
        bool isChecked = true;
        if (e.ClickedItem.Text == noneCheckedMenu.Text) { isChecked = false; }
        foreach (ListViewItem item in listViewCurrent.Items) { item.Checked = isChecked; }
      }
    }

    /// <summary>
    /// Builds one submenu entry per column for the selected row: Tag keeps the full label and
    /// value, and Text is cut by shortText. Images are added in column order, so image i matches
    /// column i. Copy is appended only when all six entries were built.
    /// </summary>
    private void setInfoMenu(ListView listView) {
      if (listView.SelectedItems.Count == 0) { return; }
      ImageList imageList = new ImageList();
      imageList.Images.Add(Properties.Resources.hash);
      imageList.Images.Add(Properties.Resources.proclist);
      imageList.Images.Add(Properties.Resources.start);
      imageList.Images.Add(Properties.Resources.stop);
      imageList.Images.Add(Properties.Resources.path);
      imageList.Images.Add(Properties.Resources.commandline);
      infoMenu.DropDownItems.Clear();
      for (int i = 0; i < listView.Columns.Count; i++) {
        try {
          ToolStripMenuItem menuItem = new ToolStripMenuItem();
          menuItem.Tag = infoName[i] + listView.SelectedItems[0].SubItems[i].Text;
          menuItem.Text = shortText(infoName[i] + listView.SelectedItems[0].SubItems[i].Text);
          menuItem.Image = imageList.Images[i];
          infoMenu.DropDownItems.Add(menuItem);
        } catch { }
      }
      if (infoMenu.DropDownItems.Count == infoName.Count()) {
        infoMenu.DropDownItems.Add(@"-"); ToolStripMenuItem menuItem = new ToolStripMenuItem(); menuItem.Text = "Copy";
        menuItem.Image = Properties.Resources.copy; menuItem.Click += new EventHandler(copyMenu_Click);
        infoMenu.DropDownItems.Add(menuItem);
        infoMenu.Enabled = true;
      }
    }

    /// <summary>
    /// Cuts the text to menuMaxChar characters. With 20, "Path: c:\windows\explorer.exe" (29
    /// characters) becomes "Path: c:\windows\exp".
    /// </summary>
    private string shortText(string text) { if (text.Length > savedSettings.menuMaxChar) { text = text.Remove(savedSettings.menuMaxChar); } return text; }

    /// <summary>
    /// Copies the full Tag texts of the first six submenu entries, one per line; the catch covers a
    /// submenu built with fewer.
    /// </summary>
    private void copyMenu_Click(object sender, EventArgs e) {
      string text = "";
      try { for (int i = 0; i < infoName.Count(); i++) { text += infoMenu.DropDownItems[i].Tag.ToString() + Environment.NewLine; } Clipboard.SetText(text); } catch { }
    }

    /// <summary>
    /// Labels in column order: six entries, matching the six columns added in listviewInit.
    /// </summary>
    private string[] infoName = new string[] { "Number: ", "PID: ", "Start: ", "Stop: ", "Path: ", "Command line: " };

    /// <summary>
    /// Skips the dialog when confirmation is disabled in the saved settings; otherwise appends a
    /// hint about where to disable it.
    /// </summary>
    private bool areYouSureForKill(string text) {
      bool result = false;
      if (savedSettings.confirmationDisable) { result = true; }
      else if (areYouSure(text + confirmationDisableText)) { result = true; }
      return result;
    }

    private void btnMainKill_Click(object sender, EventArgs e) {
      if (!areYouSureForKill("Kill main explorer.exe")) { return; }
      // Each kill is tried on its own, so one failure does not stop the rest; killed items leave
      // the list on a later poll.
      foreach (expItemStruct item in currentExpItemList) {
        try { if (checkExpTypeEnum(item) == ExpTypeEnum.Main) { item.proc.Kill(); } } catch { }
      }
    }

    private void btnOtherKill_Click(object sender, EventArgs e) {
      if (!areYouSureForKill("Kill other explorer.exe")) { return; }
      foreach (expItemStruct item in currentExpItemList) {
        try { if (checkExpTypeEnum(item) == ExpTypeEnum.Other) { item.proc.Kill(); } } catch { }
      }
    }

    /// <summary>
    /// While auto kill runs, the button, labelled Stop, switches auto kill off instead. Otherwise
    /// it kills the Fake items without asking for confirmation.
    /// </summary>
    private void btnFakeKill_Click(object sender, EventArgs e) {
      if (autoKillEnabled) { btnAutoStart_Click(null, null); return; }
      foreach (expItemStruct item in currentExpItemList) {
        try { if (checkExpTypeEnum(item) == ExpTypeEnum.Fake) { item.proc.Kill(); } } catch { }
      }
    }

    /// <summary>
    /// Takes a fresh process list, so it also kills explorer processes that have not been polled
    /// yet.
    /// </summary>
    private void btnAllKill_Click(object sender, EventArgs e) {
      if (!areYouSureForKill("Kill all explorer.exe")) { return; }
      Process[] allProcs = Process.GetProcessesByName(explorerProcName);
      foreach (Process item in allProcs) {
        try { item.Kill(); } catch { }
      }
    }

    private void btnMainStart_Click(object sender, EventArgs e) {
      // gbRestart is disabled only in admin mode, so starting explorer from an elevated instance
      // asks first.
      if (!gbRestart.Enabled) { if (!areYouSure(adminModeText)) { return; } }
      try { Process.Start(explorerPath); } catch { }
    }

    private void btnOtherStart_Click(object sender, EventArgs e) {
      if (!gbRestart.Enabled) { if (!areYouSure(adminModeText)) { return; } }
      // Starts explorer with thisPcString as its argument.
      try { Process.Start(explorerPath, thisPcString); } catch { }
    }

    private void exitMenu_Click(object sender, EventArgs e) { Close(); }

    /// <summary>
    /// A null event counts as a left click, which hideMenu_Click relies on. A click within two
    /// seconds of the previous counted click minimizes a window that is not minimized; otherwise
    /// the window is restored, shown or activated.
    /// </summary>
    private void notifyIcon1_MouseClick(object sender, MouseEventArgs e) {
      if (e != null && e.Button != MouseButtons.Left) { return; }
      if (DateTime.Now - prevClickTime < minimizeTime && WindowState != FormWindowState.Minimized) { WindowState = FormWindowState.Minimized; return; }
      prevClickTime = DateTime.Now;
      if (WindowState == FormWindowState.Minimized) { ShowWindow(Handle, 9); }
      else if (!Visible) { Show(); Activate(); }
      else { Activate(); }
    }

    /// <summary>
    /// Opens the product page, or the home page when Home was clicked, with the default handler.
    /// </summary>
    private void aboutCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      try {
        string url = "https://www.vendor-site.example/index.php/restart-and-monitor-explorer-exe";
        if (e.ClickedItem.Text == homeCtxMenu.Text) { url = "https://www.vendor-site.example/"; }
        Process.Start(url);
      } catch { }
    }

    /// <summary>
    /// Also marks the menu as open for ctxInfoRefresh. While the Settings tab is shown, the
    /// Settings submenu is disabled so the tray cannot change values the page displays. Menu texts
    /// are copied from the page's controls, and the checked Active icon entry is picked by the
    /// saved index, which relies on the submenu order matching ActiveIconEnum.
    /// </summary>
    private void ctxNotifyIcon_Opening(object sender, CancelEventArgs e) {
      ctxNotifyIconOpen = true;
      if (Visible) { hideMenu.Text = "Hide"; hideMenu.Image = Properties.Resources.hide; }
      else { hideMenu.Text = "Show"; hideMenu.Image = Properties.Resources.show; }
      if (getCurrentTabEnum() == CurrentTabEnum.Settings) { settingsCtxMenu.Enabled = false; return; }
      settingsCtxMenu.Enabled = true;
      activeIconCtxMenu.Text = gbActiveIcon.Text; noneCtxMenu.Text = rbNone.Text; processCountCtxMenu.Text = rbProcessCount.Text;
      cpuUsageCtxMenu.Text = rbCpuUsage.Text; bothCtxMenu.Text = rbBoth.Text; soundAlertCtxMenu.Text = cbSoundAlert.Text; activeTooltipCtxMenu.Text = cbActiveTooltip.Text;
      foreach (ToolStripMenuItem item in activeIconCtxMenu.DropDownItems) { item.Checked = false; }
      ((ToolStripMenuItem)activeIconCtxMenu.DropDownItems[savedSettings.rbActiveIconIndex]).Checked = true;
      soundAlertCtxMenu.Checked = savedSettings.soundAlert; activeTooltipCtxMenu.Checked = savedSettings.activeTooltip;
    }

    private void ctxNotifyIcon_Closed(object sender, ToolStripDropDownClosedEventArgs e) { ctxNotifyIconOpen = false; }

    private void hideMenu_Click(object sender, EventArgs e) {
      // Hides a visible window; otherwise shows it through the tray click logic.
      if (Visible) { Visible = false; return; } notifyIcon1_MouseClick(null, null);
    }

    /// <summary>
    /// Clicks on the Active icon parent fall into the last branch and change nothing; its own
    /// entries are handled by activeIconCtxMenu_DropDownItemClicked. Switching the tooltip resets
    /// the text at once.
    /// </summary>
    private void settingsCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      if (e.ClickedItem.Text == soundAlertCtxMenu.Text) { savedSettings.soundAlert = !savedSettings.soundAlert; }
      else if (e.ClickedItem.Text == activeTooltipCtxMenu.Text) { savedSettings.activeTooltip = !savedSettings.activeTooltip; notifyIcon1.Text = Application.ProductName; }
      else { return; }
      savedSettings.Save();
    }

    /// <summary>
    /// Finds the clicked entry's position by its text and stores it as the ActiveIconEnum index.
    /// The icon is reset, and activeIcon applies the new mode on the next pass.
    /// </summary>
    private void activeIconCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      int activeIconIndex = 0;
      for (int i = 0; i < activeIconCtxMenu.DropDownItems.Count; i++) { if (e.ClickedItem.Text == activeIconCtxMenu.DropDownItems[i].Text) { activeIconIndex = i; break; } }
      savedSettings.rbActiveIconIndex = activeIconIndex;
      savedSettings.Save();
      notifyIcon1.Icon = Properties.Resources.iconmulti;
    }

    private void topCtxMenu_Click(object sender, EventArgs e) { TopMost = topCtxMenu.Checked; }

    private void originalSizeCtxMenu_Click(object sender, EventArgs e) { Size = originalSize; }

    /// <summary>
    /// Entering either list tab forces the next listviewOut call to render that list.
    /// </summary>
    private void tabCurrent_Enter(object sender, EventArgs e) { tabChange = true; }

    private void tabStopped_Enter(object sender, EventArgs e) { tabChange = true; }

    private void btnAdmin_Click(object sender, EventArgs e) { if (areYouSure("Restart as administrator")) { restart(RestartEnum.Admin); } }

    /// <summary>
    /// Reset and Upgrade change the stored settings first, then start a fresh copy so the new
    /// values are read at load.
    /// </summary>
    private void btnResetAll_Click(object sender, EventArgs e) { if (areYouSure("Reset all and restart")) { savedSettings.Reset(); restart(RestartEnum.User); } }

    private void btnUpgrade_Click(object sender, EventArgs e) { if (areYouSure("Upgrade and restart")) { savedSettings.Upgrade(); restart(RestartEnum.User); } }

    /// <summary>
    /// Starts a new copy of the entry assembly, elevated through the runas verb for Admin, then
    /// closes this form. The argument lets the constructor's single-instance check pass while this
    /// copy is still running. If the start fails, for example when elevation is declined, the error
    /// is swallowed and this copy stays open.
    /// </summary>
    private void restart(RestartEnum restartEnum) {
      try {
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = Assembly.GetEntryAssembly().Location;
        if (restartEnum == RestartEnum.Admin) { startInfo.Verb = "runas"; }
        startInfo.Arguments = "Cica"; Process.Start(startInfo); Close();
      } catch { }
    }

    /// <summary>
    /// Offers Yes, No and Cancel with Cancel as the default button; only Yes returns true.
    /// </summary>
    public static bool areYouSure(string question) {
      bool result = false;
      if (MessageBox.Show(question + Environment.NewLine + "Are you sure?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
        MessageBoxDefaultButton.Button3) == DialogResult.Yes) { result = true; }
      return result;
    }

    /// <summary>
    /// Reads AutoRestartShell from the Winlogon key, treating a missing value as 1, which means on.
    /// Opening the key with write access fails without admin rights; the checkbox is then disabled
    /// and labelled, and stays so for the session. A checked box means auto restart is off.
    /// </summary>
    private void tabAdvanced_Enter(object sender, EventArgs e) {
      if (tabAdvanced.Contains(ActiveControl)) { return; } // See tabSettings_Enter.
      settingsEventReady = false; btnSaveAdvanced.Enabled = false;
      cbDisableConfirmation.Checked = savedSettings.confirmationDisable;
      try {
        if (cbDisableAutorestart.Enabled) {
          bool isActive;
          using (RegistryKey winlogon = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon", true)) { isActive = (int)winlogon.GetValue("AutoRestartShell", 1) != 0; }
          cbDisableAutorestart.Checked = !isActive; cbDisableAutorestartFlag = cbDisableAutorestart.Checked;
        }
      } catch { cbDisableAutorestart.Enabled = false; cbDisableAutorestart.Text += Environment.NewLine + adminReqText; }
      settingsEventReady = true;
    }

    /// <summary>
    /// Writes AutoRestartShell only when the box changed since the tab was loaded: checked writes 0
    /// and unchecked writes 1. After a write the user is told to start again and the form closes.
    /// On failure the box is flipped back with change events suppressed, then disabled with the
    /// admin note. confirmationDisable is saved whenever the dialog is confirmed.
    /// </summary>
    private void btnSaveAdvanced_Click(object sender, EventArgs e) {
      if (!areYouSure("Save advanced settings")) { return; }
      btnSaveAdvanced.Enabled = false; savedSettings.confirmationDisable = cbDisableConfirmation.Checked;
      try { // Enable or disable auto restart
        if (cbDisableAutorestart.Enabled && cbDisableAutorestartFlag != cbDisableAutorestart.Checked) {
          int value = 1; if (cbDisableAutorestart.Checked) { value = 0; }
          using (RegistryKey winlogon = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon", true)) { winlogon.SetValue("AutoRestartShell", value); }
          MessageBox.Show("Settings saved" + Environment.NewLine + "Please start again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Question);
          Close();
        }
      } catch {
        cbDisableAutorestart.Enabled = false; settingsEventReady = false; cbDisableAutorestart.Checked = !cbDisableAutorestart.Checked;
        settingsEventReady = true; cbDisableAutorestart.Text += Environment.NewLine + adminReqText;
      }
      savedSettings.Save();
    }

    public static bool IsAdministrator() {
      bool isAdmin = false;
      // Any failure to read the current identity counts as not being an administrator.
      try { isAdmin = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); } catch { isAdmin = false; }
      return isAdmin;
    }

    /// <summary>
    /// Toggles auto kill. Starting resets the counter, stamps the start time, shows the red arrow
    /// on the Advanced tab and relabels the Fake kill button as Stop. Stopping stamps the stop time
    /// and restores the labels.
    /// </summary>
    private void btnAutoStart_Click(object sender, EventArgs e) {
      if (autoKillEnabled) {
        autoKillEnabled = false; tabAdvanced.ImageIndex = -1;
        lbFakeStop.Text = autoStopText + ": " + DateTime.Now.ToLongTimeString(); lbNone1.Text = "---";
        btnAutoStart.Text = autoStartText; btnFakeKill.Text = autoKillText;
        return;
      }
      autoKillEnabled = true; autoKillCounter = 0; tabAdvanced.ImageIndex = 0;
      lbAutoFakeCount.Text = autoCountText + "0"; lbFakeStart.Text = autoStartText + ": " + DateTime.Now.ToLongTimeString();
      lbFakeStop.Text = autoStopTimeText; lbNone1.Text = "Auto kill"; btnAutoStart.Text = stopText; btnFakeKill.Text = stopText;
    }

    private void endSelectedMenu_Click(object sender, EventArgs e) {
      // End Selected forces termination through ForceKill instead of Process.Kill.
      try { int pid = Convert.ToInt32(listViewCurrent.SelectedItems[0].SubItems[pidIndex].Text); ForceKill(pid); } catch { }
    }

    /// <summary>
    /// Runs taskkill with /f for the PID in a hidden window and does not wait for it to finish; the
    /// process leaves the list on a later poll.
    /// </summary>
    public void ForceKill(int pid) {
      using (var process = new Process()) {
        process.StartInfo.FileName = "taskkill"; process.StartInfo.Arguments = string.Format("/f /PID {0}", pid);
        process.StartInfo.CreateNoWindow = true; process.StartInfo.UseShellExecute = false; process.Start();
      }
    }
  }
}
