namespace ZenriVel.CommonControls;

/// <summary>
/// A Panel that paints into a back buffer, so redrawing it does not flicker.
/// </summary>
public class DoubleBufferedPanel : Panel {
    public DoubleBufferedPanel() {
        DoubleBuffered = true;
        ResizeRedraw = true;
    }
}
