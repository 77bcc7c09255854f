/*
 * Keeps a check box in two-way sync with a ParmBool. Ticking the box writes Value, and the parm's
 * ValueChanged and IsEnabledChanged events update Checked and Enabled. Dispose unhooks all three
 * handlers before the check box is disposed.
 */
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI;

public class ParmBoolUI : ParmBase, IDisposable {
    private readonly ParmBool parm;
    private readonly CheckBox checkBox;

    public ParmBoolUI(TableLayoutPanel tableLayoutPanel, ParmBool parm) {
        this.parm = parm;
        checkBox = new CheckBox { Text = this.parm.Label, AutoSize = true, Enabled = this.parm.IsEnabled };
        tableLayoutPanel.Controls.Add(checkBox);
        // The check box shows its own text and has no separate label, so it spans both columns.
        tableLayoutPanel.SetColumnSpan(checkBox, 2);
        // The box is synced before CheckedChanged is hooked, so the initial setting does not write
        // back into parm.
        UpdateCheckBox();
        checkBox.CheckedChanged += CheckBoxCheckedChanged;
        this.parm.ValueChanged += ParmValueChanged;
        this.parm.IsEnabledChanged += ParmIsEnabledChanged;
    }

    private void UpdateCheckBox() {
        checkBox.Checked = parm.Value;
    }

    public override void DisconnectEvents() {
        checkBox.CheckedChanged -= CheckBoxCheckedChanged;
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
            checkBox.Dispose();
        }
    }

    private void CheckBoxCheckedChanged(object? sender, EventArgs eventArgs) {
        parm.Value = checkBox.Checked;
    }

    private void ParmIsEnabledChanged(object? sender, EventArgs eventArgs) {
        checkBox.Enabled = parm.IsEnabled;
    }

    private void ParmValueChanged(object? sender, EventArgs eventArgs) {
        // Setting Checked raises CheckedChanged, which writes the same value back to parm.
        UpdateCheckBox();
    }

}
