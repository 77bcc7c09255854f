using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI {
  public class ParmFontNameUI : ParmBase, IDisposable {
    /// <summary>
    /// Built once per process from the installed families, keeping only those with a Regular style;
    /// stored as object[] so it can go straight into Items.AddRange.
    /// </summary>
    private static readonly object[] FontList = FontFamily.Families
      .Where(f => f.IsStyleAvailable(FontStyle.Regular)).Select(font => font.Name).OfType<object>().ToArray();

    private readonly ParmFontName Parm;
    private readonly ComboBox txtValue;

    public ParmFontNameUI(TableLayoutPanel tableLayoutPanel, ParmFontName parm) {
      Parm = parm;
      AddLabel(tableLayoutPanel, Parm.Label);
      txtValue = new ComboBox {
        DropDownStyle = ComboBoxStyle.DropDownList, Enabled = Parm.IsEnabled
      };
      txtValue.Items.AddRange(FontList);
      SetDropDownWidth(txtValue);
      tableLayoutPanel.Controls.Add(txtValue);
      // Runs before the handlers attach, so the initial selection does not write the value back to
      // the parameter.
      UpdateUI();

      txtValue.SelectedValueChanged += OnValueChanged;
      parm.ValueChanged             += UpdateEvent;
      parm.IsEnabledChanged         += txtValue_EnabledChanged;
    }

    public override void DisconnectEvents() {
      txtValue.SelectedValueChanged -= OnValueChanged;
      Parm.ValueChanged             -= UpdateEvent;
      Parm.IsEnabledChanged         -= txtValue_EnabledChanged;
    }

    private void UpdateUI() {
      // If Parm.Value is not in the list, the combo box keeps its current selection.
      txtValue.SelectedItem = Parm.Value;
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        DisconnectEvents();
        txtValue.Dispose();
      }
    }

    private void OnValueChanged(object sender, EventArgs e) {
      // SelectedItem is always a font name string from FontList here.
      Parm.Value = txtValue.SelectedItem.ToString();
    }

    private void txtValue_EnabledChanged(object sender, EventArgs e) {
      // Reads the parameter's state rather than the event args, so it works for any sender.
      txtValue.Enabled = Parm.IsEnabled;
    }

    private void UpdateEvent(object sender, EventArgs e) {
      UpdateUI();
    }
  }
}
