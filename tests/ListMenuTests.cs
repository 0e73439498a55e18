/*
 * Exercises the context menu of the list on the Current tab. Each test starts explorer processes,
 * waits until the list shows one row per process, then opens ctxMenuStripListview over the list
 * and clicks its items by name. The check items reshape the rows' Checked flags, while the kill,
 * end and info items act on the checked or selected rows. The tests confirm the results through
 * process exit, the row count and the clipboard. Rows disappear as their processes end, so row
 * indexes shift between steps.
 */
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace restartexplorer.Tests {
  public class ListMenuTests {
    /// <summary>
    /// Switches to the Current tab and waits until exactly count rows appear; the assertion fails
    /// if the row count never settles on count.
    /// </summary>
    private static ListView OpenCurrentList(FormHarness h, int count) {
      h.SelectTab("tabCurrent");
      Assert.True(FormHarness.WaitFor(() => h.Rows("listViewCurrent").Count == count));
      return h.Get<ListView>("listViewCurrent");
    }

    /// <summary>
    /// Callers reopen the menu after changing checks or selection and before reading Enabled or
    /// clicking, so the menu reflects the list's current state.
    /// </summary>
    private static void OpenMenu(FormHarness h, ListView list) {
      h.Get<ContextMenuStrip>("ctxMenuStripListview").Show(list, new Point(5, 5));
    }

    [Fact]
    public void CheckedAndSelectedItemsAreKilledOrEnded() {
      using (FormHarness h = new FormHarness()) {
        // The exit checks below assume rows are listed in start order, so row k holds procs[k]
        // until rows start disappearing.
        Process[] procs = Enumerable.Range(0, 4).Select(i => FormHarness.StartExplorer(i.ToString())).ToArray();
        ListView list = OpenCurrentList(h, 4);
        list.Items[0].Checked = true;
        OpenMenu(h, list);
        // Inverse flips every row: with only row 0 checked, the result is false, true, true, true.
        h.Get<ToolStripMenuItem>("inverseCheckedMenu").PerformClick();
        Assert.Equal(new[] { false, true, true, true }, list.Items.Cast<ListViewItem>().Select(i => i.Checked));
        h.Get<ToolStripMenuItem>("noneCheckedMenu").PerformClick();
        Assert.Empty(list.CheckedItems);
        h.Get<ToolStripMenuItem>("allCheckedMenu").PerformClick();
        Assert.Equal(4, list.CheckedItems.Count);

        // Kill and End act on each checked row's PID; End goes through taskkill.
        list.Items[2].Checked = false; list.Items[3].Checked = false;
        OpenMenu(h, list);
        Assert.True(h.Get<ToolStripMenuItem>("endCheckedMenu").Enabled);
        // With only rows 0 and 1 checked, Kill must end exactly procs[0] and procs[1]; each
        // WaitForExit allows up to 3000 ms.
        h.Get<ToolStripMenuItem>("killCheckedMenu").PerformClick();
        Assert.True(procs[0].WaitForExit(3000) && procs[1].WaitForExit(3000));
        // The killed rows drop out, so the two survivors become rows 0 and 1.
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewCurrent").Count == 2));
        // Row 0 now holds procs[2], so this exercises End on a single checked row.
        list.Items[0].Checked = true;
        OpenMenu(h, list);
        h.Get<ToolStripMenuItem>("endCheckedMenu").PerformClick();
        Assert.True(procs[2].WaitForExit(3000));
        Assert.True(FormHarness.WaitFor(() => h.Rows("listViewCurrent").Count == 1));

        // After End, one row is left at index 0 and holds procs[3]; this time selection, not a
        // check, picks it.
        list.Items[0].Selected = true;
        OpenMenu(h, list);
        Assert.True(h.Get<ToolStripMenuItem>("clearSelectionMenu").Enabled);
        h.Get<ToolStripMenuItem>("endSelectedMenu").PerformClick();
        Assert.True(procs[3].WaitForExit(3000));
      }
    }

    [Fact]
    public void KillSelectedEndsTheSelectedRowAndClearRemovesSelectionAndChecks() {
      using (FormHarness h = new FormHarness()) {
        Process first = FormHarness.StartExplorer(), second = FormHarness.StartExplorer();
        ListView list = OpenCurrentList(h, 2);
        // Clear must remove both the check on row 1 and the selection on row 0.
        list.Items[1].Checked = true; list.Items[0].Selected = true;
        OpenMenu(h, list);
        h.Get<ToolStripMenuItem>("clearSelectionMenu").PerformClick();
        Assert.Empty(list.CheckedItems); Assert.Empty(list.SelectedItems);

        // Finds the row by the PID in its second column, so the test does not depend on row order.
        list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == second.Id.ToString()).Selected = true;
        OpenMenu(h, list);
        Assert.True(h.Get<ToolStripMenuItem>("killSelectedMenu").Enabled);
        h.Get<ToolStripMenuItem>("killSelectedMenu").PerformClick();
        Assert.True(second.WaitForExit(3000));
        // first must still run, which shows Kill Selected touches only the selected row.
        Assert.False(first.HasExited);
      }
    }

    [Fact]
    public void InfoShowsTheSelectedRowCutToMaxCharacterAndCopyCopiesItWhole() {
      // A cap of 20 characters cuts the Info drop-down text, while the copy is checked to hold the
      // full command line.
      using (FormHarness h = new FormHarness(s => s.menuMaxChar = 20)) {
        Process p = FormHarness.StartExplorer("with a long command line");
        ListView list = OpenCurrentList(h, 1);
        list.Items[0].Selected = true;
        OpenMenu(h, list);
        ToolStripMenuItem info = h.Get<ToolStripMenuItem>("infoMenu");
        Assert.True(info.Enabled);
        Assert.True(h.Get<ToolStripMenuItem>("openFolderMenu").Enabled && h.Get<ToolStripMenuItem>("virusTotalMenu").Enabled);
        // Drop-down index 1 holds the PID line and index 5 the command line, whose cut length of
        // 20 includes its label.
        Assert.Equal("PID: " + p.Id, info.DropDownItems[1].Text);
        Assert.StartsWith("Command line: ", info.DropDownItems[5].Text);
        Assert.Equal(20, info.DropDownItems[5].Text.Length);

        // Index 7 is the copy item; empty lines are dropped before counting, leaving six lines.
        info.DropDownItems[7].PerformClick();
        string[] lines = Clipboard.GetText().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(6, lines.Length);
        Assert.Equal("Number: 1.", lines[0]);
        Assert.EndsWith("explorer.exe with a long command line", lines[5]);
      }
    }
  }
}
