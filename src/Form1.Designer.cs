using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace restartexplorer {
  partial class Form1 {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) { components.Dispose(); }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      ChartArea chartArea1 = new ChartArea();
      Legend legend1 = new Legend();
      Series series1 = new Series();
      tabControl1 = new TabControl();
      tabStart = new TabPage();
      tableLayoutPanel1 = new TableLayoutPanel();
      lbNone5 = new Label();
      lbNone4 = new Label();
      lbNone3 = new Label();
      lbNone2 = new Label();
      lbStop = new Label();
      btnMainStart = new Button();
      btnOtherStart = new Button();
      btnMainKill = new Button();
      lbCountStop = new Label();
      lbCpuMain = new Label();
      lbAll = new Label();
      lbCountMain = new Label();
      lbCountAll = new Label();
      lbMain = new Label();
      btnOtherKill = new Button();
      lbCpuAll = new Label();
      lbCpuOther = new Label();
      btnAllKill = new Button();
      lbOther = new Label();
      lbCountOther = new Label();
      pbStop = new PictureBox();
      pbAll = new PictureBox();
      pbOther = new PictureBox();
      pbMain = new PictureBox();
      pbFake = new PictureBox();
      lbFake = new Label();
      lbCountFake = new Label();
      lbCpuFake = new Label();
      btnFakeKill = new Button();
      lbNone1 = new Label();
      tabCpuUsage = new TabPage();
      chart1 = new Chart();
      ctxMenuStripCpu = new ContextMenuStrip(components);
      showMenu = new ToolStripMenuItem();
      mainMenu = new ToolStripMenuItem();
      otherMenu = new ToolStripMenuItem();
      fakeMenu = new ToolStripMenuItem();
      allItemsMenu = new ToolStripMenuItem();
      systemMenu = new ToolStripMenuItem();
      toolStripSeparator1 = new ToolStripSeparator();
      selectAllMenu = new ToolStripMenuItem();
      autoScaleMenu = new ToolStripMenuItem();
      legendMenu = new ToolStripMenuItem();
      clearMenu = new ToolStripMenuItem();
      tabCurrent = new TabPage();
      listViewCurrent = new ListView();
      ctxMenuStripListview = new ContextMenuStrip(components);
      checkedMenu = new ToolStripMenuItem();
      inverseCheckedMenu = new ToolStripMenuItem();
      allCheckedMenu = new ToolStripMenuItem();
      noneCheckedMenu = new ToolStripMenuItem();
      toolStripSeparator2 = new ToolStripSeparator();
      killCheckedMenu = new ToolStripMenuItem();
      endCheckedMenu = new ToolStripMenuItem();
      killSelectedMenu = new ToolStripMenuItem();
      endSelectedMenu = new ToolStripMenuItem();
      clearSelectionMenu = new ToolStripMenuItem();
      deleteItemsCtxMenu = new ToolStripMenuItem();
      toolStripSeparator4 = new ToolStripSeparator();
      openFolderMenu = new ToolStripMenuItem();
      virusTotalMenu = new ToolStripMenuItem();
      infoMenu = new ToolStripMenuItem();
      propertiesMenu = new ToolStripMenuItem();
      tabStopped = new TabPage();
      listViewStopped = new ListView();
      tabSettings = new TabPage();
      cbLowercase = new CheckBox();
      lbMaxCharacter = new Label();
      nudMaxChar = new NumericUpDown();
      gbActiveIcon = new GroupBox();
      rbBoth = new RadioButton();
      rbCpuUsage = new RadioButton();
      rbProcessCount = new RadioButton();
      rbNone = new RadioButton();
      cbActiveTooltip = new CheckBox();
      cbShortTime = new CheckBox();
      cbSoundAlert = new CheckBox();
      cbHideAtStart = new CheckBox();
      cbAutostart = new CheckBox();
      btnSave = new Button();
      gbInterval = new GroupBox();
      rb100ms = new RadioButton();
      rb50ms = new RadioButton();
      rb20ms = new RadioButton();
      rb10ms = new RadioButton();
      rb8ms = new RadioButton();
      rb5ms = new RadioButton();
      tabAdvanced = new TabPage();
      gbRestart = new GroupBox();
      btnAdmin = new Button();
      btnResetAll = new Button();
      btnUpgrade = new Button();
      gbAutoFake = new GroupBox();
      btnAutoStart = new Button();
      lbAutoFakeCount = new Label();
      lbFakeStart = new Label();
      lbFakeStop = new Label();
      cbDisableAutorestart = new CheckBox();
      btnSaveAdvanced = new Button();
      cbDisableConfirmation = new CheckBox();
      timer1 = new Timer(components);
      notifyIcon1 = new NotifyIcon(components);
      ctxNotifyIcon = new ContextMenuStrip(components);
      infoCtxMenu = new ToolStripMenuItem();
      mainCtxMenu = new ToolStripMenuItem();
      otherCtxMenu = new ToolStripMenuItem();
      fakeCtxMenu = new ToolStripMenuItem();
      allCtxMenu = new ToolStripMenuItem();
      stopCtxMenu = new ToolStripMenuItem();
      settingsCtxMenu = new ToolStripMenuItem();
      activeIconCtxMenu = new ToolStripMenuItem();
      noneCtxMenu = new ToolStripMenuItem();
      processCountCtxMenu = new ToolStripMenuItem();
      cpuUsageCtxMenu = new ToolStripMenuItem();
      bothCtxMenu = new ToolStripMenuItem();
      soundAlertCtxMenu = new ToolStripMenuItem();
      activeTooltipCtxMenu = new ToolStripMenuItem();
      topCtxMenu = new ToolStripMenuItem();
      originalSizeCtxMenu = new ToolStripMenuItem();
      hideMenu = new ToolStripMenuItem();
      aboutCtxMenu = new ToolStripMenuItem();
      nameCtxMenu = new ToolStripMenuItem();
      versionCtxMenu = new ToolStripMenuItem();
      toolStripSeparator3 = new ToolStripSeparator();
      homeCtxMenu = new ToolStripMenuItem();
      exitMenu = new ToolStripMenuItem();
      tabControl1.SuspendLayout();
      tabStart.SuspendLayout();
      tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(pbStop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pbAll)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pbOther)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pbMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pbFake)).BeginInit();
      tabCpuUsage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
      ctxMenuStripCpu.SuspendLayout();
      tabCurrent.SuspendLayout();
      ctxMenuStripListview.SuspendLayout();
      tabStopped.SuspendLayout();
      tabSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(nudMaxChar)).BeginInit();
      gbActiveIcon.SuspendLayout();
      gbInterval.SuspendLayout();
      tabAdvanced.SuspendLayout();
      gbRestart.SuspendLayout();
      gbAutoFake.SuspendLayout();
      ctxNotifyIcon.SuspendLayout();
      SuspendLayout();
      // tabControl1
      tabControl1.Controls.Add(tabStart);
      tabControl1.Controls.Add(tabCpuUsage);
      tabControl1.Controls.Add(tabCurrent);
      tabControl1.Controls.Add(tabStopped);
      tabControl1.Controls.Add(tabSettings);
      tabControl1.Controls.Add(tabAdvanced);
      tabControl1.Dock = DockStyle.Fill;
      tabControl1.Location = new Point(0, 0);
      tabControl1.Name = "tabControl1";
      tabControl1.SelectedIndex = 0;
      tabControl1.Size = new Size(556, 302);
      tabControl1.TabIndex = 0;
      // tabStart
      tabStart.Controls.Add(tableLayoutPanel1);
      tabStart.Location = new Point(4, 22);
      tabStart.Name = "tabStart";
      tabStart.Padding = new Padding(3);
      tabStart.Size = new Size(548, 276);
      tabStart.TabIndex = 0;
      tabStart.Text = "Start/Stop";
      tabStart.UseVisualStyleBackColor = true;
      // tableLayoutPanel1
      tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
      tableLayoutPanel1.ColumnCount = 6;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      tableLayoutPanel1.Controls.Add(lbNone5, 5, 4);
      tableLayoutPanel1.Controls.Add(lbNone4, 4, 4);
      tableLayoutPanel1.Controls.Add(lbNone3, 3, 4);
      tableLayoutPanel1.Controls.Add(lbNone2, 5, 3);
      tableLayoutPanel1.Controls.Add(lbStop, 1, 4);
      tableLayoutPanel1.Controls.Add(btnMainStart, 5, 0);
      tableLayoutPanel1.Controls.Add(btnOtherStart, 5, 1);
      tableLayoutPanel1.Controls.Add(btnMainKill, 4, 0);
      tableLayoutPanel1.Controls.Add(lbCountStop, 2, 4);
      tableLayoutPanel1.Controls.Add(lbCpuMain, 3, 0);
      tableLayoutPanel1.Controls.Add(lbAll, 1, 3);
      tableLayoutPanel1.Controls.Add(lbCountMain, 2, 0);
      tableLayoutPanel1.Controls.Add(lbCountAll, 2, 3);
      tableLayoutPanel1.Controls.Add(lbMain, 1, 0);
      tableLayoutPanel1.Controls.Add(btnOtherKill, 4, 1);
      tableLayoutPanel1.Controls.Add(lbCpuAll, 3, 3);
      tableLayoutPanel1.Controls.Add(lbCpuOther, 3, 1);
      tableLayoutPanel1.Controls.Add(btnAllKill, 4, 3);
      tableLayoutPanel1.Controls.Add(lbOther, 1, 1);
      tableLayoutPanel1.Controls.Add(lbCountOther, 2, 1);
      tableLayoutPanel1.Controls.Add(pbStop, 0, 4);
      tableLayoutPanel1.Controls.Add(pbAll, 0, 3);
      tableLayoutPanel1.Controls.Add(pbOther, 0, 1);
      tableLayoutPanel1.Controls.Add(pbMain, 0, 0);
      tableLayoutPanel1.Controls.Add(pbFake, 0, 2);
      tableLayoutPanel1.Controls.Add(lbFake, 1, 2);
      tableLayoutPanel1.Controls.Add(lbCountFake, 2, 2);
      tableLayoutPanel1.Controls.Add(lbCpuFake, 3, 2);
      tableLayoutPanel1.Controls.Add(btnFakeKill, 4, 2);
      tableLayoutPanel1.Controls.Add(lbNone1, 5, 2);
      tableLayoutPanel1.Location = new Point(20, 20);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 5;
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
      tableLayoutPanel1.Size = new Size(509, 220);
      tableLayoutPanel1.TabIndex = 16;
      // lbNone5
      lbNone5.Anchor = AnchorStyles.None;
      lbNone5.AutoSize = true;
      lbNone5.Location = new Point(425, 189);
      lbNone5.Name = "lbNone5";
      lbNone5.Size = new Size(39, 13);
      lbNone5.TabIndex = 22;
      lbNone5.Text = "None5";
      // lbNone4
      lbNone4.Anchor = AnchorStyles.None;
      lbNone4.AutoSize = true;
      lbNone4.Location = new Point(298, 189);
      lbNone4.Name = "lbNone4";
      lbNone4.Size = new Size(39, 13);
      lbNone4.TabIndex = 21;
      lbNone4.Text = "None4";
      // lbNone3
      lbNone3.Anchor = AnchorStyles.None;
      lbNone3.AutoSize = true;
      lbNone3.Location = new Point(199, 189);
      lbNone3.Name = "lbNone3";
      lbNone3.Size = new Size(39, 13);
      lbNone3.TabIndex = 20;
      lbNone3.Text = "None3";
      // lbNone2
      lbNone2.Anchor = AnchorStyles.None;
      lbNone2.AutoSize = true;
      lbNone2.Location = new Point(425, 144);
      lbNone2.Name = "lbNone2";
      lbNone2.Size = new Size(39, 13);
      lbNone2.TabIndex = 17;
      lbNone2.Text = "None2";
      // lbStop
      lbStop.Anchor = AnchorStyles.Left;
      lbStop.AutoSize = true;
      lbStop.Location = new Point(50, 189);
      lbStop.Name = "lbStop";
      lbStop.Size = new Size(29, 13);
      lbStop.TabIndex = 13;
      lbStop.Text = "Stop";
      // btnMainStart
      btnMainStart.Anchor = AnchorStyles.None;
      btnMainStart.Location = new Point(407, 10);
      btnMainStart.Name = "btnMainStart";
      btnMainStart.Size = new Size(75, 23);
      btnMainStart.TabIndex = 14;
      btnMainStart.Text = "Start";
      btnMainStart.UseVisualStyleBackColor = true;
      btnMainStart.Click += new System.EventHandler(btnMainStart_Click);
      // btnOtherStart
      btnOtherStart.Anchor = AnchorStyles.None;
      btnOtherStart.Location = new Point(407, 53);
      btnOtherStart.Name = "btnOtherStart";
      btnOtherStart.Size = new Size(75, 23);
      btnOtherStart.TabIndex = 15;
      btnOtherStart.Text = "Start";
      btnOtherStart.UseVisualStyleBackColor = true;
      btnOtherStart.Click += new System.EventHandler(btnOtherStart_Click);
      // btnMainKill
      btnMainKill.Anchor = AnchorStyles.None;
      btnMainKill.Location = new Point(280, 10);
      btnMainKill.Name = "btnMainKill";
      btnMainKill.Size = new Size(75, 23);
      btnMainKill.TabIndex = 11;
      btnMainKill.Text = "Kill";
      btnMainKill.UseVisualStyleBackColor = true;
      btnMainKill.Click += new System.EventHandler(btnMainKill_Click);
      // lbCountStop
      lbCountStop.Anchor = AnchorStyles.Left;
      lbCountStop.AutoSize = true;
      lbCountStop.Location = new Point(116, 189);
      lbCountStop.Name = "lbCountStop";
      lbCountStop.Size = new Size(21, 13);
      lbCountStop.TabIndex = 13;
      lbCountStop.Text = "CS";
      // lbCpuMain
      lbCpuMain.Anchor = AnchorStyles.Left;
      lbCpuMain.AutoSize = true;
      lbCpuMain.Location = new Point(187, 15);
      lbCpuMain.Name = "lbCpuMain";
      lbCpuMain.Size = new Size(35, 13);
      lbCpuMain.TabIndex = 6;
      lbCpuMain.Text = "CpuM";
      // lbAll
      lbAll.Anchor = AnchorStyles.Left;
      lbAll.AutoSize = true;
      lbAll.Location = new Point(50, 144);
      lbAll.Name = "lbAll";
      lbAll.Size = new Size(18, 13);
      lbAll.TabIndex = 2;
      lbAll.Text = "All";
      // lbCountMain
      lbCountMain.Anchor = AnchorStyles.Left;
      lbCountMain.AutoSize = true;
      lbCountMain.Location = new Point(116, 15);
      lbCountMain.Name = "lbCountMain";
      lbCountMain.Size = new Size(23, 13);
      lbCountMain.TabIndex = 3;
      lbCountMain.Text = "CM";
      // lbCountAll
      lbCountAll.Anchor = AnchorStyles.Left;
      lbCountAll.AutoSize = true;
      lbCountAll.Location = new Point(116, 144);
      lbCountAll.Name = "lbCountAll";
      lbCountAll.Size = new Size(21, 13);
      lbCountAll.TabIndex = 5;
      lbCountAll.Text = "CA";
      // lbMain
      lbMain.Anchor = AnchorStyles.Left;
      lbMain.AutoSize = true;
      lbMain.Location = new Point(50, 15);
      lbMain.Name = "lbMain";
      lbMain.Size = new Size(30, 13);
      lbMain.TabIndex = 0;
      lbMain.Text = "Main";
      // btnOtherKill
      btnOtherKill.Anchor = AnchorStyles.None;
      btnOtherKill.Location = new Point(280, 53);
      btnOtherKill.Name = "btnOtherKill";
      btnOtherKill.Size = new Size(75, 23);
      btnOtherKill.TabIndex = 10;
      btnOtherKill.Text = "Kill";
      btnOtherKill.UseVisualStyleBackColor = true;
      btnOtherKill.Click += new System.EventHandler(btnOtherKill_Click);
      // lbCpuAll
      lbCpuAll.Anchor = AnchorStyles.Left;
      lbCpuAll.AutoSize = true;
      lbCpuAll.Location = new Point(187, 144);
      lbCpuAll.Name = "lbCpuAll";
      lbCpuAll.Size = new Size(33, 13);
      lbCpuAll.TabIndex = 8;
      lbCpuAll.Text = "CpuA";
      // lbCpuOther
      lbCpuOther.Anchor = AnchorStyles.Left;
      lbCpuOther.AutoSize = true;
      lbCpuOther.Location = new Point(187, 58);
      lbCpuOther.Name = "lbCpuOther";
      lbCpuOther.Size = new Size(34, 13);
      lbCpuOther.TabIndex = 7;
      lbCpuOther.Text = "CpuO";
      // btnAllKill
      btnAllKill.Anchor = AnchorStyles.None;
      btnAllKill.Location = new Point(280, 139);
      btnAllKill.Name = "btnAllKill";
      btnAllKill.Size = new Size(75, 23);
      btnAllKill.TabIndex = 9;
      btnAllKill.Text = "Kill";
      btnAllKill.UseVisualStyleBackColor = true;
      btnAllKill.Click += new System.EventHandler(btnAllKill_Click);
      // lbOther
      lbOther.Anchor = AnchorStyles.Left;
      lbOther.AutoSize = true;
      lbOther.Location = new Point(50, 58);
      lbOther.Name = "lbOther";
      lbOther.Size = new Size(33, 13);
      lbOther.TabIndex = 1;
      lbOther.Text = "Other";
      // lbCountOther
      lbCountOther.Anchor = AnchorStyles.Left;
      lbCountOther.AutoSize = true;
      lbCountOther.Location = new Point(116, 58);
      lbCountOther.Name = "lbCountOther";
      lbCountOther.Size = new Size(22, 13);
      lbCountOther.TabIndex = 4;
      lbCountOther.Text = "CO";
      // pbStop
      pbStop.Dock = DockStyle.Fill;
      pbStop.Location = new Point(4, 176);
      pbStop.Name = "pbStop";
      pbStop.Size = new Size(39, 40);
      pbStop.TabIndex = 16;
      pbStop.TabStop = false;
      // pbAll
      pbAll.Dock = DockStyle.Fill;
      pbAll.Location = new Point(4, 133);
      pbAll.Name = "pbAll";
      pbAll.Size = new Size(39, 36);
      pbAll.TabIndex = 17;
      pbAll.TabStop = false;
      // pbOther
      pbOther.Dock = DockStyle.Fill;
      pbOther.Location = new Point(4, 47);
      pbOther.Name = "pbOther";
      pbOther.Size = new Size(39, 36);
      pbOther.TabIndex = 18;
      pbOther.TabStop = false;
      // pbMain
      pbMain.Dock = DockStyle.Fill;
      pbMain.Location = new Point(4, 4);
      pbMain.Name = "pbMain";
      pbMain.Size = new Size(39, 36);
      pbMain.TabIndex = 19;
      pbMain.TabStop = false;
      // pbFake
      pbFake.Dock = DockStyle.Fill;
      pbFake.Location = new Point(4, 90);
      pbFake.Name = "pbFake";
      pbFake.Size = new Size(39, 36);
      pbFake.TabIndex = 18;
      pbFake.TabStop = false;
      // lbFake
      lbFake.Anchor = AnchorStyles.Left;
      lbFake.AutoSize = true;
      lbFake.Location = new Point(50, 101);
      lbFake.Name = "lbFake";
      lbFake.Size = new Size(31, 13);
      lbFake.TabIndex = 1;
      lbFake.Text = "Fake";
      // lbCountFake
      lbCountFake.Anchor = AnchorStyles.Left;
      lbCountFake.AutoSize = true;
      lbCountFake.Location = new Point(116, 101);
      lbCountFake.Name = "lbCountFake";
      lbCountFake.Size = new Size(20, 13);
      lbCountFake.TabIndex = 4;
      lbCountFake.Text = "CF";
      // lbCpuFake
      lbCpuFake.Anchor = AnchorStyles.Left;
      lbCpuFake.AutoSize = true;
      lbCpuFake.Location = new Point(187, 101);
      lbCpuFake.Name = "lbCpuFake";
      lbCpuFake.Size = new Size(32, 13);
      lbCpuFake.TabIndex = 7;
      lbCpuFake.Text = "CpuF";
      // btnFakeKill
      btnFakeKill.Anchor = AnchorStyles.None;
      btnFakeKill.Location = new Point(280, 96);
      btnFakeKill.Name = "btnFakeKill";
      btnFakeKill.Size = new Size(75, 23);
      btnFakeKill.TabIndex = 10;
      btnFakeKill.Text = "Kill";
      btnFakeKill.UseVisualStyleBackColor = true;
      btnFakeKill.Click += new System.EventHandler(btnFakeKill_Click);
      // lbNone1
      lbNone1.Anchor = AnchorStyles.None;
      lbNone1.AutoSize = true;
      lbNone1.Location = new Point(425, 101);
      lbNone1.Name = "lbNone1";
      lbNone1.Size = new Size(39, 13);
      lbNone1.TabIndex = 17;
      lbNone1.Text = "None1";
      // tabCpuUsage
      tabCpuUsage.Controls.Add(chart1);
      tabCpuUsage.Location = new Point(4, 22);
      tabCpuUsage.Name = "tabCpuUsage";
      tabCpuUsage.Padding = new Padding(3);
      tabCpuUsage.Size = new Size(548, 276);
      tabCpuUsage.TabIndex = 1;
      tabCpuUsage.Text = "CPU Usage";
      tabCpuUsage.UseVisualStyleBackColor = true;
      // chart1
      chartArea1.Name = "ChartArea1";
      chart1.ChartAreas.Add(chartArea1);
      chart1.ContextMenuStrip = ctxMenuStripCpu;
      chart1.Dock = DockStyle.Fill;
      legend1.Name = "Legend1";
      chart1.Legends.Add(legend1);
      chart1.Location = new Point(3, 3);
      chart1.Name = "chart1";
      series1.ChartArea = "ChartArea1";
      series1.Legend = "Legend1";
      series1.Name = "Series1";
      chart1.Series.Add(series1);
      chart1.Size = new Size(542, 270);
      chart1.TabIndex = 0;
      chart1.Text = "chart1";
      chart1.CustomizeLegend += new System.EventHandler<CustomizeLegendEventArgs>(chart1_CustomizeLegend);
      chart1.FormatNumber += new System.EventHandler<FormatNumberEventArgs>(chart1_FormatNumber);
      chart1.Click += new System.EventHandler(chart1_Click);
      // ctxMenuStripCpu
      ctxMenuStripCpu.Items.AddRange(new ToolStripItem[] { showMenu, autoScaleMenu, legendMenu, clearMenu });
      ctxMenuStripCpu.Name = "ctxMenuStripCpu";
      ctxMenuStripCpu.Size = new Size(156, 108);
      ctxMenuStripCpu.Opening += new System.ComponentModel.CancelEventHandler(ctxMenuStripCpu_Opening);
      // showMenu
      showMenu.DropDownItems.AddRange(new ToolStripItem[] { mainMenu, otherMenu, fakeMenu, allItemsMenu, systemMenu, toolStripSeparator1, selectAllMenu });
      showMenu.Name = "showMenu";
      showMenu.Size = new Size(155, 26);
      showMenu.Text = "Show";
      showMenu.DropDownOpening += new System.EventHandler(showMenu_DropDownOpening);
      showMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(showMenu_DropDownItemClicked);
      // mainMenu
      mainMenu.Name = "mainMenu";
      mainMenu.Size = new Size(151, 26);
      mainMenu.Text = "Main";
      // otherMenu
      otherMenu.Name = "otherMenu";
      otherMenu.Size = new Size(151, 26);
      otherMenu.Text = "Other";
      // fakeMenu
      fakeMenu.Name = "fakeMenu";
      fakeMenu.Size = new Size(151, 26);
      fakeMenu.Text = "Fake";
      // allItemsMenu
      allItemsMenu.Name = "allItemsMenu";
      allItemsMenu.Size = new Size(151, 26);
      allItemsMenu.Text = "All Items";
      // systemMenu
      systemMenu.Name = "systemMenu";
      systemMenu.Size = new Size(151, 26);
      systemMenu.Text = "System";
      // toolStripSeparator1
      toolStripSeparator1.Name = "toolStripSeparator1";
      toolStripSeparator1.Size = new Size(148, 6);
      // selectAllMenu
      selectAllMenu.Name = "selectAllMenu";
      selectAllMenu.Size = new Size(151, 26);
      selectAllMenu.Text = "Select All";
      // autoScaleMenu
      autoScaleMenu.Name = "autoScaleMenu";
      autoScaleMenu.Size = new Size(155, 26);
      autoScaleMenu.Text = "Autoscale";
      autoScaleMenu.Click += new System.EventHandler(autoScaleMenu_Click);
      // legendMenu
      legendMenu.Name = "legendMenu";
      legendMenu.Size = new Size(155, 26);
      legendMenu.Text = "Legend";
      legendMenu.Click += new System.EventHandler(legendMenu_Click);
      // clearMenu
      clearMenu.CheckOnClick = true;
      clearMenu.Name = "clearMenu";
      clearMenu.Size = new Size(155, 26);
      clearMenu.Text = "Clear";
      // tabCurrent
      tabCurrent.Controls.Add(listViewCurrent);
      tabCurrent.Location = new Point(4, 22);
      tabCurrent.Name = "tabCurrent";
      tabCurrent.Padding = new Padding(3);
      tabCurrent.Size = new Size(548, 276);
      tabCurrent.TabIndex = 2;
      tabCurrent.Text = "Current";
      tabCurrent.UseVisualStyleBackColor = true;
      tabCurrent.Enter += new System.EventHandler(tabCurrent_Enter);
      // listViewCurrent
      listViewCurrent.ContextMenuStrip = ctxMenuStripListview;
      listViewCurrent.Dock = DockStyle.Fill;
      listViewCurrent.HideSelection = false;
      listViewCurrent.Location = new Point(3, 3);
      listViewCurrent.Name = "listViewCurrent";
      listViewCurrent.Size = new Size(542, 270);
      listViewCurrent.TabIndex = 0;
      listViewCurrent.UseCompatibleStateImageBehavior = false;
      // ctxMenuStripListview
      ctxMenuStripListview.Items.AddRange(new ToolStripItem[] { checkedMenu, killSelectedMenu, endSelectedMenu, clearSelectionMenu, deleteItemsCtxMenu, toolStripSeparator4, openFolderMenu, virusTotalMenu, infoMenu, propertiesMenu });
      ctxMenuStripListview.Name = "ctxMenuStripListview";
      ctxMenuStripListview.Size = new Size(223, 244);
      ctxMenuStripListview.Opening += new System.ComponentModel.CancelEventHandler(ctxMenuStripListview_Opening);
      // checkedMenu
      checkedMenu.DropDownItems.AddRange(new ToolStripItem[] { inverseCheckedMenu, allCheckedMenu, noneCheckedMenu, toolStripSeparator2, killCheckedMenu, endCheckedMenu });
      checkedMenu.Image = Properties.Resources._checked;
      checkedMenu.Name = "checkedMenu";
      checkedMenu.Size = new Size(222, 26);
      checkedMenu.Text = "Checked";
      checkedMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(checkedMenu_DropDownItemClicked);
      // inverseCheckedMenu
      inverseCheckedMenu.Image = Properties.Resources.inverse;
      inverseCheckedMenu.Name = "inverseCheckedMenu";
      inverseCheckedMenu.Size = new Size(180, 26);
      inverseCheckedMenu.Text = "Inverse";
      // allCheckedMenu
      allCheckedMenu.Image = Properties.Resources.all;
      allCheckedMenu.Name = "allCheckedMenu";
      allCheckedMenu.Size = new Size(180, 26);
      allCheckedMenu.Text = "All";
      // noneCheckedMenu
      noneCheckedMenu.Image = Properties.Resources.none;
      noneCheckedMenu.Name = "noneCheckedMenu";
      noneCheckedMenu.Size = new Size(180, 26);
      noneCheckedMenu.Text = "None";
      // toolStripSeparator2
      toolStripSeparator2.Name = "toolStripSeparator2";
      toolStripSeparator2.Size = new Size(177, 6);
      // killCheckedMenu
      killCheckedMenu.Image = Properties.Resources.kill;
      killCheckedMenu.Name = "killCheckedMenu";
      killCheckedMenu.Size = new Size(180, 26);
      killCheckedMenu.Text = "Kill";
      // endCheckedMenu
      endCheckedMenu.Image = Properties.Resources.end;
      endCheckedMenu.Name = "endCheckedMenu";
      endCheckedMenu.Size = new Size(180, 26);
      endCheckedMenu.Text = "End";
      // killSelectedMenu
      killSelectedMenu.Image = Properties.Resources.kill;
      killSelectedMenu.Name = "killSelectedMenu";
      killSelectedMenu.Size = new Size(222, 26);
      killSelectedMenu.Text = "Kill Selected";
      killSelectedMenu.Click += new System.EventHandler(killSelectedMenu_Click);
      // endSelectedMenu
      endSelectedMenu.Image = Properties.Resources.end;
      endSelectedMenu.Name = "endSelectedMenu";
      endSelectedMenu.Size = new Size(222, 26);
      endSelectedMenu.Text = "End Selected";
      endSelectedMenu.Click += new System.EventHandler(endSelectedMenu_Click);
      // clearSelectionMenu
      clearSelectionMenu.Image = Properties.Resources.clear;
      clearSelectionMenu.Name = "clearSelectionMenu";
      clearSelectionMenu.Size = new Size(222, 26);
      clearSelectionMenu.Text = "Clear Select/Check";
      clearSelectionMenu.Click += new System.EventHandler(clearSelectionMenu_Click);
      // deleteItemsCtxMenu
      deleteItemsCtxMenu.CheckOnClick = true;
      deleteItemsCtxMenu.Image = Properties.Resources.delete;
      deleteItemsCtxMenu.Name = "deleteItemsCtxMenu";
      deleteItemsCtxMenu.Size = new Size(222, 26);
      deleteItemsCtxMenu.Text = "Delete items";
      // toolStripSeparator4
      toolStripSeparator4.Name = "toolStripSeparator4";
      toolStripSeparator4.Size = new Size(219, 6);
      // openFolderMenu
      openFolderMenu.Image = Properties.Resources.openfolder;
      openFolderMenu.Name = "openFolderMenu";
      openFolderMenu.Size = new Size(222, 26);
      openFolderMenu.Text = "Open folder";
      openFolderMenu.Click += new System.EventHandler(openFolderMenu_Click);
      // virusTotalMenu
      virusTotalMenu.Image = Properties.Resources.virus;
      virusTotalMenu.Name = "virusTotalMenu";
      virusTotalMenu.Size = new Size(222, 26);
      virusTotalMenu.Text = "VirusTotal";
      virusTotalMenu.Click += new System.EventHandler(virusTotalMenu_Click);
      // infoMenu
      infoMenu.Image = Properties.Resources.infoblue;
      infoMenu.Name = "infoMenu";
      infoMenu.Size = new Size(222, 26);
      infoMenu.Text = "Info";
      // propertiesMenu
      propertiesMenu.Image = Properties.Resources.fileinfo;
      propertiesMenu.Name = "propertiesMenu";
      propertiesMenu.Size = new Size(222, 26);
      propertiesMenu.Text = "Properties";
      propertiesMenu.Click += new System.EventHandler(propertiesMenu_Click);
      // tabStopped
      tabStopped.Controls.Add(listViewStopped);
      tabStopped.Location = new Point(4, 22);
      tabStopped.Name = "tabStopped";
      tabStopped.Padding = new Padding(3);
      tabStopped.Size = new Size(548, 276);
      tabStopped.TabIndex = 3;
      tabStopped.Text = "Stopped";
      tabStopped.UseVisualStyleBackColor = true;
      tabStopped.Enter += new System.EventHandler(tabStopped_Enter);
      // listViewStopped
      listViewStopped.ContextMenuStrip = ctxMenuStripListview;
      listViewStopped.Dock = DockStyle.Fill;
      listViewStopped.HideSelection = false;
      listViewStopped.Location = new Point(3, 3);
      listViewStopped.Name = "listViewStopped";
      listViewStopped.Size = new Size(542, 270);
      listViewStopped.TabIndex = 0;
      listViewStopped.UseCompatibleStateImageBehavior = false;
      // tabSettings
      tabSettings.Controls.Add(cbLowercase);
      tabSettings.Controls.Add(lbMaxCharacter);
      tabSettings.Controls.Add(nudMaxChar);
      tabSettings.Controls.Add(gbActiveIcon);
      tabSettings.Controls.Add(cbActiveTooltip);
      tabSettings.Controls.Add(cbShortTime);
      tabSettings.Controls.Add(cbSoundAlert);
      tabSettings.Controls.Add(cbHideAtStart);
      tabSettings.Controls.Add(cbAutostart);
      tabSettings.Controls.Add(btnSave);
      tabSettings.Controls.Add(gbInterval);
      tabSettings.Location = new Point(4, 22);
      tabSettings.Name = "tabSettings";
      tabSettings.Padding = new Padding(3);
      tabSettings.Size = new Size(548, 276);
      tabSettings.TabIndex = 4;
      tabSettings.Text = "Settings";
      tabSettings.UseVisualStyleBackColor = true;
      tabSettings.Enter += new System.EventHandler(tabSettings_Enter);
      // cbLowercase
      cbLowercase.AutoSize = true;
      cbLowercase.Location = new Point(376, 192);
      cbLowercase.Name = "cbLowercase";
      cbLowercase.Size = new Size(78, 17);
      cbLowercase.TabIndex = 10;
      cbLowercase.Text = "Lowercase";
      cbLowercase.UseVisualStyleBackColor = true;
      // lbMaxCharacter
      lbMaxCharacter.AutoSize = true;
      lbMaxCharacter.Location = new Point(224, 193);
      lbMaxCharacter.Name = "lbMaxCharacter";
      lbMaxCharacter.Size = new Size(78, 13);
      lbMaxCharacter.TabIndex = 9;
      lbMaxCharacter.Text = "Max. character";
      // nudMaxChar
      nudMaxChar.Location = new Point(167, 191);
      nudMaxChar.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
      nudMaxChar.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
      nudMaxChar.Name = "nudMaxChar";
      nudMaxChar.Size = new Size(51, 20);
      nudMaxChar.TabIndex = 8;
      nudMaxChar.Value = new decimal(new int[] { 20, 0, 0, 0 });
      // gbActiveIcon
      gbActiveIcon.Controls.Add(rbBoth);
      gbActiveIcon.Controls.Add(rbCpuUsage);
      gbActiveIcon.Controls.Add(rbProcessCount);
      gbActiveIcon.Controls.Add(rbNone);
      gbActiveIcon.Location = new Point(156, 23);
      gbActiveIcon.Name = "gbActiveIcon";
      gbActiveIcon.Size = new Size(200, 148);
      gbActiveIcon.TabIndex = 7;
      gbActiveIcon.TabStop = false;
      gbActiveIcon.Text = "Active icon";
      // rbBoth
      rbBoth.AutoSize = true;
      rbBoth.Location = new Point(11, 112);
      rbBoth.Name = "rbBoth";
      rbBoth.Size = new Size(47, 17);
      rbBoth.TabIndex = 3;
      rbBoth.TabStop = true;
      rbBoth.Text = "Both";
      rbBoth.UseVisualStyleBackColor = true;
      // rbCpuUsage
      rbCpuUsage.AutoSize = true;
      rbCpuUsage.Location = new Point(11, 84);
      rbCpuUsage.Name = "rbCpuUsage";
      rbCpuUsage.Size = new Size(117, 17);
      rbCpuUsage.TabIndex = 2;
      rbCpuUsage.TabStop = true;
      rbCpuUsage.Text = "CPU usage (Colors)";
      rbCpuUsage.UseVisualStyleBackColor = true;
      // rbProcessCount
      rbProcessCount.AutoSize = true;
      rbProcessCount.Location = new Point(11, 56);
      rbProcessCount.Name = "rbProcessCount";
      rbProcessCount.Size = new Size(93, 17);
      rbProcessCount.TabIndex = 1;
      rbProcessCount.TabStop = true;
      rbProcessCount.Text = "Process count";
      rbProcessCount.UseVisualStyleBackColor = true;
      // rbNone
      rbNone.AutoSize = true;
      rbNone.Location = new Point(11, 28);
      rbNone.Name = "rbNone";
      rbNone.Size = new Size(51, 17);
      rbNone.TabIndex = 0;
      rbNone.TabStop = true;
      rbNone.Text = "None";
      rbNone.UseVisualStyleBackColor = true;
      // cbActiveTooltip
      cbActiveTooltip.AutoSize = true;
      cbActiveTooltip.Location = new Point(376, 164);
      cbActiveTooltip.Name = "cbActiveTooltip";
      cbActiveTooltip.Size = new Size(87, 17);
      cbActiveTooltip.TabIndex = 6;
      cbActiveTooltip.Text = "Active tooltip";
      cbActiveTooltip.UseVisualStyleBackColor = true;
      // cbShortTime
      cbShortTime.AutoSize = true;
      cbShortTime.Location = new Point(376, 136);
      cbShortTime.Name = "cbShortTime";
      cbShortTime.Size = new Size(105, 17);
      cbShortTime.TabIndex = 5;
      cbShortTime.Text = "Short time format";
      cbShortTime.UseVisualStyleBackColor = true;
      // cbSoundAlert
      cbSoundAlert.AutoSize = true;
      cbSoundAlert.Location = new Point(376, 108);
      cbSoundAlert.Name = "cbSoundAlert";
      cbSoundAlert.Size = new Size(80, 17);
      cbSoundAlert.TabIndex = 4;
      cbSoundAlert.Text = "Sound alert";
      cbSoundAlert.UseVisualStyleBackColor = true;
      // cbHideAtStart
      cbHideAtStart.AutoSize = true;
      cbHideAtStart.Location = new Point(376, 80);
      cbHideAtStart.Name = "cbHideAtStart";
      cbHideAtStart.Size = new Size(83, 17);
      cbHideAtStart.TabIndex = 3;
      cbHideAtStart.Text = "Hide at start";
      cbHideAtStart.UseVisualStyleBackColor = true;
      // cbAutostart
      cbAutostart.AutoSize = true;
      cbAutostart.Location = new Point(376, 51);
      cbAutostart.Name = "cbAutostart";
      cbAutostart.Size = new Size(68, 17);
      cbAutostart.TabIndex = 2;
      cbAutostart.Text = "Autostart";
      cbAutostart.UseVisualStyleBackColor = true;
      // btnSave
      btnSave.Location = new Point(454, 233);
      btnSave.Name = "btnSave";
      btnSave.Size = new Size(75, 23);
      btnSave.TabIndex = 1;
      btnSave.Text = "Save";
      btnSave.UseVisualStyleBackColor = true;
      btnSave.Click += new System.EventHandler(btnSave_Click);
      // gbInterval
      gbInterval.Controls.Add(rb100ms);
      gbInterval.Controls.Add(rb50ms);
      gbInterval.Controls.Add(rb20ms);
      gbInterval.Controls.Add(rb10ms);
      gbInterval.Controls.Add(rb8ms);
      gbInterval.Controls.Add(rb5ms);
      gbInterval.Location = new Point(18, 23);
      gbInterval.Name = "gbInterval";
      gbInterval.Size = new Size(121, 204);
      gbInterval.TabIndex = 0;
      gbInterval.TabStop = false;
      gbInterval.Text = "Interval";
      // rb100ms
      rb100ms.AutoSize = true;
      rb100ms.Location = new Point(6, 168);
      rb100ms.Name = "rb100ms";
      rb100ms.Size = new Size(59, 17);
      rb100ms.TabIndex = 5;
      rb100ms.TabStop = true;
      rb100ms.Text = "100 ms";
      rb100ms.UseVisualStyleBackColor = true;
      // rb50ms
      rb50ms.AutoSize = true;
      rb50ms.Location = new Point(6, 140);
      rb50ms.Name = "rb50ms";
      rb50ms.Size = new Size(53, 17);
      rb50ms.TabIndex = 4;
      rb50ms.TabStop = true;
      rb50ms.Text = "50 ms";
      rb50ms.UseVisualStyleBackColor = true;
      // rb20ms
      rb20ms.AutoSize = true;
      rb20ms.Location = new Point(6, 112);
      rb20ms.Name = "rb20ms";
      rb20ms.Size = new Size(53, 17);
      rb20ms.TabIndex = 3;
      rb20ms.TabStop = true;
      rb20ms.Text = "20 ms";
      rb20ms.UseVisualStyleBackColor = true;
      // rb10ms
      rb10ms.AutoSize = true;
      rb10ms.Location = new Point(6, 84);
      rb10ms.Name = "rb10ms";
      rb10ms.Size = new Size(53, 17);
      rb10ms.TabIndex = 2;
      rb10ms.TabStop = true;
      rb10ms.Text = "10 ms";
      rb10ms.UseVisualStyleBackColor = true;
      // rb8ms
      rb8ms.AutoSize = true;
      rb8ms.Location = new Point(6, 56);
      rb8ms.Name = "rb8ms";
      rb8ms.Size = new Size(47, 17);
      rb8ms.TabIndex = 1;
      rb8ms.TabStop = true;
      rb8ms.Text = "8 ms";
      rb8ms.UseVisualStyleBackColor = true;
      // rb5ms
      rb5ms.AutoSize = true;
      rb5ms.Location = new Point(6, 28);
      rb5ms.Name = "rb5ms";
      rb5ms.Size = new Size(47, 17);
      rb5ms.TabIndex = 0;
      rb5ms.TabStop = true;
      rb5ms.Text = "5 ms";
      rb5ms.UseVisualStyleBackColor = true;
      // tabAdvanced
      tabAdvanced.Controls.Add(gbRestart);
      tabAdvanced.Controls.Add(gbAutoFake);
      tabAdvanced.Controls.Add(cbDisableAutorestart);
      tabAdvanced.Controls.Add(btnSaveAdvanced);
      tabAdvanced.Controls.Add(cbDisableConfirmation);
      tabAdvanced.Location = new Point(4, 22);
      tabAdvanced.Name = "tabAdvanced";
      tabAdvanced.Padding = new Padding(3);
      tabAdvanced.Size = new Size(548, 276);
      tabAdvanced.TabIndex = 5;
      tabAdvanced.Text = "Advanced";
      tabAdvanced.UseVisualStyleBackColor = true;
      tabAdvanced.Enter += new System.EventHandler(tabAdvanced_Enter);
      // gbRestart
      gbRestart.Controls.Add(btnAdmin);
      gbRestart.Controls.Add(btnResetAll);
      gbRestart.Controls.Add(btnUpgrade);
      gbRestart.Location = new Point(286, 22);
      gbRestart.Name = "gbRestart";
      gbRestart.Size = new Size(146, 157);
      gbRestart.TabIndex = 0;
      gbRestart.TabStop = false;
      gbRestart.Text = "Restart";
      // btnAdmin
      btnAdmin.Location = new Point(32, 34);
      btnAdmin.Name = "btnAdmin";
      btnAdmin.Size = new Size(75, 23);
      btnAdmin.TabIndex = 0;
      btnAdmin.Text = "Admin";
      btnAdmin.UseVisualStyleBackColor = true;
      btnAdmin.Click += new System.EventHandler(btnAdmin_Click);
      // btnResetAll
      btnResetAll.Location = new Point(32, 75);
      btnResetAll.Name = "btnResetAll";
      btnResetAll.Size = new Size(75, 23);
      btnResetAll.TabIndex = 1;
      btnResetAll.Text = "Reset all";
      btnResetAll.UseVisualStyleBackColor = true;
      btnResetAll.Click += new System.EventHandler(btnResetAll_Click);
      // btnUpgrade
      btnUpgrade.Location = new Point(32, 117);
      btnUpgrade.Name = "btnUpgrade";
      btnUpgrade.Size = new Size(75, 23);
      btnUpgrade.TabIndex = 2;
      btnUpgrade.Text = "Upgrade";
      btnUpgrade.UseVisualStyleBackColor = true;
      btnUpgrade.Click += new System.EventHandler(btnUpgrade_Click);
      // gbAutoFake
      gbAutoFake.Controls.Add(btnAutoStart);
      gbAutoFake.Controls.Add(lbAutoFakeCount);
      gbAutoFake.Controls.Add(lbFakeStart);
      gbAutoFake.Controls.Add(lbFakeStop);
      gbAutoFake.Location = new Point(54, 22);
      gbAutoFake.Name = "gbAutoFake";
      gbAutoFake.Size = new Size(160, 157);
      gbAutoFake.TabIndex = 10;
      gbAutoFake.TabStop = false;
      gbAutoFake.Text = "Auto fake kill";
      // btnAutoStart
      btnAutoStart.Image = Properties.Resources.redarrow;
      btnAutoStart.ImageAlign = ContentAlignment.MiddleLeft;
      btnAutoStart.Location = new Point(65, 117);
      btnAutoStart.Name = "btnAutoStart";
      btnAutoStart.Size = new Size(75, 23);
      btnAutoStart.TabIndex = 3;
      btnAutoStart.Text = "Start";
      btnAutoStart.UseVisualStyleBackColor = true;
      btnAutoStart.Click += new System.EventHandler(btnAutoStart_Click);
      // lbAutoFakeCount
      lbAutoFakeCount.AutoSize = true;
      lbAutoFakeCount.Location = new Point(16, 27);
      lbAutoFakeCount.Name = "lbAutoFakeCount";
      lbAutoFakeCount.Size = new Size(61, 13);
      lbAutoFakeCount.TabIndex = 4;
      lbAutoFakeCount.Text = "Fake count";
      // lbFakeStart
      lbFakeStart.AutoSize = true;
      lbFakeStart.Location = new Point(16, 54);
      lbFakeStart.Name = "lbFakeStart";
      lbFakeStart.Size = new Size(54, 13);
      lbFakeStart.TabIndex = 5;
      lbFakeStart.Text = "Fake start";
      // lbFakeStop
      lbFakeStop.AutoSize = true;
      lbFakeStop.Location = new Point(16, 81);
      lbFakeStop.Name = "lbFakeStop";
      lbFakeStop.Size = new Size(54, 13);
      lbFakeStop.TabIndex = 6;
      lbFakeStop.Text = "Fake stop";
      // cbDisableAutorestart
      cbDisableAutorestart.AutoSize = true;
      cbDisableAutorestart.Location = new Point(17, 201);
      cbDisableAutorestart.Name = "cbDisableAutorestart";
      cbDisableAutorestart.Size = new Size(177, 17);
      cbDisableAutorestart.TabIndex = 9;
      cbDisableAutorestart.Text = "Disable auto restart explorer.exe";
      cbDisableAutorestart.UseVisualStyleBackColor = true;
      // btnSaveAdvanced
      btnSaveAdvanced.Location = new Point(447, 232);
      btnSaveAdvanced.Name = "btnSaveAdvanced";
      btnSaveAdvanced.Size = new Size(75, 23);
      btnSaveAdvanced.TabIndex = 8;
      btnSaveAdvanced.Text = "Save";
      btnSaveAdvanced.UseVisualStyleBackColor = true;
      btnSaveAdvanced.Click += new System.EventHandler(btnSaveAdvanced_Click);
      // cbDisableConfirmation
      cbDisableConfirmation.AutoSize = true;
      cbDisableConfirmation.Location = new Point(311, 201);
      cbDisableConfirmation.Name = "cbDisableConfirmation";
      cbDisableConfirmation.Size = new Size(121, 17);
      cbDisableConfirmation.TabIndex = 7;
      cbDisableConfirmation.Text = "Disable confirmation";
      cbDisableConfirmation.UseVisualStyleBackColor = true;
      // timer1
      timer1.Interval = 10;
      timer1.Tick += new System.EventHandler(timer1_Tick);
      // notifyIcon1
      notifyIcon1.ContextMenuStrip = ctxNotifyIcon;
      notifyIcon1.Text = "notifyIcon1";
      notifyIcon1.Visible = true;
      notifyIcon1.MouseClick += new MouseEventHandler(notifyIcon1_MouseClick);
      // ctxNotifyIcon
      ctxNotifyIcon.Items.AddRange(new ToolStripItem[] { infoCtxMenu, settingsCtxMenu, topCtxMenu, originalSizeCtxMenu, hideMenu, aboutCtxMenu, exitMenu });
      ctxNotifyIcon.Name = "ctxNotifyIcon";
      ctxNotifyIcon.Size = new Size(176, 186);
      ctxNotifyIcon.Closed += new ToolStripDropDownClosedEventHandler(ctxNotifyIcon_Closed);
      ctxNotifyIcon.Opening += new System.ComponentModel.CancelEventHandler(ctxNotifyIcon_Opening);
      // infoCtxMenu
      infoCtxMenu.DropDownItems.AddRange(new ToolStripItem[] { mainCtxMenu, otherCtxMenu, fakeCtxMenu, allCtxMenu, stopCtxMenu });
      infoCtxMenu.Image = Properties.Resources.info;
      infoCtxMenu.Name = "infoCtxMenu";
      infoCtxMenu.Size = new Size(175, 26);
      infoCtxMenu.Text = "Info";
      // mainCtxMenu
      mainCtxMenu.Image = Properties.Resources.greenarrow;
      mainCtxMenu.Name = "mainCtxMenu";
      mainCtxMenu.Size = new Size(123, 26);
      mainCtxMenu.Text = "Main";
      // otherCtxMenu
      otherCtxMenu.Image = Properties.Resources.bluearrow;
      otherCtxMenu.Name = "otherCtxMenu";
      otherCtxMenu.Size = new Size(123, 26);
      otherCtxMenu.Text = "Other";
      // fakeCtxMenu
      fakeCtxMenu.Image = Properties.Resources.redarrow;
      fakeCtxMenu.Name = "fakeCtxMenu";
      fakeCtxMenu.Size = new Size(123, 26);
      fakeCtxMenu.Text = "Fake";
      // allCtxMenu
      allCtxMenu.Image = Properties.Resources.sum;
      allCtxMenu.Name = "allCtxMenu";
      allCtxMenu.Size = new Size(123, 26);
      allCtxMenu.Text = "All";
      // stopCtxMenu
      stopCtxMenu.Image = Properties.Resources.stop;
      stopCtxMenu.Name = "stopCtxMenu";
      stopCtxMenu.Size = new Size(123, 26);
      stopCtxMenu.Text = "Stop";
      // settingsCtxMenu
      settingsCtxMenu.DropDownItems.AddRange(new ToolStripItem[] { activeIconCtxMenu, soundAlertCtxMenu, activeTooltipCtxMenu });
      settingsCtxMenu.Image = Properties.Resources.settings;
      settingsCtxMenu.Name = "settingsCtxMenu";
      settingsCtxMenu.Size = new Size(175, 26);
      settingsCtxMenu.Text = "Settings";
      settingsCtxMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(settingsCtxMenu_DropDownItemClicked);
      // activeIconCtxMenu
      activeIconCtxMenu.DropDownItems.AddRange(new ToolStripItem[] { noneCtxMenu, processCountCtxMenu, cpuUsageCtxMenu, bothCtxMenu });
      activeIconCtxMenu.Name = "activeIconCtxMenu";
      activeIconCtxMenu.Size = new Size(184, 26);
      activeIconCtxMenu.Text = "Active icon";
      activeIconCtxMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(activeIconCtxMenu_DropDownItemClicked);
      // noneCtxMenu
      noneCtxMenu.Name = "noneCtxMenu";
      noneCtxMenu.Size = new Size(185, 26);
      noneCtxMenu.Text = "None";
      // processCountCtxMenu
      processCountCtxMenu.Name = "processCountCtxMenu";
      processCountCtxMenu.Size = new Size(185, 26);
      processCountCtxMenu.Text = "Process count";
      // cpuUsageCtxMenu
      cpuUsageCtxMenu.Name = "cpuUsageCtxMenu";
      cpuUsageCtxMenu.Size = new Size(185, 26);
      cpuUsageCtxMenu.Text = "CPU usage";
      // bothCtxMenu
      bothCtxMenu.Name = "bothCtxMenu";
      bothCtxMenu.Size = new Size(185, 26);
      bothCtxMenu.Text = "Both";
      // soundAlertCtxMenu
      soundAlertCtxMenu.Name = "soundAlertCtxMenu";
      soundAlertCtxMenu.Size = new Size(184, 26);
      soundAlertCtxMenu.Text = "Sound alert";
      // activeTooltipCtxMenu
      activeTooltipCtxMenu.Name = "activeTooltipCtxMenu";
      activeTooltipCtxMenu.Size = new Size(184, 26);
      activeTooltipCtxMenu.Text = "Active tooltip";
      // topCtxMenu
      topCtxMenu.CheckOnClick = true;
      topCtxMenu.Image = Properties.Resources.top;
      topCtxMenu.Name = "topCtxMenu";
      topCtxMenu.Size = new Size(175, 26);
      topCtxMenu.Text = "Top";
      topCtxMenu.Click += new System.EventHandler(topCtxMenu_Click);
      // originalSizeCtxMenu
      originalSizeCtxMenu.Image = Properties.Resources.size;
      originalSizeCtxMenu.Name = "originalSizeCtxMenu";
      originalSizeCtxMenu.Size = new Size(175, 26);
      originalSizeCtxMenu.Text = "Original size";
      originalSizeCtxMenu.Click += new System.EventHandler(originalSizeCtxMenu_Click);
      // hideMenu
      hideMenu.Name = "hideMenu";
      hideMenu.Size = new Size(175, 26);
      hideMenu.Text = "Hide";
      hideMenu.Click += new System.EventHandler(hideMenu_Click);
      // aboutCtxMenu
      aboutCtxMenu.DropDownItems.AddRange(new ToolStripItem[] { nameCtxMenu, versionCtxMenu, toolStripSeparator3, homeCtxMenu });
      aboutCtxMenu.Image = Properties.Resources.about;
      aboutCtxMenu.Name = "aboutCtxMenu";
      aboutCtxMenu.Size = new Size(175, 26);
      aboutCtxMenu.Text = "About";
      aboutCtxMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(aboutCtxMenu_DropDownItemClicked);
      // nameCtxMenu
      nameCtxMenu.Image = Properties.Resources.icon16png;
      nameCtxMenu.Name = "nameCtxMenu";
      nameCtxMenu.Size = new Size(137, 26);
      nameCtxMenu.Text = "Name";
      // versionCtxMenu
      versionCtxMenu.Image = Properties.Resources.version;
      versionCtxMenu.Name = "versionCtxMenu";
      versionCtxMenu.Size = new Size(137, 26);
      versionCtxMenu.Text = "Version";
      // toolStripSeparator3
      toolStripSeparator3.Name = "toolStripSeparator3";
      toolStripSeparator3.Size = new Size(134, 6);
      // homeCtxMenu
      homeCtxMenu.Image = Properties.Resources.home;
      homeCtxMenu.Name = "homeCtxMenu";
      homeCtxMenu.Size = new Size(137, 26);
      homeCtxMenu.Text = "Home";
      // exitMenu
      exitMenu.Image = Properties.Resources.exit;
      exitMenu.Name = "exitMenu";
      exitMenu.Size = new Size(175, 26);
      exitMenu.Text = "Exit";
      exitMenu.Click += new System.EventHandler(exitMenu_Click);
      // Form1
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(556, 302);
      ContextMenuStrip = ctxNotifyIcon;
      Controls.Add(tabControl1);
      Name = "Form1";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Form1";
      Load += new System.EventHandler(Form1_Load);
      Shown += new System.EventHandler(Form1_Shown);
      tabControl1.ResumeLayout(false);
      tabStart.ResumeLayout(false);
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(pbStop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pbAll)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pbOther)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pbMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pbFake)).EndInit();
      tabCpuUsage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
      ctxMenuStripCpu.ResumeLayout(false);
      tabCurrent.ResumeLayout(false);
      ctxMenuStripListview.ResumeLayout(false);
      tabStopped.ResumeLayout(false);
      tabSettings.ResumeLayout(false);
      tabSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(nudMaxChar)).EndInit();
      gbActiveIcon.ResumeLayout(false);
      gbActiveIcon.PerformLayout();
      gbInterval.ResumeLayout(false);
      gbInterval.PerformLayout();
      tabAdvanced.ResumeLayout(false);
      tabAdvanced.PerformLayout();
      gbRestart.ResumeLayout(false);
      gbAutoFake.ResumeLayout(false);
      gbAutoFake.PerformLayout();
      ctxNotifyIcon.ResumeLayout(false);
      ResumeLayout(false);
    }

    private TabControl tabControl1;
    private TabPage tabStart;
    private Label lbAll;
    private Label lbOther;
    private Label lbMain;
    private TabPage tabCpuUsage;
    private Label lbCpuAll;
    private Label lbCpuOther;
    private Label lbCpuMain;
    private Label lbCountAll;
    private Label lbCountOther;
    private Label lbCountMain;
    private Button btnMainKill;
    private Button btnOtherKill;
    private Button btnAllKill;
    private Timer timer1;
    private Label lbCountStop;
    private Chart chart1;
    private ContextMenuStrip ctxMenuStripCpu;
    private ToolStripMenuItem autoScaleMenu;
    private ToolStripMenuItem legendMenu;
    private ToolStripMenuItem showMenu;
    private ToolStripMenuItem mainMenu;
    private ToolStripMenuItem otherMenu;
    private ToolStripMenuItem systemMenu;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem selectAllMenu;
    private ToolStripMenuItem clearMenu;
    private ToolStripMenuItem allItemsMenu;
    private TabPage tabCurrent;
    private TabPage tabStopped;
    private ListView listViewCurrent;
    private ListView listViewStopped;
    private ContextMenuStrip ctxMenuStripListview;
    private ToolStripMenuItem infoMenu;
    private ToolStripMenuItem checkedMenu;
    private ToolStripMenuItem killSelectedMenu;
    private ToolStripMenuItem virusTotalMenu;
    private ToolStripMenuItem clearSelectionMenu;
    private ToolStripMenuItem inverseCheckedMenu;
    private ToolStripMenuItem allCheckedMenu;
    private ToolStripMenuItem noneCheckedMenu;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem killCheckedMenu;
    private TabPage tabSettings;
    private GroupBox gbInterval;
    private RadioButton rb100ms;
    private RadioButton rb50ms;
    private RadioButton rb20ms;
    private RadioButton rb10ms;
    private RadioButton rb8ms;
    private RadioButton rb5ms;
    private Button btnSave;
    private Button btnOtherStart;
    private Button btnMainStart;
    private CheckBox cbAutostart;
    private NotifyIcon notifyIcon1;
    private ContextMenuStrip ctxNotifyIcon;
    private ToolStripMenuItem exitMenu;
    private CheckBox cbHideAtStart;
    private CheckBox cbSoundAlert;
    private CheckBox cbShortTime;
    private CheckBox cbActiveTooltip;
    private ToolStripMenuItem infoCtxMenu;
    private ToolStripMenuItem mainCtxMenu;
    private ToolStripMenuItem otherCtxMenu;
    private ToolStripMenuItem allCtxMenu;
    private ToolStripMenuItem stopCtxMenu;
    private ToolStripMenuItem settingsCtxMenu;
    private ToolStripMenuItem aboutCtxMenu;
    private ToolStripMenuItem nameCtxMenu;
    private ToolStripMenuItem versionCtxMenu;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem homeCtxMenu;
    private GroupBox gbActiveIcon;
    private RadioButton rbBoth;
    private RadioButton rbCpuUsage;
    private RadioButton rbProcessCount;
    private RadioButton rbNone;
    private ToolStripMenuItem hideMenu;
    private ToolStripMenuItem activeIconCtxMenu;
    private ToolStripMenuItem noneCtxMenu;
    private ToolStripMenuItem processCountCtxMenu;
    private ToolStripMenuItem cpuUsageCtxMenu;
    private ToolStripMenuItem bothCtxMenu;
    private ToolStripMenuItem soundAlertCtxMenu;
    private ToolStripMenuItem activeTooltipCtxMenu;
    private ToolStripMenuItem topCtxMenu;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lbStop;
    private ToolStripMenuItem originalSizeCtxMenu;
    private PictureBox pbStop;
    private PictureBox pbAll;
    private PictureBox pbOther;
    private PictureBox pbMain;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem openFolderMenu;
    private ToolStripMenuItem propertiesMenu;
    private Label lbNone2;
    private Label lbNone5;
    private Label lbNone4;
    private Label lbNone3;
    private ToolStripMenuItem deleteItemsCtxMenu;
    private NumericUpDown nudMaxChar;
    private Label lbMaxCharacter;
    private CheckBox cbLowercase;
    private PictureBox pbFake;
    private Label lbFake;
    private Label lbCountFake;
    private Label lbCpuFake;
    private Button btnFakeKill;
    private Label lbNone1;
    private ToolStripMenuItem fakeCtxMenu;
    private ToolStripMenuItem fakeMenu;
    private TabPage tabAdvanced;
    private Button btnUpgrade;
    private Button btnResetAll;
    private Button btnAdmin;
    private Label lbAutoFakeCount;
    private Button btnAutoStart;
    private Label lbFakeStop;
    private Label lbFakeStart;
    private Button btnSaveAdvanced;
    private CheckBox cbDisableConfirmation;
    private CheckBox cbDisableAutorestart;
    private GroupBox gbRestart;
    private GroupBox gbAutoFake;
    private ToolStripMenuItem endSelectedMenu;
    private ToolStripMenuItem endCheckedMenu;
  }
}
