using System.Drawing;

namespace FendaRo.App.Properties
{
    /// <summary>
    /// The program's pictures. The originals are not part of the project: each one is a blank
    /// placeholder of a fitting size, made once.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp)) g.Clear(Color.White);
            return bmp;
        }

        private static Bitmap _addprinter, _NoImage, _tx, _edit, _p1, _p2, _Loading;
        internal static Bitmap addprinter => _addprinter ?? (_addprinter = Blank(120, 90));
        internal static Bitmap NoImage => _NoImage ?? (_NoImage = Blank(120, 90));
        internal static Bitmap tx => _tx ?? (_tx = Blank(48, 48));
        internal static Bitmap edit => _edit ?? (_edit = Blank(32, 32));
        internal static Bitmap p1 => _p1 ?? (_p1 = Blank(64, 64));
        internal static Bitmap p2 => _p2 ?? (_p2 = Blank(64, 64));
        internal static Bitmap Loading => _Loading ?? (_Loading = Blank(64, 64));
    }
}
