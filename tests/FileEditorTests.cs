using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Tests;

public class FileEditorTests {
    private sealed class CountingPictureFile : ParmPictureFile {
        public CountingPictureFile() : base("Picture", "") {
        }

        public int Releases { get; private set; }

        /// <summary>
        /// Counts calls instead of freeing anything.
        /// </summary>
        public override void ReleaseResources() {
            Releases++;
        }
    }

    [Fact]
    public void MovieFileStoresOnlyAFileThatFrameGrabberAccepts() {
        using var folder = new TempFolder();
        // Only the first file's contents are expected to pass the frame grabber's check.
        var movie = folder.Write("movie.avi", "RIFF\0\0\0\0AVI LIST");
        var notMovie = folder.Write("not-a-movie.avi", "plain text, not a movie");
        var parm = new ParmMovieFile("Movie", "");
        var panel = Helpers.CreatePanel(parm);
        var button = panel.One<Button>();

        Helpers.AnswerDialogs(button.PerformClick, Helpers.ChooseFile(movie));
        Assert.Equal(movie, parm.Value);
        Assert.Equal(movie, panel.One<TextBox>().Text);

        string? error = null;
        // The rejected file brings up a message box; its caption is recorded and the box closed.
        Helpers.AnswerDialogs(button.PerformClick, Helpers.ChooseFile(notMovie), box => {
            error = box.Text;
            box.Close();
        });
        Assert.Equal("Error", error);
        // A rejected file leaves the earlier movie in place.
        Assert.Equal(movie, parm.Value);
    }

    [Fact]
    public void PictureFileStoresChosenFileOrEmbeddedPictureAndReleasesOnDispose() {
        using var folder = new TempFolder();
        // In a subfolder: the dialog shows the folder above, where it makes no thumbnail.
        var picture = folder.Write("pictures/picture.png", "");
        var parm = new CountingPictureFile();
        var panel = Helpers.CreatePanel(parm);
        var buttons = panel.All<Button>().ToDictionary(button => button.Text);

        Helpers.AnswerDialogs(buttons["Select Picture File..."].PerformClick, Helpers.ChooseFile(picture, "pictures"));
        Assert.Equal(picture, parm.Value);

        Helpers.AnswerDialogs(buttons["Select Embedded Picture..."].PerformClick, form => {
            var list = form.One<ListBox>();
            // Sorted first, so the order in which the dialog lists the pictures does not matter.
            Assert.Equal(new object[] { "Placeholder1.png", "Placeholder2.png" }, list.Items.Cast<object>().OrderBy(name => name));
            list.SelectedItem = "Placeholder2.png";
            form.All<Button>().Single(button => button.Text == "OK").PerformClick();
        });
        Assert.Equal("Placeholder2.png", parm.Value);
        Assert.Equal("Placeholder2.png", panel.One<TextBox>().Text);

        Utils.DisposePanel(panel);
        // Disposing the panel is expected to release the parameter's resources exactly once.
        Assert.Equal(1, parm.Releases);
    }
}
