// Writes resources.resources: the images and icons Eden looks up by key (DalvofenPar.GetImage /
// GetIcon), as blank 16x16 placeholders. Run from this folder: csharp -r:System.Drawing resources.csx
using System.Drawing;
using System.Resources;

var images = new[] { "IkLogo", "apply", "bf_readonly", "cofnij", "contents", "copy2", "druk2", "eden", "edycja", "eraser", "error", "excel",
    "help", "html", "key", "next1", "no", "openToolStripMenuItem.Image", "pdf", "tar", "tree4b", "undo", "view", "wklej", "yes", "zamien", "zamien2" };
using (var writer = new ResourceWriter("resources.resources"))
{
    foreach (var name in images)
    {
        var image = new Bitmap(16, 16);
        // A grid check box's checked mark (yes) is a tick, or a checked cell would look as an unchecked one.
        if (name == "yes") using (var g = Graphics.FromImage(image)) g.DrawLines(new Pen(Color.Black, 2), new[] { new Point(3, 8), new Point(6, 12), new Point(13, 3) });
        writer.AddResource(name, image);
    }
    using (var bitmap = new Bitmap(16, 16))
    {
        writer.AddResource("tree", Icon.FromHandle(bitmap.GetHicon()));
    }
}
