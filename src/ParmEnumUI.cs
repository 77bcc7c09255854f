/*
 * Binds a labelled drop-down list to an IParmEnum by index. Items come from EnumStrings, and ToInt
 * and FromInt convert between the parm value and SelectedIndex. Those indices must therefore match
 * the order of EnumStrings.
 */
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI;

public class ParmEnumUI : ParmBase, IDisposable {
    private readonly IParmEnum parm;
    private readonly ComboBox comboBox;

    public ParmEnumUI(TableLayoutPanel tableLayoutPanel, IParmEnum parm) {
        this.parm = parm;
        AddLabel(tableLayoutPanel, this.parm.Label);
        // DropDownList stops free typing, so the selection is always one of the listed strings.
        comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = this.parm.IsEnabled };
        comboBox.Items.AddRange(this.parm.EnumStrings);

        // Runs after the items are added, since it measures each one.
        SetDropDownWidth(comboBox);
        tableLayoutPanel.Controls.Add(comboBox);
        // Runs before SelectedValueChanged is hooked, so the initial selection is not written back
        // to parm.
        UpdateComboBox();
        comboBox.SelectedValueChanged += ComboBoxSelectedValueChanged;
        this.parm.ValueChanged += ParmValueChanged;
        this.parm.IsEnabledChanged += ParmIsEnabledChanged;
    }

    private void UpdateComboBox() {
        // Setting SelectedIndex raises SelectedValueChanged, which passes the same index back to
        // parm through FromInt.
        comboBox.SelectedIndex = parm.ToInt();
    }

    public override void DisconnectEvents() {
        comboBox.SelectedValueChanged -= ComboBoxSelectedValueChanged;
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
            comboBox.Dispose();
        }
    }

    private void ComboBoxSelectedValueChanged(object? sender, EventArgs eventArgs) {
        parm.FromInt(comboBox.SelectedIndex);
    }

    private void ParmIsEnabledChanged(object? sender, EventArgs eventArgs) {
        comboBox.Enabled = parm.IsEnabled;
    }

    private void ParmValueChanged(object? sender, EventArgs eventArgs) {
        UpdateComboBox();
    }
}
