/*
 * Lets the user choose a movie file for a parameter through a button and shows the path in a
 * read-only text box, so from this UI the button is the only way to change it. A chosen file is
 * stored only if FrameGrabber.TestFile accepts it. Parameter value changes refresh the text box,
 * and IsEnabled changes toggle both controls.
 */
using System;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Video;

namespace ZenriVel.MotionEffectUI {
  public class ParmMovieFileUI : ParmBase, IDisposable {
    public const string FileFilter = "Movie files (*.avi, *.wmv)|*.avi;*wmv";
    private readonly ParmMovieFile Parm;
    private readonly Button btnMovie;
    private readonly TextBox txtMovie;

    public ParmMovieFileUI(TableLayoutPanel tableLayoutPanel, ParmMovieFile parm) {
      Parm = parm;
      btnMovie = new Button { Text = "Select movie file...", Enabled = Parm.IsEnabled };
      tableLayoutPanel.Controls.Add(btnMovie);
      tableLayoutPanel.SetColumnSpan(btnMovie, 2);
      txtMovie = new TextBox { ReadOnly = true, Enabled = Parm.IsEnabled };
      tableLayoutPanel.Controls.Add(txtMovie);
      tableLayoutPanel.SetColumnSpan(txtMovie, 2);
      txtMovie.Dock      = DockStyle.Top;
      UpdateUI();
      btnMovie.Click    += btnMovie_Click;
      Parm.ValueChanged += UpdateEvent;

      Parm.IsEnabledChanged += Parm_IsEnabledChanged;
    }

    public override void DisconnectEvents() {
      btnMovie.Click        -= btnMovie_Click;
      Parm.ValueChanged     -= UpdateEvent;
      Parm.IsEnabledChanged -= Parm_IsEnabledChanged;
    }

    private void UpdateUI() {
      txtMovie.Text = Parm.Value;
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the managed path does work; with no finalizer, a call with disposing false does
    /// nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        DisconnectEvents();
        btnMovie.Dispose();
        txtMovie.Dispose();
      }
    }

    private void btnMovie_Click(object sender, EventArgs e) {
      using var openFileDialog = new OpenFileDialog {
        Filter = FileFilter, Title = "Open movie file...",
      };
      // Cancelling the dialog leaves the parameter untouched.
      if (openFileDialog.ShowDialog() != DialogResult.OK) return;
      // A file that fails the playback test is reported in a message box, and the parameter keeps
      // its previous path.
      if (FrameGrabber.TestFile(openFileDialog.FileName)) {
        Parm.Value = openFileDialog.FileName;
      } else {
        MessageBox.Show(@"Movie file could not be opened for playback", @"Error");
      }
    }

    private void Parm_IsEnabledChanged(object sender, EventArgs e) {
      // Both controls follow the parameter.
      btnMovie.Enabled = Parm.IsEnabled;
      txtMovie.Enabled = Parm.IsEnabled;
    }

    private void UpdateEvent(object sender, EventArgs e) {
      UpdateUI();
    }
  }
}
