/*
 * Checks that CreateUI builds one editor for each of twelve kinds of parameter, keeps them in the
 * panel's Tag, and calls the effect's OnUICreated once. DisposePanel must both dispose the panel
 * and detach the editors from their parameters.
 */
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Tests;

public class UtilsTests {
    [Fact]
    public void CreateUIBuildsOneEditorPerParameterAndDisposePanelUnhooksThem() {
        var check = new ParmBool("Visible", false);
        var number = new ParmDecimal("Size", 1, 0, 10, 0.5m, 1);
        var parms = new Parm[] {
            check, number, new ParmEnum<Shape>("Shape", Shape.Square), new ParmFontName("Font", "DejaVu Sans"),
            new ParmHtmlText("Text", "<b>x</b>"), new ParmMovieFile("Movie", ""), new ParmPictureFile("Picture", ""),
            new ParmRange("Range", 0, 200, 50, 150, 10, "{0}-{1}"), new ParmSides("Sides", true, false, false, false),
            new ParmStartStop("Fade", 0, 100, "In", "Out", null, true), new ParmStringArray("Names", new[] { "a", "b" }, 1),
            new ParmMorphPoints("Morph", MorphPoints.LeftToRight)
        };
        var effect = new TestEffect(parms);

        var (panel, count) = Utils.CreateUI(effect, Padding.Empty, Padding.Empty);

        Assert.Equal(parms.Length, count);
        Assert.Equal(1, effect.UICreatedCalls);
        var editors = Assert.IsAssignableFrom<ParmBase[]>(panel.Tag);
        Assert.Equal(parms.Length, editors.Length);
        var box = panel.Controls.OfType<CheckBox>().Single();
        // The editors are stacked top to bottom in parameter order.
        Assert.True(panel.Controls.OfType<NumericUpDown>().Single().Top > box.Bottom);
        box.Checked = true;
        Assert.True(check.Value);

        Utils.DisposePanel(panel);
        // After DisposePanel, changing the parameter must no longer reach the old check box.
        check.Value = false;
        Assert.True(box.Checked);
        Assert.True(panel.IsDisposed);
    }
}
