/*
 * Connects a morph-points parameter to a MorphControl that spans two table columns. Edits made in
 * the control arrive through its UpdateParm event and are copied into the parameter with
 * SetPoints. The parameter's ValueChanged reloads the control through UpdateFromParm. No
 * enabled-state handler is wired, so the control does not follow IsEnabled.
 */
using System;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI {
  public class ParmMorphPointsUI : ParmBase, IDisposable {
    private readonly ParmMorphPoints Parm;
    private readonly MorphControl morph;

    public ParmMorphPointsUI(TableLayoutPanel tableLayoutPanel, ParmMorphPoints parm) {
      Parm = parm;
      morph = new MorphControl { Dock = DockStyle.Top, AutoSize = true };
      tableLayoutPanel.Controls.Add(morph);
      tableLayoutPanel.SetColumnSpan(morph, 2);
      // The control is filled before either handler is attached.
      UpdateUI();
      parm.ValueChanged += UpdateEvent;
      morph.UpdateParm  += Morph_UpdateParm;
    }

    private void Morph_UpdateParm(object sender, EventArgs e) {
      Parm.SetPoints(morph.MorphPoints);
    }

    private void UpdateUI() {
      morph.UpdateFromParm(Parm.MorphPoints);
    }

    private void UpdateEvent(object sender, EventArgs e) {
      UpdateUI();
    }

    public override void DisconnectEvents() {
      Parm.ValueChanged -= UpdateEvent;
      morph.UpdateParm  -= Morph_UpdateParm;
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        DisconnectEvents();
        morph.Dispose();
      }
    }
  }
}
