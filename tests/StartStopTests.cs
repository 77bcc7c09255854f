/*
 * Checks the start/stop parameter's editor, slider and value curves. Tests build the editor around
 * a 0..100 parameter with two presets, then drive it by mouse, keys, text, preset buttons, the
 * mode menu and the customize dialog, and read the result back from the parameter. Other tests
 * call the parameter's GetValue directly at chosen ticks to check each mode's curve and the
 * determinism of the random modes. A separate test checks how the bare slider converts values and
 * locks start to end in Static mode.
 */
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Tests;

public class StartStopTests {
    private static (ParmStartStop parm, TableLayoutPanel panel, StartStopSliderPanel track) CreateStartStop() {
        // The presets give the "Half" button used below, which sets both values to 50.
        var parm = new ParmStartStop("Fade", 0, 100, "In", "Out", new[] { new ParmPreset("Half", 50), new ParmPreset("Full", 100) }, true);
        var panel = Helpers.CreatePanel(parm);
        var track = panel.One<StartStopSliderPanel>();
        // Painting places the track: the start thumb above it, the end thumb below.
        track.PaintToBitmap().Dispose();
        return (parm, panel, track);
    }

    private static ToolStripSplitButton ModeButton(Control panel) {
        return panel.One<ToolStrip>().Items.OfType<ToolStripSplitButton>().Single();
    }

    private static void Key(Control track, Keys keys) {
        track.Raise("OnKeyDown", new KeyEventArgs(keys));
    }

    [Fact]
    public void SliderTextPresetsModesAndKeysReachTheParameter() {
        var (parm, panel, track) = CreateStartStop();
        var text = panel.One<TextBox>();

        Assert.Equal("0→100", text.Text);
        // A thumb is 7 pixels wide and travels the rest of the track's width.
        var half = (track.Width - 6) / 2;
        // Pixel 3 is the middle of the start thumb at 0, so moving by half the travel brings the
        // start to about 50.
        track.Mouse("OnMouseDown", 3, 5);
        track.Mouse("OnMouseMove", 3 + half, 5);
        track.Mouse("OnMouseUp", 3 + half, 5);
        Assert.InRange(parm.StartValue, 49, 51);
        Assert.Equal(100, parm.EndValue);
        Assert.Equal($"{parm.StartValue}→100", text.Text);
        Assert.Equal(Color.Blue, text.ForeColor);

        // Text in start→end form writes both values at once.
        text.Text = "20→80";
        Assert.Equal((20, 80), (parm.StartValue, parm.EndValue));
        // 300 is outside 0..100, so the text turns red and the parameter keeps its last good
        // values.
        text.Text = "20→300";
        Assert.Equal(Color.Red, text.ForeColor);
        Assert.Equal((20, 80), (parm.StartValue, parm.EndValue));

        panel.All<Button>().Single(button => button.Text == "Half").PerformClick();
        Assert.Equal((50, 50), (parm.StartValue, parm.EndValue));

        ModeButton(panel).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Triangle").PerformClick();
        Assert.Equal(IntRangeMode.Triangle, parm.Mode);

        // From 50/50: Right moves the start up to 51, and Shift+Left moves the end down to 49.
        Key(track, Keys.Right);
        Key(track, Keys.Left | Keys.Shift);
        Assert.Equal((51, 49), (parm.StartValue, parm.EndValue));

        // A double-click switches to Static, which ties the end to the start's 51.
        track.Raise("OnDoubleClick", EventArgs.Empty);
        Assert.Equal(IntRangeMode.Static, parm.Mode);
        Assert.Equal(51, parm.EndValue);
        Key(track, Keys.Right | Keys.Shift);
        Key(track, Keys.Right);
        // In Static mode the two values stay equal whichever key moves them.
        Assert.Equal((52, 52), (parm.StartValue, parm.EndValue));
    }

