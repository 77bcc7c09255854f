/*
 * Builds the editor for one morph-points parameter and checks three ways in: its spinners, a mouse
 * drag on its drawing, and its context menu each write the parameter. Setting the parameter
 * directly must also update the spinners.
 */
using SkiaSharp;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Tests;

public class MorphTests {
    [Fact]
    public void SpinnersDrawingAndMenuReachTheParameter() {
        var parm = new ParmMorphPoints("Morph", MorphPoints.LeftToRight);
        var morph = Helpers.CreatePanel(parm).One<MorphControl>();
        // The spinners are keyed by control name, so a renamed spinner fails the lookups below
        // with a missing key.
        var spinners = morph.All<NumericUpDown>().ToDictionary(spinner => spinner.Name);
        var drawing = morph.All<Panel>().Single(panel => panel.GetType().Name == "MorphPointsUI");
        var menu = drawing.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().ToDictionary(item => item.Text);

        Assert.Equal(100m, spinners["numPointBY"].Value);
        spinners["numPointAX"].Value = 30;
        Assert.Equal(new SKPointI(30, 0), parm.MorphPoints.Line1A);

        // The panel is 150 pixels square, so point (x, y) is drawn at pixel (1.4 (x + 2), 1.38 (y + 3)).
        drawing.PaintToBitmap().Dispose();
        // By the mapping above, pixel (73, 73) is point (50, 50) (1.4 × 52 ≈ 73, 1.38 × 53 ≈ 73),
        // and pixel (115, 32) is point (80, 20) (1.4 × 82 ≈ 115, 1.38 × 23 ≈ 32).
        drawing.Mouse("OnMouseDown", 73, 73);
        drawing.Mouse("OnMouseMove", 115, 32);
        drawing.Mouse("OnMouseUp", 115, 32);
        Assert.Equal((new SKPointI(50, 50), new SKPointI(80, 20)), (parm.MorphPoints.Line1A, parm.MorphPoints.Line1B));
        // The drag also reaches the spinners, not only the parameter.
        Assert.Equal(80m, spinners["numPointBX"].Value);

        menu["Right"].PerformClick();
        Assert.Equal(MorphPoints.RightToLeft, parm.MorphPoints);
        menu["Reverse direction"].PerformClick();
        Assert.Equal(MorphPoints.LeftToRight, parm.MorphPoints);
        menu["Collapse to 1st"].PerformClick();
        Assert.Equal(parm.MorphPoints.Line1A, parm.MorphPoints.Line1B);
        menu["Expand vertical"].PerformClick();
        Assert.Equal(10, parm.MorphPoints.Line1B.Y);

        // Setting the points through the parameter, not the UI, must still reach the spinners.
        parm.SetPoints(MorphPoints.TopToBottom);
        Assert.Equal(100m, spinners["numPointBX"].Value);
    }
}
