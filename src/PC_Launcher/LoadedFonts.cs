/*
 * Pairs a normal and a large font so both travel together.
 */
namespace PC_Launcher
{
    using System.Drawing;
    using PC_Launcher.Properties;

    public struct LoadedFonts
    {
        public Font NormalFont;
        public Font LargeFont;
    }
}
