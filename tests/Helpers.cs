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
            .GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
            .Invoke(control, new object[] { args });
    }

    /// <summary>
    /// Runs action, answering each modal form that it opens, in turn, with the next of answers.
    /// </summary>
    public static void AnswerDialogs(Action action, params Action<Form>[] answers) {
        var seen = Application.OpenForms.Cast<Form>().ToList();
        var answered = 0;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) => {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !seen.Contains(f) && f.Visible);
            if (form != null && answered < answers.Length) {
                seen.Add(form);
                answers[answered++](form);
            }
        };
        timer.Start();
        action();
        Assert.Equal(answers.Length, answered);
    }

    /// <summary>
    /// Answers an open-file dialog by typing path and pressing Open.
    /// </summary>
    public static Action<Form> ChooseFile(string path) {
        return form => {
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
