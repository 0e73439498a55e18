// Stand-in for System.Windows.Forms.DataVisualization (the Chart control): Mono's build throws
// NotImplementedException in Chart.BeginInit, so a form holding one cannot open. Only the members
// that restartexplorer uses. The Chart paints each enabled series as a line over the Y axis range
// (its Minimum, Maximum and Interval, or the data's range where they are NaN), the legend of the
// series shown in it (after raising CustomizeLegend) and axis labels formatted through FormatNumber.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting {
  public enum SeriesChartType { Line, Spline }

  public enum Docking { Left }

  public enum ChartElementType { AxisLabels }

  public enum LegendImageStyle { Line, Rectangle }

  public class Chart : Control, ISupportInitialize {
    public Chart() {
      ChartAreas = new ChartElementCollection<ChartArea>(this);
      Legends = new ChartElementCollection<Legend>(this);
      Series = new ChartElementCollection<Series>(this);
      DoubleBuffered = true; ResizeRedraw = true; BackColor = Color.White;
    }

    public ChartElementCollection<ChartArea> ChartAreas { get; }
    public ChartElementCollection<Legend> Legends { get; }
    public ChartElementCollection<Series> Series { get; }

    public event EventHandler<CustomizeLegendEventArgs> CustomizeLegend;
    public event EventHandler<FormatNumberEventArgs> FormatNumber;

    public void BeginInit() { }

    public void EndInit() { }

    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      if (ChartAreas.Count == 0) { return; }
      ChartArea area = ChartAreas[0];
      RectangleF bounds = new RectangleF(ClientSize.Width * area.Position.X / 100, ClientSize.Height * area.Position.Y / 100,
        ClientSize.Width * area.Position.Width / 100, ClientSize.Height * area.Position.Height / 100);
      List<Series> shown = Series.Where(s => s.Enabled).ToList();
      if (Legends.Count > 0) { bounds = PaintLegend(e.Graphics, Legends[0], shown, bounds); }
      PaintArea(e.Graphics, area, shown, bounds);
    }

    // Draws the legend docked at the left of bounds and returns the room left for the chart area.
    private RectangleF PaintLegend(Graphics g, Legend legend, List<Series> shown, RectangleF bounds) {
      LegendItemsCollection items = new LegendItemsCollection();
      foreach (Series s in shown.Where(s => s.IsVisibleInLegend)) { items.Add(new LegendItem(s.Name, s.Color)); }
      CustomizeLegend?.Invoke(this, new CustomizeLegendEventArgs(items));
      if (items.Count == 0) { return bounds; }
      Font font = legend.Font ?? Font;
      float lineHeight = font.GetHeight(g) + 4, symbol = lineHeight - 6, pad = legend.BorderWidth + 4;
      float width = items.Max(i => g.MeasureString(i.Name, font).Width) + symbol + 3 * pad;
      float height = items.Count * lineHeight + 2 * pad;
      RectangleF box = new RectangleF(bounds.X + 2, bounds.Y + (bounds.Height - height) / 2, width, height);
      if (legend.BorderWidth > 0) {
        using (Pen border = new Pen(legend.BorderColor, legend.BorderWidth)) { g.DrawRectangle(border, box.X, box.Y, box.Width, box.Height); }
      }
      for (int i = 0; i < items.Count; i++) {
        LegendItem item = items[i];
        float y = box.Y + pad + i * lineHeight;
        RectangleF mark = new RectangleF(box.X + pad, y + 3, symbol, symbol);
        if (item.ImageStyle == LegendImageStyle.Rectangle) {
          using (Brush brush = new SolidBrush(item.Color)) { g.FillRectangle(brush, mark); }
        } else {
          using (Pen pen = new Pen(item.Color, 2)) { g.DrawLine(pen, mark.Left, mark.Top + symbol / 2, mark.Right, mark.Top + symbol / 2); }
        }
        using (Brush text = new SolidBrush(ForeColor)) { g.DrawString(item.Name, font, text, mark.Right + pad, y); }
      }
      return RectangleF.FromLTRB(box.Right + 2, bounds.Top, bounds.Right, bounds.Bottom);
    }

    private void PaintArea(Graphics g, ChartArea area, List<Series> shown, RectangleF bounds) {
      int pointCount = Series.Count == 0 ? 0 : Series.Max(s => s.Points.YValues.Count);
      // Points are numbered from 1 on the X axis; the margin adds one step at each end.
      double margin = area.AxisX.IsMarginVisible ? 1 : 0;
      double xMin = IsSet(area.AxisX.Minimum) ? area.AxisX.Minimum : 1 - margin;
      double xMax = IsSet(area.AxisX.Maximum) ? area.AxisX.Maximum : Math.Max(pointCount, 2) + margin;
      double xInterval = IsSet(area.AxisX.Interval) ? area.AxisX.Interval : NiceInterval(xMax - xMin);
      List<double> values = shown.SelectMany(s => s.Points.YValues).ToList();
      double yMin = IsSet(area.AxisY.Minimum) ? area.AxisY.Minimum : (values.Count > 0 ? values.Min() : 0);
      double yMax = IsSet(area.AxisY.Maximum) ? area.AxisY.Maximum : (values.Count > 0 ? values.Max() : 0);
      if (yMax <= yMin) { yMax = yMin + 1; }
      double yInterval = IsSet(area.AxisY.Interval) ? area.AxisY.Interval : NiceInterval(yMax - yMin);
      if (!IsSet(area.AxisY.Maximum)) { yMax = yMin + Math.Ceiling((yMax - yMin) / yInterval) * yInterval; }
      List<double> xTicks = Ticks(xMin, xMax, xInterval), yTicks = Ticks(yMin, yMax, yInterval);
      List<string> xLabels = xTicks.Select(v => FormatLabel(v, area.AxisX.LabelStyle.Format)).ToList();
      List<string> yLabels = yTicks.Select(v => FormatLabel(v, area.AxisY.LabelStyle.Format)).ToList();
      Font xFont = area.AxisX.LabelStyle.Font ?? Font, yFont = area.AxisY.LabelStyle.Font ?? Font;
      float labelWidth = yLabels.Count == 0 ? 0 : yLabels.Max(l => g.MeasureString(l, yFont).Width);
      float lastLabel = xLabels.Count == 0 ? 0 : g.MeasureString(xLabels.Last(), xFont).Width / 2;
      RectangleF plot = RectangleF.FromLTRB(bounds.Left + labelWidth + 4, bounds.Top + yFont.GetHeight(g) / 2 + 2,
        bounds.Right - lastLabel - 2, bounds.Bottom - xFont.GetHeight(g) - 6);
      if (plot.Width <= 0 || plot.Height <= 0) { return; }
      Func<double, float> toX = v => plot.Left + (float)((v - xMin) / (xMax - xMin) * plot.Width);
      Func<double, float> toY = v => plot.Bottom - (float)((v - yMin) / (yMax - yMin) * plot.Height);
      using (Pen xGrid = new Pen(area.AxisX.MajorGrid.LineColor), yGrid = new Pen(area.AxisY.MajorGrid.LineColor))
      using (Brush text = new SolidBrush(ForeColor)) {
        for (int i = 0; i < xTicks.Count; i++) {
          float x = toX(xTicks[i]); g.DrawLine(xGrid, x, plot.Top, x, plot.Bottom);
          SizeF size = g.MeasureString(xLabels[i], xFont); g.DrawString(xLabels[i], xFont, text, x - size.Width / 2, plot.Bottom + 3);
        }
        for (int i = 0; i < yTicks.Count; i++) {
          float y = toY(yTicks[i]); g.DrawLine(yGrid, plot.Left, y, plot.Right, y);
          SizeF size = g.MeasureString(yLabels[i], yFont); g.DrawString(yLabels[i], yFont, text, plot.Left - size.Width - 3, y - size.Height / 2);
        }
      }
      using (Pen xLine = new Pen(area.AxisX.LineColor), yLine = new Pen(area.AxisY.LineColor)) {
        g.DrawLine(xLine, plot.Left, plot.Bottom, plot.Right, plot.Bottom); g.DrawLine(yLine, plot.Left, plot.Top, plot.Left, plot.Bottom);
      }
      // Values outside the axis range are cut off at the plot's edges.
      g.SetClip(plot);
      foreach (Series s in shown) {
        if (s.Points.YValues.Count < 2) { continue; }
        PointF[] points = s.Points.YValues.Select((v, i) => new PointF(toX(i + 1), toY(v))).ToArray();
        using (Pen pen = new Pen(s.Color, s.BorderWidth)) {
          if (s.ChartType == SeriesChartType.Spline) { g.DrawCurve(pen, points, s.LineTension); } else { g.DrawLines(pen, points); }
        }
      }
      g.ResetClip();
    }

    private static bool IsSet(double value) { return !double.IsNaN(value); }

    // An interval of 1, 2 or 5 times a power of ten that gives at most about eight steps over the range.
    private static double NiceInterval(double range) {
      double raw = range / 8, power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
      foreach (double step in new double[] { 1, 2, 5 }) { if (step * power >= raw) { return step * power; } }
      return 10 * power;
    }

    private static List<double> Ticks(double min, double max, double interval) {
      List<double> ticks = new List<double>();
      for (int i = 0; min + i * interval <= max + interval * 1e-9; i++) { ticks.Add(Math.Round(min + i * interval, 10)); }
      return ticks;
    }

    private string FormatLabel(double value, string format) {
      FormatNumberEventArgs args = new FormatNumberEventArgs(value, format);
      FormatNumber?.Invoke(this, args);
      return args.LocalizedValue;
    }
  }

  public class ChartElementCollection<T> : Collection<T> where T : ChartNamedElement {
    private readonly Chart chart;

    internal ChartElementCollection(Chart chart) { this.chart = chart; }

    public T this[string name] { get { return this.First(x => x.Name == name); } }

    protected override void InsertItem(int index, T item) { item.Chart = chart; base.InsertItem(index, item); chart.Invalidate(); }

    protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
  }

  public abstract class ChartNamedElement {
    public string Name { get; set; }

    internal Chart Chart { get; set; }
  }

  public class ChartArea : ChartNamedElement {
    public Axis AxisX { get; } = new Axis();
    public Axis AxisY { get; } = new Axis();
    public ElementPosition Position { get; set; } = new ElementPosition(0, 0, 100, 100);

    // The scale is worked out from the points at each paint, so this only asks for one.
    public void RecalculateAxesScale() { Chart?.Invalidate(); }
  }

  public class Axis {
    public double Minimum { get; set; } = double.NaN;
    public double Maximum { get; set; } = double.NaN;
    /// <summary>
    /// Interval is NaN for automatic in this stub, and PaintArea then picks a 1, 2 or 5 step; the
    /// .NET Framework Axis uses 0 for an automatic interval.
    /// </summary>
    public double Interval { get; set; } = double.NaN;
    public bool IsMarginVisible { get; set; } = true;
    public Color LineColor { get; set; } = Color.Black;
    public Grid MajorGrid { get; } = new Grid();
    public LabelStyle LabelStyle { get; } = new LabelStyle();
  }

  public class Grid {
    public Color LineColor { get; set; } = Color.Black;
  }

  public class LabelStyle {
    public string Format { get; set; } = "";
    public Font Font { get; set; }
  }

  public class ElementPosition {
    public ElementPosition(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }

    public float X { get; }
    public float Y { get; }
    public float Width { get; }
    public float Height { get; }
  }

  public class Legend : ChartNamedElement {
    public Color BorderColor { get; set; } = Color.Black;
    public int BorderWidth { get; set; } = 1;
    /// <summary>
    /// Docking is stored but never read: the legend is always drawn at the left, whereas the .NET
    /// Framework Legend defaults to Right and honours each docking side.
    /// </summary>
    public Docking Docking { get; set; } = Docking.Left;
    public Font Font { get; set; }
  }

  public class Series : ChartNamedElement {
    private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

    public int BorderWidth { get; set; } = 1;
    public Color Color { get; set; } = Color.Black;
    /// <summary>
    /// ChartArea and Legend are stored but not read, so every enabled series goes into the first
    /// area and the first legend, unlike the .NET Framework Chart, which places each series by
    /// these names.
    /// </summary>
    public string ChartArea { get; set; }
    public string Legend { get; set; }
    public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
    public bool IsVisibleInLegend { get; set; } = true;
    public bool Enabled { get; set; } = true;
    public DataPointCollection Points { get; } = new DataPointCollection();

    public void SetCustomProperty(string name, string propertyValue) { customProperties[name] = propertyValue; }

    // A spline's LineTension custom property, 0.5 where it is not set.
    internal float LineTension {
      get { string value; return customProperties.TryGetValue("LineTension", out value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0.5f; }
    }
  }

  public class DataPointCollection {
    internal List<double> YValues { get; } = new List<double>();

    public int AddY(double yValue) { YValues.Add(yValue); return YValues.Count - 1; }

    public void Clear() { YValues.Clear(); }
  }

  public class FormatNumberEventArgs : EventArgs {
    internal FormatNumberEventArgs(double value, string format) {
      // ElementType is always AxisLabels because this stub raises FormatNumber only for axis
      // labels; the .NET Framework Chart raises it for other elements as well, such as data point
      // labels.
      Value = value; Format = format; ElementType = ChartElementType.AxisLabels;
      // Format is ignored here and the value is written in the current culture's default form,
      // whereas the .NET Framework Chart hands LocalizedValue over already formatted with it.
      LocalizedValue = value.ToString(CultureInfo.CurrentCulture);
    }

    public double Value { get; }
    public string Format { get; }
    public ChartElementType ElementType { get; }
    public string LocalizedValue { get; set; }
  }

  public class CustomizeLegendEventArgs : EventArgs {
    internal CustomizeLegendEventArgs(LegendItemsCollection legendItems) { LegendItems = legendItems; }

    public LegendItemsCollection LegendItems { get; }
  }

  public class LegendItemsCollection : Collection<LegendItem> { }

  public class LegendItem {
    internal LegendItem(string name, Color color) {
      Name = name; Color = color;
      Cells = new LegendCellCollection { new LegendCell(this) };
    }

    public string Name { get; }
    public Color Color { get; }
    public LegendImageStyle ImageStyle { get; set; } = LegendImageStyle.Line;
    public LegendCellCollection Cells { get; }
  }

  public class LegendCellCollection : Collection<LegendCell> { }

  public class LegendCell {
    internal LegendCell(LegendItem legendItem) { LegendItem = legendItem; }

    public LegendItem LegendItem { get; }
  }
}
