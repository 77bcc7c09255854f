/*
 * Shows a font-name parameter as a drop-down of installed font families and keeps the two in step
 * both ways. The constructor fills and selects the list from the parameter, then hooks the combo
 * box's selection event and the parameter's value and enabled events. DisconnectEvents removes
 * those same three handlers, and Dispose calls it before disposing the combo box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI {
  public class ParmFontNameUI : ParmBase, IDisposable {
    /// <summary>
    /// Built once for the process and shared by every instance; only families that offer a Regular
    /// style are kept, and their names are boxed to object so Items.AddRange accepts the array.
    /// </summary>
    private static readonly object[] FontList = FontFamily.Families
      .Where(f => f.IsStyleAvailable(FontStyle.Regular)).Select(font => font.Name).OfType<object>().ToArray();

    private readonly ParmFontName Parm;
    private readonly ComboBox comboBox;

    public ParmFontNameUI(TableLayoutPanel tableLayoutPanel, ParmFontName parm) {
      Parm = parm;
      AddLabel(tableLayoutPanel, Parm.Label);
      comboBox = new ComboBox {
        DropDownStyle = ComboBoxStyle.DropDownList, Enabled = Parm.IsEnabled
      };
      comboBox.Items.AddRange(FontList);
      SetDropDownWidth(comboBox);
      tableLayoutPanel.Controls.Add(comboBox);
      UpdateUI();

      // Handlers are attached only after UpdateUI, so setting the initial selection is not written
      // back to the parameter.
      comboBox.SelectedValueChanged += OnValueChanged;
      parm.ValueChanged             += UpdateEvent;
      parm.IsEnabledChanged         += Parm_IsEnabledChanged;
    }

    public override void DisconnectEvents() {
      comboBox.SelectedValueChanged -= OnValueChanged;
      Parm.ValueChanged             -= UpdateEvent;
      Parm.IsEnabledChanged         -= Parm_IsEnabledChanged;
    }

    private void UpdateUI() {
      comboBox.SelectedItem = Parm.Value;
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

    private void OnValueChanged(object sender, EventArgs e) {
      Parm.Value = comboBox.SelectedItem.ToString();
    }

    private void Parm_IsEnabledChanged(object sender, EventArgs e) {
      comboBox.Enabled = Parm.IsEnabled;
    }

    private void UpdateEvent(object sender, EventArgs e) {
      UpdateUI();
    }
  }
}
