using System.Drawing;

namespace FendaRo.App.Properties
{
    /// <summary>
    /// The program's pictures. The originals are not part of the project: each one is a blank
    /// placeholder of a fitting size, made anew on each read, as a resource file's pictures
    /// are, so a user may dispose the one it got.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp)) g.Clear(Color.White);
            return bmp;
        }

        internal static Bitmap addprinter => Blank(120, 90);
        internal static Bitmap NoImage => Blank(120, 90);
        internal static Bitmap tx => Blank(48, 48);
        internal static Bitmap edit => Blank(32, 32);
        internal static Bitmap p1 => Blank(64, 64);
        internal static Bitmap p2 => Blank(64, 64);
        internal static Bitmap Loading => Blank(64, 64);
    }
}
