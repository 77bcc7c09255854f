using ZenriVel.MotionEffectUI;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Example;

public enum Easing { None, EaseIn, EaseOut, EaseInOut }

/// <summary>
/// The host's effect: one parameter of every kind that the editors handle.
/// </summary>
public sealed class ShowcaseEffect : EffectBase {
    /// <summary>
    /// One array backs both methods, so the handlers added in OnUICreated sit on the same instances
    /// that GetParmsUI hands to the editors; building new parameters per call would leave the
    /// editors' parameters unobserved.
    /// </summary>
    private readonly Parm[] parms = {
        new ParmBool("Visible", true),
        new ParmDecimal("Opacity", 0.8m, 0, 1, 0.05m, 2),
        new ParmEnum<Easing>("Easing", Easing.EaseInOut),
        new ParmFontName("Font", "DejaVu Sans"),
        new ParmHtmlText("Caption", "<p>Hello <b>world</b></p>"),
        new ParmMovieFile("Movie", ""),
        new ParmPictureFile("Picture", ""),
        new ParmRange("Frequency", 20, 20000, 200, 5000, 5, "{0} Hz - {1} Hz", logScale: true),
        new ParmSides("Enter from", true, false, false, false),
        new ParmStartStop("Brightness", 0, 100, "Start", "End", new[] { new ParmPreset("Off", 0), new ParmPreset("Full", 100) }, true),
        new ParmStringArray("Layer", new[] { "Background", "Middle", "Foreground" }, 1),
        new ParmMorphPoints("Morph", MorphPoints.LeftToRight)
    };

    public override Parm[] GetParmsUI() {
        return parms;
    }

    public override void OnUICreated() {
        foreach (var parm in parms) {
            // Each loop pass has its own parm variable, so every handler reports the parameter it
            // was attached to.
            parm.ValueChanged += (_, _) => Console.WriteLine($"{parm.Label}: {Describe(parm)}");
        }
    }

    private static string Describe(Parm parm) {
        // Arms are tried in order; any parameter that is a Parm<string> is printed as its plain
        // string, so an arm for such a type only takes effect above that arm.
        return parm switch {
            ParmBool p => p.Value.ToString(),
            ParmDecimal p => p.Value.ToString(),
            ParmEnum<Easing> p => p.Value.ToString(),
            Parm<string> p => p.Value,
            ParmRange p => string.Format(p.FormatString, p.StartValue, p.EndValue),
            ParmSides p => $"left {p.Left}, top {p.Top}, right {p.Right}, bottom {p.Bottom}",
            ParmStartStop p => $"{p.Mode} {p.StartValue}→{p.EndValue}, transition {p.TransitionPoint}, frequency {p.OscillationFrequency}",
            ParmStringArray p => p.Strings[p.Value],
            ParmMorphPoints p => p.MorphPoints.ToString(),
            _ => parm.ToString()
        };
    }
}

public static class Program {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for dialogs and clipboard.
    /// </summary>
    [STAThread]
    public static void Main() {
        Application.EnableVisualStyles();
        // The second value, the number of editors built, is not needed here.
        var (panel, _) = Utils.CreateUI(new ShowcaseEffect(), new Padding(3), new Padding(6));
        panel.Dock = DockStyle.Fill;
        using var form = new Form { Text = "Motion effect parameters", Width = 560, Height = 900, AutoScroll = true };
        form.Controls.Add(panel);
        // Unhooks the editors from the parameters once the window is gone.
        form.FormClosed += (_, _) => Utils.DisposePanel(panel);
        Application.Run(form);
    }
}
