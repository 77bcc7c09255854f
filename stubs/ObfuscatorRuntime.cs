// Stand-in for the runtime of the obfuscator that hid FormIntRangeModeCustomize's strings. It
// decodes nothing: it gives back the key it is handed, as text, so the dialog's fixed labels show
// numbers.
namespace ryk9dSCyJhuIbI1Eh6U3;

public static class a70VbICywhMajOFh0rxI {
    public static string RouCIHqT4bt(int key) {
        return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
