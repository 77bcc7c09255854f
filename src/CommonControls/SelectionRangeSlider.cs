namespace ZenriVel.CommonControls;

/// <summary>
/// A track with two thumbs that choose SelectedMin..SelectedMax within Min..Max, at least MinRange
/// apart. Dragging a thumb raises SelectionChanged; setting the properties from code does not.
/// </summary>
public class SelectionRangeSlider : Control {
    /// <summary>
    /// Half of it, 4 by integer division, is the margin before the first and after the last value.
    /// </summary>
    private const int ThumbWidth = 9;
    private enum Thumb { None, Min, Max }

    private Thumb dragging;

    public SelectionRangeSlider() {
        // The pixel of every value depends on Width, so the control repaints whenever it is
        // resized.
        DoubleBuffered = true;
        ResizeRedraw = true;
    }

    public event EventHandler? SelectionChanged;

    public int Min { get; set; }
    public int Max { get; set; } = 100;
    public int MinRange { get; set; }
    public int SelectedMin { get; set; }
    public int SelectedMax { get; set; } = 100;

    /// <summary>
    /// Width minus one thumb spans Min..Max; with Width 209 and 0..100 that is 2 pixels per unit.
    /// Max &lt;= Min gives 0, which ToValue treats as "always Min" rather than dividing by zero.
    /// </summary>
    private double PixelsPerUnit => Max > Min ? (Width - ThumbWidth) / (double)(Max - Min) : 0;

    private int ToPixel(int value) {
        return ThumbWidth / 2 + (int)Math.Round((value - Min) * PixelsPerUnit);
    }

    private int ToValue(int pixel) {
        // Rounds to the nearest value: with 2 pixels per unit, pixel 105 gives (105 - 4) / 2 =
        // 50.5, rounded to 50.
        return PixelsPerUnit > 0 ? Min + (int)Math.Round((pixel - ThumbWidth / 2) / PixelsPerUnit) : Min;
    }

    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        var middle = Height / 2;
        var minX = ToPixel(SelectedMin);
        var maxX = ToPixel(SelectedMax);
        e.Graphics.FillRectangle(Enabled ? Brushes.LightSlateGray : Brushes.LightGray, ThumbWidth / 2, middle - 2, Width - ThumbWidth, 4);
        e.Graphics.FillRectangle(Enabled ? Brushes.Blue : Brushes.Gray, minX, middle - 2, maxX - minX, 4);
        foreach (var x in new[] { minX, maxX }) {
            e.Graphics.FillRectangle(Enabled ? Brushes.DarkBlue : Brushes.Gray, x - ThumbWidth / 2, middle - 8, ThumbWidth, 16);
        }
    }

    protected override void OnMouseDown(MouseEventArgs e) {
        base.OnMouseDown(e);
        if (e.Button != MouseButtons.Left) {
            return;
        }
        // The nearer thumb is taken; where the two thumbs meet, a press left of them takes the min thumb.
        var toMin = Math.Abs(e.X - ToPixel(SelectedMin));
        var toMax = Math.Abs(e.X - ToPixel(SelectedMax));
        dragging = toMin < toMax || (toMin == toMax && e.X < ToPixel(SelectedMin)) ? Thumb.Min : Thumb.Max;
        MoveThumb(e.X);
    }

    protected override void OnMouseMove(MouseEventArgs e) {
        base.OnMouseMove(e);
        // Also runs on moves with no button held; MoveThumb returns at once unless a thumb was
        // taken on mouse down.
        MoveThumb(e.X);
    }

    protected override void OnMouseUp(MouseEventArgs e) {
        base.OnMouseUp(e);
        dragging = Thumb.None;
    }

    private void MoveThumb(int pixel) {
        var value = ToValue(pixel);
        if (dragging == Thumb.Min) {
            // Keeps the min thumb at least MinRange below the max thumb; the outer Max is applied
            // last, so Min takes precedence over MinRange.
            value = Math.Max(Min, Math.Min(value, SelectedMax - MinRange));
            // Unchanged values return early, so SelectionChanged fires only when a thumb really
            // moves.
            if (value == SelectedMin) {
                return;
            }
            SelectedMin = value;
        } else if (dragging == Thumb.Max) {
            // Mirror of the min case: at least MinRange above the min thumb, with Max taking
            // precedence.
            value = Math.Min(Max, Math.Max(value, SelectedMin + MinRange));
            if (value == SelectedMax) {
                return;
            }
            SelectedMax = value;
        } else {
            return;
        }
        // The new value is stored before the event is raised, so handlers read it.
        Invalidate();
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }
}
