using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ZenriVel.MotionEffectUI.Properties
{
    [DebuggerNonUserCode]
    [CompilerGenerated]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class Resources
    {
        private static ResourceManager _resourceMan;
        private static CultureInfo _resourceCulture;

        internal Resources()
        {
        }

        internal static Bitmap StartStopDampedOsc => (Bitmap)ResourceManager.GetObject("StartStopDampedOsc", _resourceCulture);

        internal static Bitmap StartStopFast => (Bitmap)ResourceManager.GetObject("StartStopFast", _resourceCulture);

        internal static Bitmap StartStopLinear => (Bitmap)ResourceManager.GetObject("StartStopLinear", _resourceCulture);

        internal static Bitmap StartStopLocked => (Bitmap)ResourceManager.GetObject("StartStopLocked", _resourceCulture);

        internal static Bitmap StartStopMusicNote => (Bitmap)ResourceManager.GetObject("StartStopMusicNote", _resourceCulture);

        internal static Bitmap StartStopOscillate => (Bitmap)ResourceManager.GetObject("StartStopOscillate", _resourceCulture);

        internal static Bitmap StartStopSaw => (Bitmap)ResourceManager.GetObject("StartStopSaw", _resourceCulture);

        internal static Bitmap StartStopSine => (Bitmap)ResourceManager.GetObject("StartStopSine", _resourceCulture);

        internal static Bitmap StartStopSlow => (Bitmap)ResourceManager.GetObject("StartStopSlow", _resourceCulture);

        internal static Bitmap StartStopStep => (Bitmap)ResourceManager.GetObject("StartStopStep", _resourceCulture);

        internal static Bitmap StartStopTriangle => (Bitmap)ResourceManager.GetObject("StartStopTriangle", _resourceCulture);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if ( ReferenceEquals(_resourceMan, null) )
                {
                    _resourceMan = new ResourceManager("ZenriVel.MotionEffectUI.Properties.Resources",
                                                       typeof(Resources).Assembly);
                }

                return _resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => _resourceCulture;
            set => _resourceCulture = value;
        }
    }
}
