using ZenriVel.CommonControls;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Tests;

public class RangeTests {
    /// <summary>
    /// The slider, 109 pixels wide: its thumbs are 9 wide, so each of its 100 steps is one pixel and
    /// value v sits at pixel 4 + v.
    /// </summary>
    private static (SelectionRangeSlider slider, Label label) CreateRange(ParmRange parm) {
        var panel = Helpers.CreatePanel(parm);
        var slider = panel.One<SelectionRangeSlider>();
        slider.Width = 109;
        return (slider, panel.All<Label>().Last());
    }

    private static void Drag(SelectionRangeSlider slider, int from, int to) {
        slider.Mouse("OnMouseDown", 4 + from, 5);
        slider.Mouse("OnMouseMove", 4 + to, 5);
        slider.Mouse("OnMouseUp", 4 + to, 5);
    }

    [Fact]
    public void LinearRangeFollowsSliderAndLabel() {
        var parm = new ParmRange("Range", 0, 200, 50, 150, 10, "{0} to {1}");
        var (slider, label) = CreateRange(parm);

        Assert.Equal((25, 75), (slider.SelectedMin, slider.SelectedMax));
        Assert.Equal("50 to 150", label.Text);
        Drag(slider, 25, 40);
        Assert.Equal((80d, 150d), (parm.StartValue, parm.EndValue));
        Assert.Equal("80 to 150", label.Text);
        parm.UpdateRange(20, 180);
        Assert.Equal((10, 90), (slider.SelectedMin, slider.SelectedMax));
        Assert.Equal("20 to 180", label.Text);
    }

    [Fact]
    public void LogScaleRangeMapsThroughLogarithms() {
        var parm = new ParmRange("Frequency", 1, 1000, 10, 100, 0, "{0}-{1}", logScale: true);
        var (slider, _) = CreateRange(parm);

        Assert.Equal((33, 67), (slider.SelectedMin, slider.SelectedMax));
        Drag(slider, 67, 100);
        Assert.Equal(1000d, parm.EndValue);
        Drag(slider, 33, 0);
        Assert.Equal(1d, parm.StartValue);
    }

    [Fact]
    public void SliderKeepsMinRangeAndRaisesOnlyOnDrag() {
        var slider = new SelectionRangeSlider { Width = 109, MinRange = 20, SelectedMin = 30, SelectedMax = 60 };
        var changes = 0;
        slider.SelectionChanged += (_, _) => changes++;

        slider.SelectedMin = 35;
        Assert.Equal(0, changes);
        Drag(slider, 35, 90);
        Assert.Equal(40, slider.SelectedMin);
        Drag(slider, 60, 10);
        Assert.Equal(60, slider.SelectedMax);
        Drag(slider, 60, 150);
        Assert.Equal((40, 100), (slider.SelectedMin, slider.SelectedMax));
        Assert.Equal(2, changes);
    }
}
