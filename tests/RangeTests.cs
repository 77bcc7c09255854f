/*
 * Checks the range slider both inside a range parameter's editor and on its own. The editor maps
 * the parameter's span onto the slider's 0..100 scale, either linearly or through logarithms, and
 * keeps a label in the parameter's format. Drags are simulated by raising mouse events at the
 * pixel of a value.
 */
using ZenriVel.CommonControls;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Tests;

public class RangeTests {
    private static (SelectionRangeSlider slider, Label label) CreateRange(ParmRange parm) {
        var panel = Helpers.CreatePanel(parm);
        // The value label is taken to be the panel's last label.
        return (panel.One<SelectionRangeSlider>(), panel.All<Label>().Last());
    }

    /// <summary>
    /// The pixel of value v: thumbs are 9 wide, and the rest of the width spans 0..100.
    /// </summary>
    private static int PixelOf(SelectionRangeSlider slider, int v) {
        // For example, a slider 209 wide leaves 200 pixels for 0..100, so value 35 is at pixel 4 +
        // 70 = 74. The 4 is the middle of a thumb at 0.
        return 4 + (int)Math.Round(v * (slider.Width - 9) / 100d);
    }

    private static void Drag(SelectionRangeSlider slider, int from, int to) {
        var (start, end) = (PixelOf(slider, from), PixelOf(slider, to));
        slider.Mouse("OnMouseDown", start, 5);
        slider.Mouse("OnMouseMove", end, 5);
        slider.Mouse("OnMouseUp", end, 5);
    }

    [Fact]
    public void LinearRangeFollowsSliderAndLabel() {
        var parm = new ParmRange("Range", 0, 200, 50, 150, 10, "{0} to {1}");
        var (slider, label) = CreateRange(parm);

        // 50 and 150 out of 0..200 give 25 and 75 on the slider.
        Assert.Equal((25, 75), (slider.SelectedMin, slider.SelectedMax));
        Assert.Equal("50 to 150", label.Text);
        Drag(slider, 25, 40);
        Assert.InRange(slider.SelectedMin, 39, 41);
        // The span is twice the scale, so a slider value of 40 becomes a start of 80.
        Assert.Equal((slider.SelectedMin * 2d, 150d), (parm.StartValue, parm.EndValue));
        Assert.Equal($"{parm.StartValue} to 150", label.Text);
        parm.UpdateRange(20, 180);
        Assert.Equal((10, 90), (slider.SelectedMin, slider.SelectedMax));
        Assert.Equal("20 to 180", label.Text);
    }

    [Fact]
    public void LogScaleRangeMapsThroughLogarithms() {
        var parm = new ParmRange("Frequency", 1, 1000, 10, 100, 0, "{0}-{1}", logScale: true);
        var (slider, _) = CreateRange(parm);

        // log 10 / log 1000 = 1/3 and log 100 / log 1000 = 2/3, which give 33 and 67.
        Assert.Equal((33, 67), (slider.SelectedMin, slider.SelectedMax));
        Drag(slider, 67, 120);
        Assert.Equal(1000d, parm.EndValue);
        Drag(slider, 33, -20);
        Assert.Equal(1d, parm.StartValue);
    }

    [Fact]
    public void SliderKeepsMinRangeAndRaisesOnlyOnDrag() {
        var slider = new SelectionRangeSlider { Width = 209, MinRange = 20, SelectedMin = 30, SelectedMax = 60 };
        var changes = 0;
        slider.SelectionChanged += (_, _) => changes++;

        slider.SelectedMin = 35;
        Assert.Equal(0, changes);
        Drag(slider, 35, 90);
        // The minimum stops MinRange below the maximum: 60 − 20 = 40.
        Assert.Equal(40, slider.SelectedMin);
        Drag(slider, 60, 10);
        Assert.Equal(60, slider.SelectedMax);
        Drag(slider, 60, 150);
        Assert.Equal((40, 100), (slider.SelectedMin, slider.SelectedMax));
        // Setting SelectedMin in code raised nothing. The drag that left the maximum at 60 must
        // raise nothing either.
        Assert.Equal(2, changes);
    }
}
