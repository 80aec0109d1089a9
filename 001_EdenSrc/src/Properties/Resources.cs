using System.Drawing;
using Eden.Src.Gui;

namespace Eden.Properties
{
    /// <summary>
    /// Images the code takes as Properties.Resources.X: each is the entry of the same key in
    /// resources.resources beside Eden.exe (DalvofenPar.GetImage), read once.
    /// </summary>
    internal static class Resources
    {
        private static Image htmlImage, yesImage, noImage;

        /// <summary>Icon of an HTML file (folder tree).</summary>
        internal static Image html => htmlImage ?? (htmlImage = DalvofenPar.GetImage("html"));
        /// <summary>Checked mark of a grid check box.</summary>
        internal static Image yes => yesImage ?? (yesImage = DalvofenPar.GetImage("yes"));
        /// <summary>Unchecked mark of a grid check box.</summary>
        internal static Image no => noImage ?? (noImage = DalvofenPar.GetImage("no"));
    }
}
