namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// A start and end value within Minimum..maximum, shown on a 0..100 slider that is linear or, with
/// LogScale, logarithmic.
/// </summary>
public class ParmRange : Parm {
    private readonly double maximum;

    public ParmRange(string label, double minimum, double maximum, double startValue, double endValue, int minRange,
        string formatString, bool logScale = false) : base(label) {
        Minimum = minimum;
        this.maximum = maximum;
        StartValue = startValue;
        EndValue = endValue;
        MinRange = minRange;
        FormatString = formatString;
        LogScale = logScale;
    }

    public double StartValue { get; private set; }
    public double EndValue { get; private set; }
    public double Minimum { get; }
    public bool LogScale { get; }
    public int MinRange { get; }

    /// <summary>
    /// Shows the range; {0} is the start value and {1} the end value.
    /// </summary>
    public string FormatString { get; }

    public double LogMin => Math.Log(Minimum);

    /// <summary>
    /// The width of the range, in log space when LogScale is set.
    /// </summary>
    public double Span => LogScale ? Math.Log(maximum) - LogMin : maximum - Minimum;

    public void UpdateRange(int start, int end) {
        if (StartValue != start || EndValue != end) {
            StartValue = start;
            EndValue = end;
            OnValueChanged();
        }
    }
}
