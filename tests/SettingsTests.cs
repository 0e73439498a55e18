using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace restartexplorer.Tests {
  public class SettingsTests {
    [Fact]
    public void EnteringLoadsSavedValuesAndSaveStoresTheChanges() {
      Properties.Settings settings = FormHarness.Settings;
      settings.rbIntervalIndex = 4; settings.rbActiveIconIndex = 2; settings.menuMaxChar = 33;
      settings.shortTime = true; settings.lowerCase = false; settings.Save();
      using (FormHarness h = new FormHarness()) {
        h.SelectTab("tabSettings");
        Assert.True(h.Get<RadioButton>("rb50ms").Checked);
        Assert.True(h.Get<RadioButton>("rbCpuUsage").Checked);
        Assert.True(h.Get<CheckBox>("cbShortTime").Checked);
        Assert.Equal(33, h.Get<NumericUpDown>("nudMaxChar").Value);
        Button save = h.Get<Button>("btnSave");
        Assert.False(save.Enabled);

        h.Get<RadioButton>("rb8ms").Checked = true;
        h.Get<RadioButton>("rbBoth").Checked = true;
        h.Get<CheckBox>("cbLowercase").Checked = true;
        h.Get<NumericUpDown>("nudMaxChar").Value = 50;
        Assert.True(save.Enabled);
        save.PerformClick();

        Assert.False(save.Enabled);
        Assert.Equal(8, h.Get<Timer>("timer1").Interval);
        settings.Reload();
        Assert.Equal(1, settings.rbIntervalIndex);
        Assert.Equal(3, settings.rbActiveIconIndex);
        Assert.True(settings.lowerCase);
        Assert.Equal(50, settings.menuMaxChar);
      }
    }

    [Fact]
    public void GroupBoxUnderTheMouseIsHighlighted() {
      using (FormHarness h = new FormHarness()) {
        GroupBox interval = h.Get<GroupBox>("gbInterval"), activeIcon = h.Get<GroupBox>("gbActiveIcon");
        FormHarness.Raise(interval, "OnMouseEnter");
        Assert.Equal(Color.FromArgb(246, 246, 246), interval.BackColor);
        FormHarness.Raise(activeIcon, "OnMouseEnter");
        Assert.Equal(h.Get<TabPage>("tabSettings").BackColor, interval.BackColor);
        Assert.Equal(Color.FromArgb(246, 246, 246), activeIcon.BackColor);
      }
    }
  }
}
