using ZenriVel.CommonControls;

namespace ZenriVel.MotionEffectUI;

/// <summary>
/// Lists the pictures embedded in this library and lets the user choose one.
/// </summary>
public class FormSelectEmbeddedPicture : FormFixedDialog {
    private const string Prefix = "EmbeddedPictures/";
    private readonly ListBox pictureList;

    public FormSelectEmbeddedPicture() {
        Text = "Select Embedded Picture";
        ClientSize = new Size(300, 240);
        pictureList = new ListBox { Dock = DockStyle.Fill };
        pictureList.Items.AddRange(typeof(FormSelectEmbeddedPicture).Assembly.GetManifestResourceNames()
            .Where(name => name.StartsWith(Prefix, StringComparison.Ordinal))
            .Select(name => (object)name.Substring(Prefix.Length)).ToArray());
        if (pictureList.Items.Count > 0) {
            pictureList.SelectedIndex = 0;
        }
        var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
        buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
        Controls.Add(pictureList);
        Controls.Add(buttons);
        AcceptButton = okButton;
        CancelButton = cancelButton;
    }

    /// <summary>
    /// The file name of the chosen picture, or null when none is chosen.
    /// </summary>
    public string? SelectedFileName => pictureList.SelectedItem as string;
}
