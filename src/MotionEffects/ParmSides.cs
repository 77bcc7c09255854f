namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Which of the four sides are chosen.
/// </summary>
public class ParmSides : Parm {
    public ParmSides(string label, bool left, bool top, bool right, bool bottom) : base(label) {
        (Left, Top, Right, Bottom) = (left, top, right, bottom);
    }

    public bool Left { get; private set; }
    public bool Top { get; private set; }
    public bool Right { get; private set; }
    public bool Bottom { get; private set; }

    public void Update(bool left, bool top, bool right, bool bottom) {
        // Compares all four sides together, so one call raises ValueChanged at most once, and only
        // when a side differs.
        if ((Left, Top, Right, Bottom) != (left, top, right, bottom)) {
            (Left, Top, Right, Bottom) = (left, top, right, bottom);
            OnValueChanged();
        }
    }
}
