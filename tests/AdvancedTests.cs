/*
 * Drives Form1's Advanced tab and related buttons through FormHarness, which opens the form on
 * fresh settings and answers its message boxes. One test follows automatic fake killing from start
 * to stop. Two change the Winlogon registry key and restore it in finally blocks. One checks the
 * non-admin restart group and the reset of all settings.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace restartexplorer.Tests {
  public class AdvancedTests {
    private const string WinlogonKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon";

    [Fact]
    public void AutoFakeKillEndsNewFakesUntilStopped() {
      using (FormHarness h = new FormHarness()) {
        Button autoStart = h.Get<Button>("btnAutoStart"), fakeKill = h.Get<Button>("btnFakeKill");
        h.SelectTab("tabAdvanced");
        // In automatic mode both buttons read Stop, the Advanced tab carries image 0 and the start
        // label gets a time.
        autoStart.PerformClick();
        Assert.Equal("Stop", autoStart.Text); Assert.Equal("Stop", fakeKill.Text);
        Assert.Equal(0, h.Get<TabPage>("tabAdvanced").ImageIndex);
        Assert.Matches(@"^Start: \d", h.Get<Label>("lbFakeStart").Text);

        Process fake = FormHarness.StartExplorer();
        Assert.True(FormHarness.WaitFor(() => fake.HasExited));
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbAutoFakeCount").Text == "Count: 1"));
        // The Fake Kill button doubles as Stop, with no instance to kill.
        h.SelectTab("tabStart");
        Assert.True(FormHarness.WaitFor(() => fakeKill.Enabled));
        fakeKill.PerformClick();
        Assert.Equal("Start", autoStart.Text); Assert.Equal("Kill", fakeKill.Text);
        Assert.Equal(-1, h.Get<TabPage>("tabAdvanced").ImageIndex);
        Assert.Matches(@"^Stop: \d", h.Get<Label>("lbFakeStop").Text);
        Process kept = FormHarness.StartExplorer();
        FormHarness.Pump(1500);
        Assert.False(kept.HasExited);
      }
    }

    [Fact]
    public void SaveAsksThenStoresConfirmationAndDisablesAutoRestart() {
      // Each change opens the key anew: a key that stays open in Mono's registry goes stale once
      // another copy of it is closed.
      Action deleteAutoRestart = () => { using (RegistryKey winlogon = Registry.LocalMachine.OpenSubKey(WinlogonKey, true)) { winlogon.DeleteValue("AutoRestartShell", false); } };
      // The test begins with no AutoRestartShell value, so the box starts unchecked and Save
      // disabled; the finally block removes the value again.
      deleteAutoRestart();
      try {
        using (FormHarness h = new FormHarness()) {
          h.SelectTab("tabAdvanced");
          CheckBox autoRestart = h.Get<CheckBox>("cbDisableAutorestart");
          Button save = h.Get<Button>("btnSaveAdvanced");
          Assert.True(autoRestart.Enabled); Assert.False(autoRestart.Checked); Assert.False(save.Enabled);
          // Focus moves as with the mouse; see SettingsTests.MovingFocusInsideTheTabKeepsTheChanges.
          h.Form.ActiveControl = h.Get<CheckBox>("cbDisableConfirmation");
          h.Get<CheckBox>("cbDisableConfirmation").Checked = true;
          h.Form.ActiveControl = autoRestart;
          autoRestart.Checked = true;
          h.Form.ActiveControl = save;
          Assert.True(save.Enabled);

          // Yes answers the save question and OK the notice after it; the returned texts follow
          // that order.
          var texts = h.Answer(save.PerformClick, DialogResult.Yes, DialogResult.OK);
          Assert.Contains("Save advanced settings", texts[0]);
          Assert.Contains("Please start again", texts[1]);
          // A checked box is stored as the value 0.
          using (RegistryKey winlogon = Registry.LocalMachine.OpenSubKey(WinlogonKey)) { Assert.Equal(0, winlogon.GetValue("AutoRestartShell")); }
          // Reload rereads the saved settings, so the check sees what the form wrote out and not
          // only the object in memory.
          FormHarness.Settings.Reload();
          Assert.True(FormHarness.Settings.confirmationDisable);
          Assert.True(h.Form.IsDisposed);
        }
      } finally { deleteAutoRestart(); }
    }

    [Fact]
    public void AutoRestartNeedsAWritableWinlogonKey() {
      // With the key gone the form cannot open it for writing, so the box is disabled; finally
      // recreates the key, empty.
      Registry.LocalMachine.DeleteSubKeyTree(WinlogonKey, false);
      try {
        using (FormHarness h = new FormHarness()) {
          h.SelectTab("tabAdvanced");
          CheckBox autoRestart = h.Get<CheckBox>("cbDisableAutorestart");
          Assert.False(autoRestart.Enabled);
          Assert.EndsWith("Admin rights required", autoRestart.Text);
        }
      } finally { Registry.LocalMachine.CreateSubKey(WinlogonKey); }
    }

    [Fact]
    public void RestartGroupIsForNonAdminAndResetAllResetsSettings() {
      using (FormHarness h = new FormHarness()) {
        Assert.Equal(!Form1.IsAdministrator(), h.Get<GroupBox>("gbRestart").Enabled);
        FormHarness.Settings.menuMaxChar = 99; FormHarness.Settings.Save();
        // The handler is called directly and its question answered Yes; the reset must bring
        // menuMaxChar from the saved 99 back to 60.
        var texts = h.Answer(() => h.Call("btnResetAll_Click", null, EventArgs.Empty), DialogResult.Yes);
        Assert.Contains("Reset all and restart", texts[0]);
        // The restart itself starts the entry assembly, which the test host does not have.
        Assert.Equal(60, FormHarness.Settings.menuMaxChar);
      }
    }
  }
}
