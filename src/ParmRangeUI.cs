/*
 * Edits a start-to-end range parameter with a two-thumb slider and a label showing the formatted
 * values. The slider always works in percent from 0 to 100, and ToSliderValue and FromSliderValue
 * convert between that and the parameter's linear or logarithmic scale. Slider changes are
 * converted back and sent through UpdateRange, while parameter changes reposition the thumbs and
 * relabel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI {
  public class ParmRangeUI : ParmBase, IDisposable {
    private readonly ParmRange Parm;
    private readonly SelectionRangeSlider slider;
    private readonly Label lblValue;

    public ParmRangeUI(TableLayoutPanel tableLayoutPanel, ParmRange parm) {
      Parm = parm;
      AddLabel(tableLayoutPanel, Parm.Label);
      slider = new SelectionRangeSlider {
        Min = 0, Max = 100, MinRange = Parm.MinRange, Enabled = Parm.IsEnabled,
        Height = Convert.ToInt32(38 * FormUtils.GetScaleFactorDpi(tableLayoutPanel))
      };
      lblValue = new Label {
        ForeColor = Color.Blue, Text = slider.ToString(), Margin = new Padding(8, 0, 0, 3), AutoSize = true
      };
      UpdateUI();
      tableLayoutPanel.Controls.Add(slider);
      tableLayoutPanel.Controls.Add(lblValue);
      tableLayoutPanel.SetRowSpan(slider, 2);
      slider.Dock = DockStyle.Top;
      slider.SelectionChanged += OnRangeChanged;
      parm.ValueChanged += UpdateEvent;

      parm.IsEnabledChanged += Parm_IsEnabledChanged;
    }

    public override void DisconnectEvents() {
      slider.SelectionChanged -= OnRangeChanged;
      Parm.ValueChanged       -= UpdateEvent;

      Parm.IsEnabledChanged -= Parm_IsEnabledChanged;
    }

    private void UpdateUI() {
      slider.SelectedMin = ToSliderValue(Parm.StartValue);
      slider.SelectedMax = ToSliderValue(Parm.EndValue);
      SetLabelRange();
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        DisconnectEvents();
        slider.Dispose();
        lblValue.Dispose();
      }
    }

    /// <summary>
    /// Maps a parameter value to a percent of Span above the minimum. Linear example: Minimum 10,
    /// Span 40 and value 30 give (30 − 10) / 40 × 100 = 50. In log mode Span is in log units, so
    /// the value must be positive: Math.Log(0) is negative infinity, and Convert.ToInt32 rejects an
    /// infinite result with an OverflowException.
    /// </summary>
    private int ToSliderValue(double value) {
      return Convert.ToInt32(Parm.LogScale
                               ? (Math.Log(value) - Parm.LogMin) / Parm.Span * 100
                               : (value - Parm.Minimum) / Parm.Span * 100);
    }

    private int FromSliderValue(double percent) {
      // Inverse of ToSliderValue. In log mode it returns e raised to (LogMin + percent/100 × Span).
      // The result is rounded to a whole number, so fractional parameter values are lost.
      return Convert.ToInt32(Parm.LogScale
                               ? Math.Pow(Math.E, Parm.LogMin + (percent / 100) * Parm.Span)
                               : Parm.Minimum + (percent / 100) * Parm.Span);
    }

    private void SetLabelRange() {
      lblValue.Text = string.Format(Parm.FormatString, Parm.StartValue, Parm.EndValue);
    }

    private void OnRangeChanged(object sender, EventArgs e) {
      var min = FromSliderValue(slider.SelectedMin);
      var max = FromSliderValue(slider.SelectedMax);
      // Both ends are converted before UpdateRange, so the parameter gets them together; the label
      // is then refreshed here from the parameter's values.
      Parm.UpdateRange(min, max);
      SetLabelRange();
    }

    private void Parm_IsEnabledChanged(object sender, EventArgs e) {
      slider.Enabled   = Parm.IsEnabled;
      lblValue.Enabled = Parm.IsEnabled;
    }

    private void UpdateEvent(object sender, EventArgs e) {
      UpdateUI();
    }
  }
}
