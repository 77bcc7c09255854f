namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// A motion effect as the editors see it: the host derives from this and lists its parameters.
/// </summary>
public abstract class EffectBase {
    public abstract Parm[] GetParmsUI();

    /// <summary>
    /// Called once the editors for every parameter exist.
    /// </summary>
    public virtual void OnUICreated() {
    }
}
