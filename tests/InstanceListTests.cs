/*
 * Checks how Form1 lists and classes explorer.exe instances: the per-class counters and kill
 * buttons, sorting of the current list, the move of an ended process to the stopped list, and the
 * Main, Other or Fake class given by path and command line. The tests wait on label and row text
 * while the form's timer updates them.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace restartexplorer.Tests {
  public class InstanceListTests {
    [Fact]
    public void WatchCountsEachClassAndEnablesItsKillButton() {
      using (FormHarness h = new FormHarness()) {
        FormHarness.StartExplorer(); FormHarness.StartExplorer("x");
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbCountFake").Text == "2"));
        Assert.Equal("2", h.Get<Label>("lbCountAll").Text);
        Assert.Equal("0", h.Get<Label>("lbCountMain").Text);
        Assert.Equal("0.00%", h.Get<Label>("lbCpuFake").Text);
        Assert.True(h.Get<Button>("btnFakeKill").Enabled);
        Assert.False(h.Get<Button>("btnMainKill").Enabled);
        // One class alone does not enable Kill All.
        Assert.False(h.Get<Button>("btnAllKill").Enabled);
      }
    }

    [Fact]
    public void CurrentListSortsByColumnUnsortsOnSecondClickAndKeepsChecks() {
      using (FormHarness h = new FormHarness()) {
        Process second = FormHarness.StartExplorer("b");
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbCountAll").Text == "1"));
        FormHarness.StartExplorer("a");
        h.SelectTab("tabCurrent");
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewCurrent").Count == 2));
        ListView list = h.Get<ListView>("listViewCurrent");
        // Rows start with a numbering cell and the process id; b was seen first, so it heads the
        // unsorted list.
        Assert.Equal(new[] { "1.", second.Id.ToString() }, h.Rows("listViewCurrent")[0].Split('|').Take(2));
        Assert.Matches("stubs/bin/explorer\\|.*explorer.exe b$", h.Rows("listViewCurrent")[0]);
        Assert.Equal("red", list.Items[0].ImageKey);
        // The check goes on b's row so that it can be followed through both sorts.
        list.Items[0].Checked = true;

        MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
        // A click on column 5 sorts by command line and puts a first; the header gets an arrow,
        // and the check moves with b to index 1.
        columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(5) });
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewCurrent")[0].EndsWith("explorer.exe a")));
        Assert.Equal("Command line \u25BC", list.Columns[5].Text);
        Assert.True(list.Items[1].Checked && !list.Items[0].Checked);

        // A second click on the same column restores the first-seen order and the plain header,
        // and b keeps its check.
        columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(5) });
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewCurrent")[0].EndsWith("explorer.exe b")));
        Assert.Equal("Command line", list.Columns[5].Text);
        Assert.True(list.Items[0].Checked);
      }
    }

    [Fact]
    public void EndedInstanceMovesToStoppedListUntilDeleteItems() {
      using (FormHarness h = new FormHarness()) {
        Process p = FormHarness.StartExplorer();
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbCountAll").Text == "1"));
        p.Kill();
        Assert.True(FormHarness.WaitFor(() => h.Get<Label>("lbCountStop").Text == "1"));
        h.SelectTab("tabStopped");
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewStopped").Count == 1));
        string[] cells = h.Rows("listViewStopped")[0].Split('|');
        Assert.Equal(p.Id.ToString(), cells[1]);
        // Cells 2 and 3 hold times, and the one in cell 3 must not be earlier.
        Assert.True(DateTime.Parse(cells[3]) >= DateTime.Parse(cells[2]));

        h.Get<ToolStripMenuItem>("deleteItemsCtxMenu").PerformClick();
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewStopped").Count == 0));
        Assert.Equal("0", h.Get<Label>("lbCountStop").Text);
      }
    }

    /// <summary>
    /// A path other than the system explorer.exe gives Fake, but "???" gives Other. With the system
    /// path, names match case-insensitively: a bare, quoted or /nouaccheck command line gives Main,
    /// and a /factory or folder argument or "???" gives Other.
    /// </summary>
    [Theory]
    [InlineData("/usr/bin/explorer", "explorer.exe", "Fake")]
    [InlineData("???", "explorer.exe", "Other")]
    [InlineData("explorer.exe", "???", "Other")]
    [InlineData("explorer.exe", "explorer.exe /factory,{75dff2b7}", "Other")]
    [InlineData("EXPLORER.EXE", "Explorer.exe", "Main")]
    [InlineData("explorer.exe", "\"/windows/explorer.exe\"", "Main")]
    [InlineData("explorer.exe", "explorer.exe /nouaccheck", "Main")]
    [InlineData("explorer.exe", "explorer.exe c:\\users", "Other")]
    public void InstancesAreClassedByPathThenCommandLine(string path, string commandLine, string expected) {
      // Here the system explorer.exe is "explorer.exe": the Windows folder is "" under Mono.
      using (FormHarness h = new FormHarness()) {
        // expItemStruct is private, so reflection builds one and fills in its path and command
        // line.
        Type itemType = typeof(Form1).GetNestedType("expItemStruct", BindingFlags.NonPublic);
        object item = Activator.CreateInstance(itemType);
        itemType.GetField("path").SetValue(item, path);
        itemType.GetField("commandLine").SetValue(item, commandLine);
        Assert.Equal(expected, h.Call("checkExpTypeEnum", item).ToString());
      }
    }
  }
}
