/*
 * Checks the window as it first opens: six tab names in order, a visible window and tray icon, and
 * a title that gains an admin prefix when Form1.IsAdministrator returns true. With hideAtStart
 * set, the window hides while timer1 still runs.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace restartexplorer.Tests {
  public class StartTests {
    [Fact]
    public void StartOpensWindowWithSixTabsAndTrayIcon() {
      using (FormHarness h = new FormHarness()) {
        string[] tabs = h.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
        Assert.Equal(new[] { "Start/Stop", "CPU Usage", "Current", "Stopped", "Settings", "Advanced" }, tabs);
        Assert.True(h.Form.Visible);
        Assert.True(h.Get<NotifyIcon>("notifyIcon1").Visible);
        string title = "restartexplorer";
        if (Form1.IsAdministrator()) { title = "Admin mode!!! - " + title; }
        Assert.Equal(title, h.Form.Text);
      }
    }

    [Fact]
    public void HideAtStartHidesTheWindow() {
      using (FormHarness h = new FormHarness(s => s.hideAtStart = true)) {
        Assert.True(FormHarness.WaitFor(() => !h.Form.Visible));
        Assert.True(h.Get<Timer>("timer1").Enabled);
      }
    }
  }
}
