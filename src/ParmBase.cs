/*
 * Shared base for the parameter editors, with helpers that add a label cell to a TableLayoutPanel
 * and widen a combo's drop-down. Each editor must also supply DisconnectEvents to unhook its
 * handlers.
 */
namespace ZenriVel.MotionEffectUI;

public abstract class ParmBase {
    /// <summary>
    /// Widens the combo's drop-down list to fit its longest item, and never below the combo's width.
    /// </summary>
    protected static void SetDropDownWidth(ComboBox effectCombo) {
        int maxWidth = effectCombo.Width;
        foreach (object obj in effectCombo.Items) {
            int itemWidth = TextRenderer.MeasureText(effectCombo.GetItemText(obj), effectCombo.Font).Width;
            if (itemWidth > maxWidth) {
                maxWidth = itemWidth;
            }
        }

        // Past MaxDropDownItems the list shows a vertical scroll bar, so its width is added to
        // keep the text from being covered.
        if (effectCombo.Items.Count > effectCombo.MaxDropDownItems) {
            maxWidth += SystemInformation.VerticalScrollBarWidth;
        }
        effectCombo.DropDownWidth = maxWidth;
    }

    protected static void AddLabel(TableLayoutPanel tableLayoutPanel, string text) {
        // The label goes into the panel's next free cell; the caller adds its own control right
        // after it.
        tableLayoutPanel.Controls.Add(new Label { Text = text, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft, Margin = new Padding(1, 5, 3, 2) });
    }

    public abstract void DisconnectEvents();
}
