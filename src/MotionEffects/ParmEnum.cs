namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// A parameter whose value is one of a list of names, addressed by position.
/// </summary>
public interface IParmEnum {
    event EventHandler? ValueChanged;
    event EventHandler? IsEnabledChanged;
    string Label { get; }
    bool IsEnabled { get; }
    object[] EnumStrings { get; }
    int ToInt();
    void FromInt(int index);
}

/// <summary>
/// A choice among the values of the enum T, listed in declaration order.
/// </summary>
public class ParmEnum<T> : Parm<T>, IParmEnum where T : struct, Enum {
    private static readonly T[] Values = (T[])Enum.GetValues(typeof(T));

    public ParmEnum(string label, T value) : base(label, value) {
    }

    public object[] EnumStrings => Values.Select(value => (object)value.ToString()).ToArray();

    public int ToInt() {
        return Array.IndexOf(Values, Value);
    }

    public void FromInt(int index) {
        Value = Values[index];
    }
}
