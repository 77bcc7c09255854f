namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// What every effect parameter has: a label, an enabled state and a change event. ValueChanged is
/// raised only when a value really changes.
/// </summary>
public abstract class Parm {
    private bool isEnabled = true;

    protected Parm(string label) {
        Label = label;
    }

    public event EventHandler? ValueChanged;
    public event EventHandler? IsEnabledChanged;

    public string Label { get; }

    public bool IsEnabled {
        get => isEnabled;
        set {
            if (isEnabled != value) {
                isEnabled = value;
                IsEnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Stores the value and raises ValueChanged, unless the field already holds an equal value.
    /// </summary>
    protected void SetValue<T>(ref T field, T value) {
        if (!EqualityComparer<T>.Default.Equals(field, value)) {
            field = value;
            OnValueChanged();
        }
    }

    protected void OnValueChanged() {
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }
}

/// <summary>
/// A parameter that holds one value of type T.
/// </summary>
public abstract class Parm<T> : Parm {
    private T value;

    protected Parm(string label, T value) : base(label) {
        this.value = value;
    }

    public T Value {
        get => value;
        set => SetValue(ref this.value, value);
    }
}

public class ParmBool : Parm<bool> {
    public ParmBool(string label, bool value) : base(label, value) {
    }
}

public class ParmDecimal : Parm<decimal> {
    public ParmDecimal(string label, decimal value, decimal minValue, decimal maxValue, decimal increment, int decimalPlaces)
        : base(label, value) {
        MinValue = minValue;
        MaxValue = maxValue;
        Increment = increment;
        DecimalPlaces = decimalPlaces;
    }

    public decimal MinValue { get; }
    public decimal MaxValue { get; }
    public decimal Increment { get; }
    public int DecimalPlaces { get; }
}

public class ParmFontName : Parm<string> {
    public ParmFontName(string label, string value) : base(label, value) {
    }
}

public class ParmHtmlText : Parm<string> {
    public ParmHtmlText(string label, string value) : base(label, value) {
    }
}

public class ParmMovieFile : Parm<string> {
    public ParmMovieFile(string label, string value) : base(label, value) {
    }
}

public class ParmPictureFile : Parm<string> {
    public ParmPictureFile(string label, string value) : base(label, value) {
    }

    /// <summary>
    /// Called when the parameter's editor is disposed. The parameter keeps only the path and loads
    /// no picture, so there is nothing to release here.
    /// </summary>
    public virtual void ReleaseResources() {
    }
}

/// <summary>
/// A choice among Strings; Value is the index of the chosen string.
/// </summary>
public class ParmStringArray : Parm<int> {
    public ParmStringArray(string label, string[] strings, int value) : base(label, value) {
        Strings = strings;
    }

    public string[] Strings { get; }
}
