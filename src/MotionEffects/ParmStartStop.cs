namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// A button under the start/stop slider that sets start and end to Value.
/// </summary>
public class ParmPreset {
    public ParmPreset(string label, int value) {
        Label = label;
        Value = value;
    }

    public string Label { get; }
    public int Value { get; }
}

/// <summary>
/// The frame being rendered and the frames over which the effect runs.
/// </summary>
public class RenderParms {
    public RenderParms(int width, int height) {
        Width = width;
        Height = height;
    }

    public int Width { get; }
    public int Height { get; }
    public int StartTick { get; private set; }
    public int EndTick { get; private set; }
    public int AbsoluteTick { get; set; }

    public void SetTiming(int startTick, int endTick) {
        StartTick = startTick;
        EndTick = endTick;
    }
}

/// <summary>
/// A whole-number value that moves from StartValue to EndValue over the effect, along the curve
/// that Mode names.
/// </summary>
public class ParmStartStop : Parm {
    public ParmStartStop(string label, int minimum, int maximum, string startLabel, string endLabel, ParmPreset[]? presets,
        bool userCanChangeMode) : base(label) {
        Minimum = minimum;
        Maximum = maximum;
        StartLabel = startLabel;
        EndLabel = endLabel;
        Presets = presets ?? Array.Empty<ParmPreset>();
        UserCanChangeMode = userCanChangeMode;
        Mode = IntRangeMode.Linear;
        StartValue = minimum;
        EndValue = maximum;
        TransitionPoint = 1;
        OscillationFrequency = 2;
    }

    public int Minimum { get; }
    public int Maximum { get; }
    public string StartLabel { get; }
    public string EndLabel { get; }
    public bool UserCanChangeMode { get; }
    public ParmPreset[] Presets { get; }
    public IntRangeMode Mode { get; private set; }
    public int StartValue { get; private set; }
    public int EndValue { get; private set; }

    /// <summary>
    /// The share of the effect (0..1) at which Linear arrives and MusicNote turns back.
    /// </summary>
    public double TransitionPoint { get; private set; }

    /// <summary>
    /// Whole cycles over the effect for the repeating modes.
    /// </summary>
    public double OscillationFrequency { get; private set; }

    public void SetLockedValue(int value) {
        Update(Mode, value, value, TransitionPoint, OscillationFrequency);
    }

    public void Update(int start, int end, double transitionPoint, double frequency) {
        Update(Mode, start, end, transitionPoint, frequency);
    }

    public void Update(IntRangeMode mode, int start, int end, double transitionPoint, double frequency) {
        var changed = (Mode, StartValue, EndValue, TransitionPoint, OscillationFrequency) != (mode, start, end, transitionPoint, frequency);
        (Mode, StartValue, EndValue, TransitionPoint, OscillationFrequency) = (mode, start, end, transitionPoint, frequency);
        if (changed) {
            OnValueChanged();
        }
    }

    /// <summary>
    /// The value at renderParms.AbsoluteTick, from the progress p (0..1) between its start and end
    /// ticks.
    /// </summary>
    public int GetValue(RenderParms renderParms) {
        var ticks = renderParms.EndTick - renderParms.StartTick;
        var p = ticks > 0 ? Math.Clamp((renderParms.AbsoluteTick - renderParms.StartTick) / (double)ticks, 0d, 1d) : 0d;
        var t = TransitionPoint;
        var cycles = p * OscillationFrequency;
        var k = Mode switch {
            IntRangeMode.Linear => t > 0 ? Math.Min(1d, p / t) : 1d,
            IntRangeMode.MusicNote => p < t ? p / t : t < 1 ? (1 - p) / (1 - t) : 1d,
            IntRangeMode.Saw => cycles - Math.Floor(cycles),
            IntRangeMode.Sine => (1 - Math.Cos(2 * Math.PI * cycles)) / 2,
            IntRangeMode.Triangle => 1 - Math.Abs(2 * (cycles - Math.Floor(cycles)) - 1),
            IntRangeMode.Oscillate => (1 + Math.Sin(2 * Math.PI * cycles)) / 2,
            IntRangeMode.DampedOscillate => (1 - Math.Cos(2 * Math.PI * cycles) * (1 - p)) / 2,
            IntRangeMode.SlowRandom => RandomAt(renderParms.AbsoluteTick, 10),
            IntRangeMode.FastRandom => RandomAt(renderParms.AbsoluteTick, 3),
            IntRangeMode.SingleFrameRandom => RandomAt(renderParms.AbsoluteTick, 1),
            _ => 0d
        };
        return (int)Math.Round(StartValue + (EndValue - StartValue) * k);
    }

    /// <summary>
    /// A random 0..1 that stays the same for every tick in one bucket of ticksPerValue ticks.
    /// </summary>
    private static double RandomAt(int tick, int ticksPerValue) {
        return new Random((int)Math.Floor(tick / (double)ticksPerValue)).NextDouble();
    }
}
