using SkiaSharp;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Two lines in a 0..100 space, y growing downward: the morph runs from line 1 (A-B) to line 2
/// (C-D).
/// </summary>
public sealed record MorphPoints(SKPointI Line1A, SKPointI Line1B, SKPointI Line2C, SKPointI Line2D) {
    public static MorphPoints LeftToRight { get; } = new(new(0, 0), new(0, 100), new(100, 0), new(100, 100));
    public static MorphPoints RightToLeft { get; } = new(new(100, 0), new(100, 100), new(0, 0), new(0, 100));
    public static MorphPoints TopToBottom { get; } = new(new(0, 0), new(100, 0), new(0, 100), new(100, 100));
    public static MorphPoints BottomToTop { get; } = new(new(0, 100), new(100, 100), new(0, 0), new(100, 0));
}

public class ParmMorphPoints : Parm {
    private MorphPoints morphPoints;

    public ParmMorphPoints(string label, MorphPoints morphPoints) : base(label) {
        this.morphPoints = morphPoints;
    }

    public MorphPoints MorphPoints => morphPoints;

    /// <summary>
    /// The record cannot be changed in place, so an edit always replaces all four points at once.
    /// </summary>
    public void SetPoints(MorphPoints points) {
        SetValue(ref morphPoints, points);
    }
}
