/*
 * Opens the CPU tab and waits for the chart to draw labels through Form1's FormatNumber handler.
 * It then works the graph's context menu: hiding and showing series, auto scale, the legend toggle
 * and clearing the history queue.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace restartexplorer.Tests {
  public class CpuGraphTests {
    [Fact]
    public void GraphDrawsLabelledSeriesAndItsMenuShowsScalesAndClears() {
      Properties.Settings settings = FormHarness.Settings;
      using (FormHarness h = new FormHarness()) {
        h.SelectTab("tabCpuUsage");
        Chart chart = h.Get<Chart>("chart1");
        List<string> labels = new List<string>();
        chart.FormatNumber += (s, e) => labels.Add(e.LocalizedValue);
        // The chart is drawn again after each pass; its labels come from Form1's FormatNumber.
        Assert.True(FormHarness.WaitFor(() => labels.Contains("Now")));
        Assert.Contains("-30s", labels); Assert.Contains("20%", labels);
        // The queue holds 61 samples, and the newest must be a reading not below zero.
        Assert.Equal(61, h.GraphValues("cpu").Count);
        Assert.True(h.GraphValues("cpu")[60] >= 0);

        ToolStripMenuItem show = h.Get<ToolStripMenuItem>("showMenu");
        show.ShowDropDown();
        h.Get<ToolStripMenuItem>("mainMenu").PerformClick();
        h.Get<ToolStripMenuItem>("systemMenu").PerformClick();
        // Each item click turns its own series off and leaves Fake alone.
        Assert.False(chart.Series["Main"].Enabled); Assert.False(chart.Series["System"].Enabled);
        Assert.True(chart.Series["Fake"].Enabled);
        h.Get<ToolStripMenuItem>("selectAllMenu").PerformClick();
        Assert.True(chart.Series["Main"].Enabled && chart.Series["System"].Enabled && settings.graphMain);

        // Auto scale leaves the Y maximum unset (NaN), so the axis follows the data.
        h.Get<ToolStripMenuItem>("autoScaleMenu").PerformClick();
        Assert.True(double.IsNaN(chart.ChartAreas[0].AxisY.Maximum));
        h.Get<ToolStripMenuItem>("legendMenu").PerformClick();
        Assert.False(chart.Series["Fake"].IsVisibleInLegend);
        // A click on the chart puts Fake back in the legend.
        FormHarness.Raise(chart, "OnClick");
        Assert.True(chart.Series["Fake"].IsVisibleInLegend);

        h.Get<ToolStripMenuItem>("clearMenu").PerformClick();
        // The clear item stays checked until the clear has been done.
        Assert.True(FormHarness.WaitFor(() => !h.Get<ToolStripMenuItem>("clearMenu").Checked));
        Assert.Equal(-1.1, h.GraphValues("cpu")[0]);
      }
    }
  }
}
