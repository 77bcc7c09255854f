// Stand-in for an HTML editor control: a multi-line text box whose HTML is its text.
namespace ZenriVel.HtmlEdit;

public class HtmlEditControl : TextBox {
    public HtmlEditControl() {
        Multiline = true;
        ScrollBars = ScrollBars.Vertical;
    }

    public string HTML {
        get => Text;
        set => Text = value;
    }
}
