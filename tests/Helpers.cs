using System.Reflection;
using SkiaSharp;
using ZenriVel.MotionEffectUI;
using ZenriVel.Sequence.MotionEffects;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenriVel.MotionEffectUI.Tests;

public enum Shape { Circle, Square, Star }

/// <summary>
/// The host's part: an effect with the given parameters.
/// </summary>
public sealed class TestEffect : EffectBase {
    private readonly Parm[] parms;

    public TestEffect(params Parm[] parms) {
        this.parms = parms;
    }

    public int UICreatedCalls { get; private set; }

    public override Parm[] GetParmsUI() {
        return parms;
    }

    public override void OnUICreated() {
        UICreatedCalls++;
    }
}

public static class Helpers {
    public static TableLayoutPanel CreatePanel(params Parm[] parms) {
        return Utils.CreateUI(new TestEffect(parms), Padding.Empty, Padding.Empty).panel;
    }

    public static IEnumerable<T> All<T>(this Control control) where T : Control {
        foreach (Control child in control.Controls) {
            if (child is T match) {
                yield return match;
            }
            foreach (var grandChild in child.All<T>()) {
                yield return grandChild;
            }
        }
    }

    public static T One<T>(this Control control) where T : Control {
        return control.All<T>().Single();
    }

    /// <summary>
    /// Calls a protected event method of a control, as the window system would.
    /// </summary>
    public static void Raise(this Control control, string method, EventArgs args) {
        typeof(Control)
            .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(control, new object[] { args });
    }

    /// <summary>
    /// How long AnswerDialogs lets the forms that action opens stay open.
    /// </summary>
    private static readonly TimeSpan DialogTimeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Runs action, answering each modal form that it opens, in turn, with the next of answers.
    /// A form that no answer is left for, whose answer throws, or that is still open after
    /// DialogTimeout is closed, and the test fails saying what it was.
    /// </summary>
    public static void AnswerDialogs(Action action, params Action<Form>[] answers) {
        var before = Application.OpenForms.Cast<Form>().ToList();
        var opened = new List<Form>();
        var timedOut = new HashSet<Form>();
        var faults = new List<string>();
        var deadline = DateTime.UtcNow + DialogTimeout;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) => {
            var open = Application.OpenForms.Cast<Form>().Where(form => !before.Contains(form) && form.Visible).ToList();
            if (DateTime.UtcNow > deadline) {
                // Newest first: a dialog that another one opened ends before it.
                foreach (var form in Enumerable.Reverse(open)) {
                    if (timedOut.Add(form)) {
                        faults.Add($"{Describe(form)} was still open after {DialogTimeout.TotalSeconds} s");
                    }
                    form.Close();
                }
                return;
            }
            foreach (var form in open.Except(opened).ToList()) {
                opened.Add(form);
                var answer = opened.Count <= answers.Length ? answers[opened.Count - 1] : null;
                // Answered after this tick: Mono fires no tick while one runs, so a tick that waited
                // in a dialog's answer could not see the forms that the answer opens.
                form.BeginInvoke(new Action(() => {
                    try {
                        if (answer == null) {
                            throw new InvalidOperationException("no answer was left for it");
                        }
                        answer(form);
                    } catch (Exception e) {
                        faults.Add($"{Describe(form)}: {e.Message}");
                        form.Close();
                    }
                }));
            }
        };
        timer.Start();
        action();
        Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        Assert.Equal(answers.Length, opened.Count);
    }

    private static string Describe(Form form) {
        // Mono's message box draws its text rather than holding it in a control.
        var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
        return $"{form.GetType().Name} \"{form.Text}\"" + (message == null ? "" : $" saying \"{message}\"");
    }

    /// <summary>
    /// Answers an open-file dialog by typing path and pressing Open, once the dialog lists the
    /// entry named listed (path's own name unless given): Mono lists the folder on a thread of its
    /// own, which must be done before the dialog closes. The dialog's folder must list no picture:
    /// Mono then makes thumbnails on another thread, which deadlocks with Open.
    /// </summary>
    public static Action<Form> ChooseFile(string path, string? listed = null) {
        listed ??= Path.GetFileName(path);
        return form => {
            var list = form.One<ListView>();
            while (form.Visible && !list.Items.Cast<ListViewItem>().Any(item => item.Text == listed)) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            if (!form.Visible) {
                throw new InvalidOperationException($"it closed before it listed {listed}");
            }
            form.All<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            form.All<Button>().First(button => button.Text == "Open").PerformClick();
        };
    }

    /// <summary>
    /// Paints control into a bitmap, as the window system would; the caller disposes it.
    /// </summary>
    public static Bitmap PaintToBitmap(this Control control) {
        var bitmap = new Bitmap(control.Width, control.Height);
        using var graphics = Graphics.FromImage(bitmap);
        control.Raise("OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
        return bitmap;
    }

    public static void Mouse(this Control control, string method, int x, int y) {
        control.Raise(method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    public static MorphPoints Points(int ax, int ay, int bx, int by, int cx, int cy, int dx, int dy) {
        return new MorphPoints(new SKPointI(ax, ay), new SKPointI(bx, by), new SKPointI(cx, cy), new SKPointI(dx, dy));
    }
}

/// <summary>
/// A folder of the test's own for the files it makes, where Mono's file dialog opens. Mono opens
/// the dialog in the folder that it showed last, remembered in ~/.mono/mwf_config: one that is gone
/// sends it to a Desktop folder that a server lacks, where Open stops at a message box, and one with
/// pictures in it can deadlock it (see ChooseFile). The dialog is pointed here instead, and the
/// remembered state, which Mono writes back when the process ends, is written into this folder, so
/// the user's file stays as it was. Dispose deletes the folder, and so the write at the end fails.
/// </summary>
public sealed class TempFolder : IDisposable {
    public TempFolder() {
        Directory.CreateDirectory(FullName);
        var config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
        if (config == null) {
            return;  // not Mono's WinForms
        }
        config.GetMethod("SetValue")!.Invoke(null, new object[] { "FileDialog", "LastFolder", FullName });
        config.GetNestedType("MWFConfigInstance", BindingFlags.NonPublic)!
            .GetField("full_file_name", BindingFlags.Static | BindingFlags.NonPublic)!
            .SetValue(null, Path.Combine(FullName, "mwf_config"));
    }

    public string FullName { get; } = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    /// <summary>
    /// Writes a file of the given name, which may lead through a subfolder, and text here and
    /// returns its path.
    /// </summary>
    public string Write(string name, string text) {
        var path = Path.Combine(FullName, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
        return path;
    }

    public void Dispose() {
        Directory.Delete(FullName, true);
    }
}
