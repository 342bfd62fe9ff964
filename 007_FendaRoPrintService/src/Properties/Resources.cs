// Written for this build in place of the designer-generated resources of the first project: the
// only resource used, addprinter (UIAddPrinter's picture), is a blank 110 x 110 placeholder image.
using System.Drawing;

namespace FendaRo.PrintService.Properties
{
    internal static class Resources
    {
        internal static Bitmap addprinter
        {
            get { return new Bitmap(110, 110); }
        }
    }
}
