using ZenriVel.HtmlEdit;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI.Tests;

public class EditorTests {
    [Fact]
    public void BoolFollowsCheckBoxBothWaysAndIsEnabled() {
        var parm = new ParmBool("Visible", false);
        var box = Helpers.CreatePanel(parm).One<CheckBox>();

        Assert.Equal("Visible", box.Text);
        box.Checked = true;
        Assert.True(parm.Value);
        parm.Value = false;
        Assert.False(box.Checked);
        parm.IsEnabled = false;
        Assert.False(box.Enabled);
    }

    [Fact]
    public void DecimalFollowsNumberBoxWithinItsRange() {
        var parm = new ParmDecimal("Size", 2.5m, 1, 5, 0.5m, 1);
        var box = Helpers.CreatePanel(parm).One<NumericUpDown>();

        Assert.Equal((1m, 5m, 0.5m, 1, 2.5m), (box.Minimum, box.Maximum, box.Increment, box.DecimalPlaces, box.Value));
        box.UpButton();
        Assert.Equal(3m, parm.Value);
        // 9 is above Maximum 5; both the box and the parameter are expected to end at 5.
        parm.Value = 9;
        Assert.Equal(5m, box.Value);
        Assert.Equal(5m, parm.Value);
    }

    [Fact]
    public void EnumFollowsDropDown() {
        var parm = new ParmEnum<Shape>("Shape", Shape.Square);
        var combo = Helpers.CreatePanel(parm).One<ComboBox>();

        // Items are the enum names; index 1 is Square.
        Assert.Equal(new object[] { "Circle", "Square", "Star" }, combo.Items.Cast<object>());
        Assert.Equal(1, combo.SelectedIndex);
        combo.SelectedIndex = 2;
        Assert.Equal(Shape.Star, parm.Value);
        parm.Value = Shape.Circle;
        Assert.Equal(0, combo.SelectedIndex);
    }

    [Fact]
    public void FontNameFollowsFontDropDown() {
        // A font name that is not in the list; the test relies only on the list holding at least
        // two fonts.
        var parm = new ParmFontName("Font", "none such");
        var combo = Helpers.CreatePanel(parm).One<ComboBox>();

        Assert.True(combo.Items.Count > 1);
        combo.SelectedIndex = 1;
        Assert.Equal(combo.Items[1], parm.Value);
        parm.Value = (string)combo.Items[0];
        Assert.Equal(0, combo.SelectedIndex);
    }

    [Fact]
    public void HtmlTextFollowsEditor() {
        var parm = new ParmHtmlText("Text", "<b>x</b>");
        var editor = Helpers.CreatePanel(parm).One<HtmlEditControl>();

        Assert.Equal("<b>x</b>", editor.HTML);
        editor.HTML = "<i>y</i>";
        Assert.Equal("<i>y</i>", parm.Value);
        parm.Value = "z";
        Assert.Equal("z", editor.HTML);
        parm.IsEnabled = false;
        Assert.False(editor.Enabled);
    }

    [Fact]
    public void SidesFollowTheFourCheckBoxes() {
        // Created disabled to check that the side control starts disabled and then follows
        // IsEnabled.
        var parm = new ParmSides("Sides", true, false, false, false) { IsEnabled = false };
        var panel = Helpers.CreatePanel(parm);
        // Boxes are keyed by their text, so the four labels must stay distinct.
        var boxes = panel.All<CheckBox>().ToDictionary(box => box.Text);

        Assert.False(panel.One<SideControl>().Enabled);
        parm.IsEnabled = true;
        Assert.True(panel.One<SideControl>().Enabled);

        Assert.True(boxes["Left"].Checked);
        boxes["Bottom"].Checked = true;
        Assert.True(parm.Left && parm.Bottom && !parm.Top && !parm.Right);
        // Two sides change at once; loading one box must not write the other's old state back.
        parm.Update(false, true, true, false);
        Assert.Equal((false, true, true, false), (boxes["Left"].Checked, boxes["Top"].Checked, boxes["Right"].Checked, boxes["Bottom"].Checked));
        Assert.Equal((false, true, true, false), (parm.Left, parm.Top, parm.Right, parm.Bottom));
    }

    [Fact]
    public void StringArrayFollowsDropDownIndex() {
        var parm = new ParmStringArray("Names", new[] { "a", "b", "c" }, 1);
        var combo = Helpers.CreatePanel(parm).One<ComboBox>();

        // The parameter's value is an index into the strings: 1 selects "b".
        Assert.Equal("b", combo.SelectedItem);
        combo.SelectedIndex = 0;
        Assert.Equal(0, parm.Value);
        parm.Value = 2;
        Assert.Equal(2, combo.SelectedIndex);
    }
}
