/*
 * Edits an HTML text parameter in a rich editor that spans both table columns and syncs in both
 * directions. Editor text changes are written to the parameter, and parameter value changes reload
 * the editor's HTML. DisconnectEvents removes all three handlers, and Dispose runs it before
 * disposing the editor.
 */
using System;
using System.Windows.Forms;
using ZenriVel.DotNetShared;
using ZenriVel.HtmlEdit;
using ZenriVel.Sequence.MotionEffects;
using Microsoft.Extensions.Logging;

namespace ZenriVel.MotionEffectUI {
  public class ParmHtmlTextUI : ParmBase, IDisposable {
    private readonly ILogger logger;
    private readonly ParmHtmlText Parm;
    private readonly HtmlEditControl txtValue;

    public ParmHtmlTextUI(TableLayoutPanel tableLayoutPanel, ParmHtmlText parm) {
      logger = Global.LogFactory.CreateLogger<ParmHtmlTextUI>();
      Parm = parm;
      txtValue = new HtmlEditControl { Height = 120, Dock = DockStyle.Top, Enabled = Parm.IsEnabled };
      tableLayoutPanel.Controls.Add(txtValue);
      tableLayoutPanel.SetColumnSpan(txtValue, 2);

      UpdateUI();

      txtValue.TextChanged  += OnValueChanged;
      parm.ValueChanged     += UpdateEvent;
      parm.IsEnabledChanged += Parm_IsEnabledChanged;
    }

    public override void DisconnectEvents() {
      txtValue.TextChanged  -= OnValueChanged;
      Parm.ValueChanged     -= UpdateEvent;
      Parm.IsEnabledChanged -= Parm_IsEnabledChanged;
    }

    private void UpdateUI() {
      // A null parameter value is shown as an empty editor.
      txtValue.HTML = Parm.Value ?? string.Empty;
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
      // Detached while writing so the parameter's own ValueChanged cannot reassign the editor's
      // HTML in the middle of the user's edit; it is reattached after the catch, so a write that
      // throws and is logged still restores the subscription.
      Parm.ValueChanged -= UpdateEvent;
      try {
        Parm.Value = txtValue.HTML;
      } catch (Exception ex) {
        logger.LogError(ex.ToString());
      }
      Parm.ValueChanged += UpdateEvent;
    }

    private void Parm_IsEnabledChanged(object sender, EventArgs e) {
      txtValue.Enabled = Parm.IsEnabled;
    }

    private void UpdateEvent(object sender, EventArgs e) {
      UpdateUI();
    }
  }
}
