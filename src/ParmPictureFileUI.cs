/*
 * Edits a picture-file parameter from two sources, an ordinary file dialog and an embedded-picture
 * selector form, and shows the path in a read-only text box spanning both columns below the
 * buttons. Either button writes the chosen name to the text box and the parameter in one chained
 * assignment. Parameter value and enabled changes update the text box and all three controls, and
 * disposal also asks the parameter to release its resources.
 */
using System;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI {
  public class ParmPictureFileUI : ParmBase, IDisposable {
    public const string FileFilter =
      "Picture Files (*.jpg, *.jpeg, *.png, *.bmp, *.gif, *.tiff)|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tiff";

    private readonly ParmPictureFile Parm;
    private readonly Button btnEmbeddedPicture;
    private readonly Button btnPicture;
    private readonly TextBox txtPicture;

    public ParmPictureFileUI(TableLayoutPanel tableLayoutPanel, ParmPictureFile parm) {
      Parm = parm;
      btnPicture = new Button { Text = "Select Picture File...", AutoSize = true, Enabled = Parm.IsEnabled };
      tableLayoutPanel.Controls.Add(btnPicture);
      btnEmbeddedPicture = new Button {
        Text = "Select Embedded Picture...", AutoSize = true, Enabled = Parm.IsEnabled
      };
      tableLayoutPanel.Controls.Add(btnEmbeddedPicture);
      txtPicture = new TextBox { ReadOnly = true, Enabled = Parm.IsEnabled };
      tableLayoutPanel.Controls.Add(txtPicture);
      tableLayoutPanel.SetColumnSpan(txtPicture, 2);
      txtPicture.Dock            = DockStyle.Top;
      UpdateUI();
      btnPicture.Click          += btnPicture_Click;
      btnEmbeddedPicture.Click  += btnEmbeddedPicture_Click;
      Parm.ValueChanged         += UpdateEvent;
      Parm.IsEnabledChanged     += Parm_IsEnabledChanged;
    }

    public override void DisconnectEvents() {
      btnPicture.Click            -= btnPicture_Click;
      btnEmbeddedPicture.Click    -= btnEmbeddedPicture_Click;
      Parm.ValueChanged           -= UpdateEvent;
      Parm.IsEnabledChanged       -= Parm_IsEnabledChanged;
    }

    private void UpdateUI() {
      txtPicture.Text = Parm.Value;
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        DisconnectEvents();
        // Runs after the handlers are detached, so any parameter event raised during the release
        // does not reach this UI.
        Parm.ReleaseResources();
        btnPicture.Dispose();
        btnEmbeddedPicture.Dispose();
        txtPicture.Dispose();
      }
    }

    private void btnEmbeddedPicture_Click(object sender, EventArgs e) {
      using var pictureSelector = new FormSelectEmbeddedPicture();
      if (pictureSelector.ShowDialog() == DialogResult.OK) {
        // The chained assignment stores the selected name in the text box, then assigns the same
        // string to Parm.Value; a cancelled dialog changes neither.
        Parm.Value = txtPicture.Text = pictureSelector.SelectedFileName;
      }
    }

    private void btnPicture_Click(object sender, EventArgs e) {
      using var openFileDialog = new OpenFileDialog {
        Filter = FileFilter +
                 "|All Files (*.*)|*.*"
      };
      if (openFileDialog.ShowDialog() == DialogResult.OK) {
        Parm.Value = txtPicture.Text = openFileDialog.FileName;
      }
    }

    private void Parm_IsEnabledChanged(object sender, EventArgs e) {
      // All three controls follow the parameter.
      btnPicture.Enabled         = Parm.IsEnabled;
      btnEmbeddedPicture.Enabled = Parm.IsEnabled;
      txtPicture.Enabled         = Parm.IsEnabled;
    }

    private void UpdateEvent(object sender, EventArgs e) {
      UpdateUI();
    }
  }
}
