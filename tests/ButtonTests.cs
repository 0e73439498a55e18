using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace restartexplorer.Tests {
  public class ButtonTests {
    [Fact]
    public void KillAllAsksFirstAndKillFakeDoesNot() {
      using (FormHarness h = new FormHarness()) {
        Process p = FormHarness.StartExplorer();
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbCountFake").Text == "1"));
        // Kill All is enabled for two classes or more, and every instance here is Fake.
        System.Action killAll = () => h.Call("btnAllKill_Click", null, System.EventArgs.Empty);
        string question = h.Answer(killAll, DialogResult.No).Single();
        Assert.Contains("Kill all explorer.exe", question);
        Assert.Contains("Disable confirmation: Advanced tab", question);
        // WaitForExit(500) returning false shows the process still ran half a second after the No.
        Assert.False(p.WaitForExit(500));
        h.Answer(killAll, DialogResult.Yes);
        Assert.True(p.WaitForExit(3000));
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbCountFake").Text == "0"));

        Process fake = FormHarness.StartExplorer();
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbCountFake").Text == "1"));
        // An empty list means Fake Kill opened no message box.
        Assert.Empty(h.Answer(h.Get<Button>("btnFakeKill").PerformClick));
        Assert.True(fake.WaitForExit(3000));
      }
    }

    [Fact]
    public void KillAllSkipsTheQuestionWhenConfirmationIsDisabled() {
      // The setting is saved before the form opens, so the form reads it from the start.
      using (FormHarness h = new FormHarness(s => s.confirmationDisable = true)) {
        Process p = FormHarness.StartExplorer();
        Assert.Empty(h.Answer(() => h.Call("btnAllKill_Click", null, System.EventArgs.Empty)));
        Assert.True(p.WaitForExit(3000));
      }
    }

    [Fact]
    public void StartMainRunsExplorerAndStartOtherGivesItThisPc() {
      using (FormHarness h = new FormHarness()) {
        // In admin mode each start asks first.
        DialogResult[] answers = h.Get<GroupBox>("gbRestart").Enabled ? new DialogResult[0] : new[] { DialogResult.Yes };
        h.Answer(h.Get<Button>("btnMainStart").PerformClick, answers);
        h.Answer(h.Get<Button>("btnOtherStart").PerformClick, answers);
        h.SelectTab("tabCurrent");
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewCurrent").Count == 2));
        // Column 5 holds the command line; sorting puts the one without an argument first.
        string[] commandLines = h.Rows("listViewCurrent").Select(r => r.Split('|')[5]).OrderBy(c => c).ToArray();
        // Mono gives the path that it found on PATH.
        Assert.EndsWith("/stubs/bin/explorer.exe", commandLines[0]);
        // Other Start passes this argument after the path.
        Assert.EndsWith("/stubs/bin/explorer.exe ::{20d04fe0-3aea-1069-a2d8-08002b30309d}", commandLines[1]);
      }
    }
  }
}
