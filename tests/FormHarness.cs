using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace restartexplorer.Tests {
  /// <summary>
  /// Opens Form1 as Program does and reaches its designer fields and handlers, which are private.
  /// Every explorer stand-in is ended before the form opens and after it is disposed.
  /// </summary>
  internal sealed class FormHarness : IDisposable {
    private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
    public readonly Form1 Form;

    /// <summary>Opens the form on the default settings, changed by configure where given.</summary>
    public FormHarness(Action<Properties.Settings> configure = null) {
      EndExplorers();
      // Mono's Reset resets only the values already read, so one read loads them all first.
      bool loaded = Settings.hideAtStart;
      Settings.Reset(); configure?.Invoke(Settings); Settings.Save();
      Form = new Form1();
      Form.Show();
      Pump(300);
    }

    public T Get<T>(string name) { return (T)typeof(Form1).GetField(name, Any).GetValue(Form); }

    public object Call(string name, params object[] args) { return typeof(Form1).GetMethod(name, Any).Invoke(Form, args); }

    internal static Properties.Settings Settings { get { return Properties.Settings.Default; } }

    /// <summary>Processes the form's messages, its timer among them, for the given time.</summary>
    public static void Pump(int milliseconds) {
      Stopwatch sw = Stopwatch.StartNew();
      while (sw.ElapsedMilliseconds < milliseconds) { Application.DoEvents(); Thread.Sleep(5); }
    }

    /// <summary>Pumps until the condition holds, for at most ten seconds.</summary>
    public static bool WaitFor(Func<bool> condition) {
      Stopwatch sw = Stopwatch.StartNew();
      while (!condition()) { if (sw.ElapsedMilliseconds > 10000) { return false; } Application.DoEvents(); Thread.Sleep(5); }
      return true;
    }

    /// <summary>Starts an explorer stand-in (stubs/bin on PATH) with the given arguments.</summary>
    public static Process StartExplorer(string arguments = "") {
      return Process.Start(new ProcessStartInfo("explorer.exe", arguments) { UseShellExecute = false });
    }

    private static void EndExplorers() {
      foreach (Process p in Process.GetProcessesByName("explorer")) { try { p.Kill(); p.WaitForExit(); } catch { } }
    }

    /// <summary>The rows of a list view, each as its cells' texts joined by "|".</summary>
    public List<string> Rows(string listViewName) {
      return Get<ListView>(listViewName).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))).ToList();
    }

    /// <summary>Raises a control's protected event, OnClick or OnMouseEnter for example.</summary>
    public static void Raise(Control control, string onEvent) {
      typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>One field (main, other, fake, all or cpu) of each second in the graph's queue.</summary>
    public List<double> GraphValues(string field) {
      return Get<System.Collections.IEnumerable>("graphQueue").Cast<object>().Select(g => (double)g.GetType().GetField(field).GetValue(g)).ToList();
    }

    public void SelectTab(string tabName) {
      TabControl tabs = Get<TabControl>("tabControl1");
      tabs.SelectedTab = Get<TabPage>(tabName);
      Get<TabPage>(tabName).Focus();
      Pump(50);
    }

    /// <summary>
    /// Answers each message box that the action opens, in order, and returns their texts.
    /// </summary>
    public List<string> Answer(Action action, params DialogResult[] answers) {
      List<string> texts = new List<string>();
      Queue<DialogResult> queue = new Queue<DialogResult>(answers);
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += (s, e) => {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
          if (f.GetType().Name.Contains("MessageBox") && f.Visible && queue.Count > 0) {
            // Mono's message box draws its text itself and keeps it in this field.
            texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            f.DialogResult = queue.Dequeue();
          }
        }
      };
      timer.Start();
      try { action(); } finally { timer.Stop(); timer.Dispose(); }
      return texts;
    }

    public void Dispose() {
      Form.Dispose();
      EndExplorers();
    }
  }
}
