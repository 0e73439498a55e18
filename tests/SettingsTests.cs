/*
 * Checks that entering the Settings tab loads stored settings into its controls. Changing a
 * control enables Save, and Save writes the values back and applies the interval to timer1.
 * Settings are seeded through the FormHarness constructor's callback and read back after Reload,
 * so the asserts see stored values. Autostart is checked against the current user's Run key. Mouse
 * enter on a group box is checked against its highlight colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace restartexplorer.Tests {
  public class SettingsTests {
    [Fact]
    public void EnteringLoadsSavedValuesAndSaveStoresTheChanges() {
      Properties.Settings settings = FormHarness.Settings;
      // Index 4 shows as the 50 ms radio button and index 2 as CPU usage; after the changes below,
      // 8 ms is stored as index 1 and Both as index 3.
      using (FormHarness h = new FormHarness(s => { s.rbIntervalIndex = 4; s.rbActiveIconIndex = 2; s.menuMaxChar = 33; s.shortTime = true; })) {
        h.SelectTab("tabSettings");
        Assert.True(h.Get<RadioButton>("rb50ms").Checked);
        Assert.True(h.Get<RadioButton>("rbCpuUsage").Checked);
        Assert.True(h.Get<CheckBox>("cbShortTime").Checked);
        Assert.Equal(33, h.Get<NumericUpDown>("nudMaxChar").Value);
        Button save = h.Get<Button>("btnSave");
        // Save starts disabled right after entering, since nothing has changed yet.
        Assert.False(save.Enabled);

        h.Get<RadioButton>("rb8ms").Checked = true;
        h.Get<RadioButton>("rbBoth").Checked = true;
        h.Get<CheckBox>("cbLowercase").Checked = true;
        h.Get<NumericUpDown>("nudMaxChar").Value = 50;
        Assert.True(save.Enabled);
        save.PerformClick();

        Assert.False(save.Enabled);
        // Saving applies the interval at once: rb8ms gives timer1 an interval of 8.
        Assert.Equal(8, h.Get<Timer>("timer1").Interval);
        // Reload reads the stored values, so these asserts prove the save persisted.
        settings.Reload();
        Assert.Equal(1, settings.rbIntervalIndex);
        Assert.Equal(3, settings.rbActiveIconIndex);
        Assert.True(settings.lowerCase);
        Assert.Equal(50, settings.menuMaxChar);
      }
    }

    [Fact]
    public void MovingFocusInsideTheTabKeepsTheChanges() {
      using (FormHarness h = new FormHarness()) {
        h.SelectTab("tabSettings");
        CheckBox shortTime = h.Get<CheckBox>("cbShortTime");
        Button save = h.Get<Button>("btnSave");
        // Mono raises the page's Enter again on each of these focus changes.
        h.Form.ActiveControl = shortTime;
        shortTime.Checked = true;
        h.Form.ActiveControl = save;
        // Both must hold: a reload on each re-entry would undo the check and disable Save again.
        Assert.True(shortTime.Checked); Assert.True(save.Enabled);
      }
    }

    [Fact]
    public void AutostartIsSavedToTheRunKeyAndReadBackOnEntering() {
      const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
      // An entry that names another file is stale: entering the tab deletes it.
      using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey, true)) { run.SetValue("restartexplorer", "/elsewhere/restartexplorer.exe"); }
      // Each read opens the key anew: a key that stays open in Mono's registry goes stale once
      // another copy of it is closed.
      Func<object> saved = () => { using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey)) { return run.GetValue("restartexplorer"); } };
      using (FormHarness h = new FormHarness()) {
        CheckBox autostart = h.Get<CheckBox>("cbAutostart");
        h.SelectTab("tabSettings");
        // The stale entry is gone after entering, so the box is clear and no value remains.
        Assert.False(autostart.Checked);
        Assert.Null(saved());

        autostart.Checked = true;
        h.Get<Button>("btnSave").PerformClick();
        // Saving with the box checked stores the running executable's path under the
        // restartexplorer name.
        Assert.Equal(Application.ExecutablePath, saved());
        // Unchecking on another tab and re-entering shows that the box is read back from the Run
        // key, not kept from the control's last state.
        h.SelectTab("tabStart"); autostart.Checked = false;
        h.SelectTab("tabSettings");
        Assert.True(autostart.Checked);

        autostart.Checked = false;
        h.Get<Button>("btnSave").PerformClick();
        // Saving with the box unchecked removes the value.
        Assert.Null(saved());
      }
    }

    [Fact]
    public void GroupBoxUnderTheMouseIsHighlighted() {
      using (FormHarness h = new FormHarness()) {
        GroupBox interval = h.Get<GroupBox>("gbInterval"), activeIcon = h.Get<GroupBox>("gbActiveIcon");
        // Raise calls the protected handler by name; entering another box resets the first to the
        // tab's colour, so only one box is highlighted at a time.
        FormHarness.Raise(interval, "OnMouseEnter");
        Assert.Equal(Color.FromArgb(246, 246, 246), interval.BackColor);
        FormHarness.Raise(activeIcon, "OnMouseEnter");
        Assert.Equal(h.Get<TabPage>("tabSettings").BackColor, interval.BackColor);
        Assert.Equal(Color.FromArgb(246, 246, 246), activeIcon.BackColor);
      }
    }
  }
}
