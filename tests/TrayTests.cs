/*
 * Drives the tray icon's menu, tooltip and icon choice. The one ctxNotifyIcon menu serves both the
 * icon and the form. It shows live counts for started processes, toggles settings and window
 * state, and exits the form. The icon and tooltip follow the process counts, and in the CPU colour
 * modes they follow the load passed to activeIcon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace restartexplorer.Tests {
  public class TrayTests {
    [Fact]
    public void TrayMenuShowsLiveInfoTogglesSettingsAndTheWindow() {
      using (FormHarness h = new FormHarness()) {
        ContextMenuStrip tray = h.Get<ContextMenuStrip>("ctxNotifyIcon");
        Assert.Same(tray, h.Get<NotifyIcon>("notifyIcon1").ContextMenuStrip);
        Assert.Same(tray, h.Form.ContextMenuStrip);
        tray.Show(h.Form, Point.Empty);
        FormHarness.StartExplorer();
        // The process starts while the menu is open, and the fake item must still update to count
        // / CPU percent.
        Assert.True(FormHarness.WaitFor(() => h.Get<ToolStripMenuItem>("fakeCtxMenu").Text == "Fake: 1 / 0.00%"));
        Assert.Equal("Hide", h.Get<ToolStripMenuItem>("hideMenu").Text);
        h.Get<ToolStripMenuItem>("soundAlertCtxMenu").PerformClick();
        h.Get<ToolStripMenuItem>("processCountCtxMenu").PerformClick();
        // The clicks write straight to settings: Process count selects icon index 1.
        Assert.True(FormHarness.Settings.soundAlert);
        Assert.Equal(1, FormHarness.Settings.rbActiveIconIndex);
        h.Get<ToolStripMenuItem>("topCtxMenu").PerformClick();
        Assert.True(h.Form.TopMost);
        // Original size must restore the size recorded before the resize to 300 by 200.
        Size original = h.Form.Size;
        h.Form.Size = new Size(300, 200);
        h.Get<ToolStripMenuItem>("originalSizeCtxMenu").PerformClick();
        Assert.Equal(original, h.Form.Size);
        Assert.Equal("restartexplorer", h.Get<ToolStripMenuItem>("nameCtxMenu").Text);
        Assert.StartsWith("Version: 1.0.0", h.Get<ToolStripMenuItem>("versionCtxMenu").Text);
        // The About click tells Home apart from the name by its text.
        Assert.NotEqual(h.Get<ToolStripMenuItem>("nameCtxMenu").Text, h.Get<ToolStripMenuItem>("homeCtxMenu").Text);
        tray.Close();

        h.Get<ToolStripMenuItem>("hideMenu").PerformClick();
        Assert.False(h.Form.Visible);
        tray.Show(h.Form, Point.Empty);
        // The Hide item's text follows the window's visibility each time the menu opens.
        Assert.Equal("Show", h.Get<ToolStripMenuItem>("hideMenu").Text);
        tray.Close();
        // A left click on the tray icon shows the window. (A second within 2 s minimizes it, which
        // Xvfb without a window manager does not keep.)
        FormHarness.Pump(2000);
        h.Call("notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Assert.True(h.Form.Visible);

        h.Get<ToolStripMenuItem>("exitMenu").PerformClick();
        // Exit disposes the form instead of only hiding it.
        Assert.True(h.Form.IsDisposed);
      }
    }

    [Fact]
    public void TrayIconTooltipAndSoundFollowTheCounts() {
      using (FormHarness h = new FormHarness(s => { s.rbActiveIconIndex = 1; s.activeTooltip = true; s.soundAlert = true; })) {
        FormHarness.StartExplorer(); FormHarness.StartExplorer();
        NotifyIcon notifyIcon = h.Get<NotifyIcon>("notifyIcon1");
        // In mode 1 the black icon set is indexed by count, so two explorer processes pick
        // blackIcons[2].
        Assert.True(FormHarness.WaitFor(() => notifyIcon.Icon == h.Get<Icon[]>("blackIcons")[2]));
        string nl = Environment.NewLine;
        // The tooltip has four lines, and both started processes land on the F line.
        Assert.True(FormHarness.WaitFor(() => notifyIcon.Text == "M: 0 / 0.00%" + nl + "O: 0 / 0.00%" + nl + "F: 2 / 0.00%" + nl + "S: 0"));
        // The sound alert plays when a count changes and keeps the counts it played for.
        Assert.Equal(2, h.Get<int>("prevCurrentCount"));
      }
    }

    [Fact]
    public void CpuColourIconsFollowTheLoad() {
      using (FormHarness h = new FormHarness(s => s.rbActiveIconIndex = 2)) {
        NotifyIcon notifyIcon = h.Get<NotifyIcon>("notifyIcon1");
        // activeIcon takes a CPU percentage; in mode 2 a load of 15 picks blueIcons[0].
        h.Call("activeIcon", 15.0);
        Assert.Same(h.Get<Icon[]>("blueIcons")[0], notifyIcon.Icon);
        // In mode 3 the red set is indexed by the number of current items, whatever the load.
        FormHarness.Settings.rbActiveIconIndex = 3;
        h.Call("activeIcon", 35.0);
        Assert.Same(h.Get<Icon[]>("redIcons")[h.Get<System.Collections.ICollection>("currentExpItemList").Count], notifyIcon.Icon);
      }
    }
  }
}
