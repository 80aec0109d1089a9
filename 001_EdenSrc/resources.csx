// Writes resources.resources: the images and icons Eden looks up by key (DalvofenPar.GetImage /
// GetIcon), as blank 16x16 placeholders. Run from this folder: csharp resources.csx
using System.Drawing;
using System.Resources;

var images = new[] { "IkLogo", "apply", "bf_readonly", "cofnij", "contents", "copy2", "druk2", "eden", "edycja", "eraser", "error", "excel",
    "help", "html", "key", "next1", "no", "openToolStripMenuItem.Image", "pdf", "tar", "tree4b", "undo", "view", "wklej", "yes", "zamien", "zamien2" };
using (var writer = new ResourceWriter("resources.resources"))
{
    foreach (var name in images)
    {
        writer.AddResource(name, new Bitmap(16, 16));
    }
    using (var bitmap = new Bitmap(16, 16))
    {
        writer.AddResource("tree", Icon.FromHandle(bitmap.GetHicon()));
    }
}