    [Fact]
    public void CustomizeDialogSetsSliderAndDrawsTheCurve() {
        var (parm, panel, _) = CreateStartStop();
        var modeButton = ModeButton(panel);
        var points = new List<int>();

        // The first answer fills the dialog that the mode button opens, samples its preview curve,
        // then closes it. AnswerDialogs fails the test if any other form opens.
        Helpers.AnswerDialogs(modeButton.PerformButtonClick, form => {
            var numbers = form.All<NumericUpDown>().ToList();
            var transition = form.All<ComboBox>().First();
            numbers[0].Value = 30;
            transition.SelectedIndex = 4;
            var preview = form.All<Panel>().Single(control => control.GetType().Name == "DoubleBufferedPanel");
            using (var bitmap = preview.PaintToBitmap()) {
                // 60 ticks span the width; the highest blue pixel in a tick's column gives its value,
                // the bottom row being 0 and the top row 100.
                var bottom = bitmap.Height - 1;
                foreach (var tick in new[] { 0, 15, 45 }) {
                    // The preview is 60 ticks wide, so tick 15 lies at a quarter of the bitmap's
                    // width.
                    var x = tick * bitmap.Width / 60;
                    var y = Enumerable.Range(0, bitmap.Height).First(row => bitmap.GetPixel(x, row).ToArgb() == Color.Blue.ToArgb());
                    points.Add((int)Math.Round((bottom - y) * 100d / bottom));
                }
            }
            form.Close();
        });
        Assert.Equal((30, 100, 0.5), (parm.StartValue, parm.EndValue, parm.TransitionPoint));
        // Linear from 30 to 100, arriving halfway through; pixel rows round the middle value.
        Assert.Equal(30, points[0]);
        // Tick 15 is half of the 30 ticks before the transition, so 30 + 70 × 15 / 30 = 65.
        Assert.InRange(points[1], 63, 67);
        Assert.Equal(100, points[2]);

        ModeButton(panel).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Oscillate").PerformClick();
        // The second dialog opens in Oscillate mode, where the last spinner sets the end value.
        Helpers.AnswerDialogs(modeButton.PerformButtonClick, form => {
            form.All<NumericUpDown>().Last().Value = 60;
            form.All<ComboBox>().Last().SelectedIndex = 0;
            form.Close();
        });
        Assert.Equal((30, 60, 5d), (parm.StartValue, parm.EndValue, parm.OscillationFrequency));
    }

    /// <summary>
    /// The curve runs from 0 to 100 with its transition at 0.5, and the render timing covers ticks
    /// 0 to 100.
    /// </summary>
    private static int ValueAt(IntRangeMode mode, int tick) {
        var parm = new ParmStartStop("Curve", 0, 100, "", "", null, true);
        parm.Update(mode, 0, 100, 0.5, 2);
        var renderParms = new RenderParms(1, 1) { AbsoluteTick = tick };
        renderParms.SetTiming(0, 100);
        return parm.GetValue(renderParms);
    }

    [Theory]
    [InlineData(IntRangeMode.Static, 50, 0)]
    [InlineData(IntRangeMode.Linear, 25, 50)]
    [InlineData(IntRangeMode.Linear, 80, 100)]
    [InlineData(IntRangeMode.MusicNote, 25, 50)]
    [InlineData(IntRangeMode.MusicNote, 75, 50)]
    [InlineData(IntRangeMode.MusicNote, 100, 0)]
    [InlineData(IntRangeMode.Saw, 30, 60)]
    [InlineData(IntRangeMode.Sine, 25, 100)]
    [InlineData(IntRangeMode.Triangle, 10, 40)]
    [InlineData(IntRangeMode.Oscillate, 0, 50)]
    [InlineData(IntRangeMode.DampedOscillate, 50, 25)]
    [InlineData(IntRangeMode.Flash, 50, 0)]
    [InlineData(IntRangeMode.Linear, 150, 100)]
    public void GetValueFollowsTheModesCurve(IntRangeMode mode, int tick, int expected) {
        Assert.Equal(expected, ValueAt(mode, tick));
    }

    [Theory]
    [InlineData(IntRangeMode.SlowRandom, 10)]
    [InlineData(IntRangeMode.FastRandom, 3)]
    [InlineData(IntRangeMode.SingleFrameRandom, 1)]
    public void RandomModesHoldOneValueForEachBucketOfTicks(IntRangeMode mode, int ticksPerValue) {
        // The value at the first tick of each of 10 buckets.
        var values = Enumerable.Range(0, 10).Select(bucket => ValueAt(mode, bucket * ticksPerValue)).ToList();

        Assert.All(values, value => Assert.InRange(value, 0, 100));
        Assert.True(values.Distinct().Count() > 1);
        // The last tick of bucket 3 must still hold bucket 3's value.
        Assert.Equal(values[3], ValueAt(mode, 4 * ticksPerValue - 1));
        // A second pass must give the same values, so the random values depend only on the tick.
        Assert.Equal(values, Enumerable.Range(0, 10).Select(bucket => ValueAt(mode, bucket * ticksPerValue)));
    }

    [Fact]
    public void SliderConvertsValuesThroughItsRangeAndLocks() {
        var parm = new ParmStartStop("Fade", 20, 120, "", "", null, true);
        // In Saw mode the slider shows start, end and back to start.
        parm.Update(IntRangeMode.Saw, 70, 120, 1, 2);
        using var slider = new StartStopSlider();
        slider.Init(parm);

        Assert.Equal("70→120→70", slider.ToString());
        slider.SetValues(45, 95);
        slider.GetValues(out var start, out var end);
        Assert.Equal((45, 95), (start, end));

        slider.Mode = IntRangeMode.Static;
        slider.SetValues(30, 90);
        slider.GetValues(out start, out end);
        // Static mode locks the end to the start, so the 90 is dropped.
        Assert.Equal((30, 30), (start, end));
        Assert.Equal("30", slider.ToString());

        // Unlocking puts the end on the far side of the track from where it was.
        slider.Mode = IntRangeMode.Linear;
        slider.GetValues(out start, out end);
        Assert.Equal((30, 120), (start, end));
        Assert.Equal("30→120", slider.ToString());
    }
}
