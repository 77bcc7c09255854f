namespace ZenriVel.CommonControls;

public static class FormUtils {
    /// <summary>
    /// Sets the box's value, held within its Minimum..Maximum.
    /// </summary>
    public static void SetNumericUpDown(NumericUpDown numericUpDown, decimal value) {
        numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, value));
    }

    /// <summary>
    /// The control's DPI over the standard 96.
    /// </summary>
    public static double GetScaleFactorDpi(this Control control) {
        using var graphics = control.CreateGraphics();
        return graphics.DpiX / 96d;
    }
}
