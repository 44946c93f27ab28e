using System.Drawing;
using System.Reflection;

namespace ModularSystem.Properties
{
    /// <summary>
    /// The program's images, embedded in the assembly from the PNG files beside this class.
    /// Each property returns a new Bitmap on every get, as a generated resource class does.
    /// The art is a placeholder: the LED states are filled with their colour, the icons blank.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Load(string name)
        {
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("ModularSystem.Properties." + name + ".png"));
        }

        internal static Bitmap gray { get { return Load("gray"); } }
        internal static Bitmap red { get { return Load("red"); } }
        internal static Bitmap green { get { return Load("green"); } }
        internal static Bitmap orange { get { return Load("orange"); } }
        internal static Bitmap connect { get { return Load("connect"); } }
        internal static Bitmap disconnect { get { return Load("disconnect"); } }
        internal static Bitmap setting { get { return Load("setting"); } }
        internal static Bitmap cancel { get { return Load("cancel"); } }
        internal static Bitmap ok { get { return Load("ok"); } }
        internal static Bitmap help { get { return Load("help"); } }
    }
}
