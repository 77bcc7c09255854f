/*
 * Binds a labelled NumericUpDown to a ParmDecimal in both directions. The control takes its
 * minimum, maximum, decimal places, increment and enabled state from the parm. User edits write
 * Value, and the parm's events push the value and the enabled state back to the control. Dispose
 * unhooks the handlers, then disposes the control.
 */
using ZenriVel.CommonControls;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI;

public class ParmDecimalUI : ParmBase, IDisposable {
    private readonly ParmDecimal parm;
    private readonly NumericUpDown numericUpDown;

    public ParmDecimalUI(TableLayoutPanel tableLayoutPanel, ParmDecimal parm) {
        this.parm = parm;
        AddLabel(tableLayoutPanel, this.parm.Label);

        numericUpDown = new NumericUpDown {
            Minimum = this.parm.MinValue,
            Maximum = this.parm.MaxValue,
            DecimalPlaces = this.parm.DecimalPlaces,
            Enabled = this.parm.IsEnabled,
            Increment = this.parm.Increment
        };
        tableLayoutPanel.Controls.Add(numericUpDown);
        // Runs before ValueChanged is hooked, so the initial sync is not written back into parm.
        UpdateNumericUpDown();
        numericUpDown.ValueChanged += NumericUpDownValueChanged;
        this.parm.ValueChanged += ParmValueChanged;
        this.parm.IsEnabledChanged += ParmIsEnabledChanged;
    }

    private void UpdateNumericUpDown() {
        // Every parm-to-control update goes through FormUtils.SetNumericUpDown instead of setting
        // Value directly.
        FormUtils.SetNumericUpDown(numericUpDown, parm.Value);
    }

    public override void DisconnectEvents() {
        numericUpDown.ValueChanged -= NumericUpDownValueChanged;
        parm.ValueChanged -= ParmValueChanged;
        parm.IsEnabledChanged -= ParmIsEnabledChanged;
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
        if (disposing) {
            DisconnectEvents();
            // Handlers are unhooked first, so no parm event reaches a disposed control.
            numericUpDown.Dispose();
        }
    }

    private void NumericUpDownValueChanged(object? sender, EventArgs eventArgs) {
        parm.Value = numericUpDown.Value;
    }

    private void ParmIsEnabledChanged(object? sender, EventArgs eventArgs) {
        numericUpDown.Enabled = parm.IsEnabled;
    }

    private void ParmValueChanged(object? sender, EventArgs eventArgs) {
        UpdateNumericUpDown();
    }
}
