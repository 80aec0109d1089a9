/*
 * Provides shared GUI resources. It looks up images and icons by name in a resources.resources
 * file in the executable's directory, and it exposes a common separator array, font and grid cell
 * brushes. Each lookup opens the file again and reads its entries in order until the first key
 * that matches.
 */
using System.Drawing;
using System.IO;
using Syncfusion.Drawing;
using Eden.Src.Utils;
using Eden.Src.Gui.Controls;
using System.Resources;

namespace Eden.Src.Gui
{
    public static class DalvofenPar
    {
        /// <summary>
        /// Returns null when the file is missing, the name is null or empty, or no key matches. An
        /// Icon entry is converted to a bitmap, and any other entry is cast to Image, which throws
        /// if the entry is neither.
        /// </summary>
        public static Image GetImage(string name)
        {
            Image image = null;
            // If GetExecutableDirectory returns null, Path.Combine yields the bare file name,
            // which is resolved against the current working directory.
            string resourcesPath = Path.Combine(LocalAppPathProvider.GetExecutableDirectory() ?? string.Empty, @"resources.resources");

            if (File.Exists(resourcesPath) && !string.IsNullOrEmpty(name))
            {
                using (ResourceReader resourceReader = new ResourceReader(resourcesPath))
                {
                    var enumerator = resourceReader.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        // The comparison is ordinal and case-sensitive, and the first matching
                        // entry wins.
                        if (enumerator.Key.ToString().Equals(name))
                        {
                            if (enumerator.Value is System.Drawing.Icon)
                            {
                                image = ((System.Drawing.Icon)enumerator.Value).ToBitmap();
                            }
                            else
                            {
                                image = (Image)enumerator.Value;
                            }
                            break;
                        }
                    }

                    resourceReader.Close();
                }
            }
            return image;
        }

        /// <summary>
        /// Searches the same way as GetImage, but casts the matching entry directly to Icon, so an
        /// entry stored as a bitmap throws an InvalidCastException.
        /// </summary>
        public static System.Drawing.Icon GetIcon(string name)
        {
            System.Drawing.Icon icon = null;
            string resourcesPath = Path.Combine(LocalAppPathProvider.GetExecutableDirectory() ?? string.Empty, @"resources.resources");

            if (File.Exists(resourcesPath) && !string.IsNullOrEmpty(name))
            {
                using (ResourceReader resourceReader = new ResourceReader(resourcesPath))
                {
                    var enumerator = resourceReader.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Key.ToString().Equals(name))
                        {
                            icon = (System.Drawing.Icon)enumerator.Value;
                            break;
                        }
                    }

                    resourceReader.Close();
                }
            }
            return icon;
        }


        /// <summary>
        /// A single static array shared by all callers; changing its contents affects every caller.
        /// </summary>
        public static char[] Split = { '|' };

        public static Font EdenFont = new Font("Tahoma", 8.75f, FontStyle.Regular);
        public static MyGridBrushInfo GridDefaultCellGradient = new MyGridBrushInfo(Color.FromArgb(225, 220, 205), Color.FromArgb(245, 240, 225), Color.Black);
        /// <summary>
        /// Unlike the default cell brush, this header brush passes GradientStyle.Horizontal.
        /// </summary>
        public static MyGridBrushInfo GridHeaderDefaultCellGradient = new MyGridBrushInfo(Color.FromArgb(216, 216, 216), Color.FromArgb(236, 236, 236), Color.Black, GradientStyle.Horizontal);
    }
}
