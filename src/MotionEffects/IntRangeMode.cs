namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// How a start/stop value moves from its start value to its end value over the effect.
/// </summary>
public enum IntRangeMode {
    Static,
    MusicNote,
    Linear,
    SlowRandom,
    FastRandom,
    Saw,
    Sine,
    SingleFrameRandom,
    Oscillate,
    DampedOscillate,
    Triangle,
    FixedValue,
    ConstantRange,
    RandomRange,
    Solid,
    Flash,
    Ramp,
    ZigZag
}

/// <summary>
/// The name and description that the Customize dialog shows for a mode.
/// </summary>
public sealed class IntRangeTransition {
    /// <summary>
    /// Only modes whose curve bends at the transition point pass true; the rest keep the default
    /// false.
    /// </summary>
    public IntRangeTransition(string name, string description, bool usesTransitionPoint = false) {
        Name = name;
        Description = description;
        UsesTransitionPoint = usesTransitionPoint;
    }

    public string Name { get; }
    public string Description { get; }

    /// <summary>
    /// Whether the curve depends on ParmStartStop.TransitionPoint.
    /// </summary>
    public bool UsesTransitionPoint { get; }
}

public static class IntRangeModes {
    /// <summary>
    /// Shared by every mode whose description says the value holds at the start value.
    /// </summary>
    private const string HoldsStart = "Stays at the start value.";

    /// <summary>
    /// Every IntRangeMode member needs an entry here; a mode left out makes GetTransition throw.
    /// </summary>
    private static readonly Dictionary<IntRangeMode, IntRangeTransition> Transitions = new() {
        [IntRangeMode.Static] = new("Static", HoldsStart),
        [IntRangeMode.MusicNote] = new("Music Note", "Rises from the start value to the end value by the transition point, then falls back to the start value.", true),
        [IntRangeMode.Linear] = new("Linear", "Moves evenly from the start value to the end value, arriving at the transition point.", true),
        [IntRangeMode.SlowRandom] = new("Slow Random", "Jumps to a random value between start and end every 10 frames."),
        [IntRangeMode.FastRandom] = new("Fast Random", "Jumps to a random value between start and end every 3 frames."),
        [IntRangeMode.Saw] = new("Saw", "Ramps from the start value to the end value and snaps back, once per cycle."),
        [IntRangeMode.Sine] = new("Sine", "Swings smoothly from the start value to the end value and back, once per cycle."),
        [IntRangeMode.SingleFrameRandom] = new("Single Frame Random", "Jumps to a random value between start and end every frame."),
        [IntRangeMode.Oscillate] = new("Oscillate", "Swings around the middle of start and end, once per cycle."),
        [IntRangeMode.DampedOscillate] = new("Damped Oscillate", "Swings between start and end with a swing that dies away to the middle."),
        [IntRangeMode.Triangle] = new("Triangle", "Moves in straight lines from the start value to the end value and back, once per cycle."),
        [IntRangeMode.FixedValue] = new("Fixed Value", HoldsStart),
        [IntRangeMode.ConstantRange] = new("Constant Range", HoldsStart),
        [IntRangeMode.RandomRange] = new("Random Range", HoldsStart),
        [IntRangeMode.Solid] = new("Solid", HoldsStart),
        [IntRangeMode.Flash] = new("Flash", HoldsStart),
        [IntRangeMode.Ramp] = new("Ramp", HoldsStart),
        [IntRangeMode.ZigZag] = new("Zig Zag", HoldsStart),
    };

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for a mode with no entry, such as an
    /// integer cast to IntRangeMode.
    /// </summary>
    public static IntRangeTransition GetTransition(IntRangeMode mode) {
        return Transitions[mode];
    }
}
