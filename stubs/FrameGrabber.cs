// Stand-in for the video framework's frame grabber: it plays nothing, and says a file can be played
// when it opens and starts with an AVI or an ASF/WMV header.
using System.Text;
namespace ZenriVel.Video;

public static class FrameGrabber {
    private static readonly byte[] AsfHeaderGuid = new Guid("75B22630-668E-11CF-A6D9-00AA0062CE6C").ToByteArray();

    public static bool TestFile(string path) {
        var header = new byte[16];
        try {
            using var stream = File.OpenRead(path);
            var read = stream.Read(header, 0, header.Length);
            var isAvi = read >= 12 && Encoding.ASCII.GetString(header, 0, 4) == "RIFF" && Encoding.ASCII.GetString(header, 8, 4) == "AVI ";
            return isAvi || (read == 16 && header.SequenceEqual(AsfHeaderGuid));
        } catch (IOException) {
            return false;
        } catch (UnauthorizedAccessException) {
            return false;
        }
    }
}
