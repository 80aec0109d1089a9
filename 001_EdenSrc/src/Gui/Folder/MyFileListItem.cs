/*
 * Gives file entries their mouse behaviour. A single click either toggles the item's check mark or
 * shows the file in the explorer's preview document, and a double-click opens photos in the photo
 * browser and other files through the shell. The preview remembers the last path, so repeated
 * clicks on the same file do not reload it.
 */
namespace Eden.Src.Gui.Folder
{
    using Eden.Src.AlgorEngine;
    using Eden.Src.Gui.Dialogs;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    public class MyFileListItem : MyListViewItem
    {
        public MyFileListItem(string[] par, int index)
            : base(par, index)
        {
        }

        public override void MouseClick(string path, MouseEventArgs e)
        {
            if (File.Exists(path))
            {
                // The first 16 pixels from the item's left edge count as the checkbox: with
                // Bounds.Left at 0, a click at X 10 toggles Checked and a click at X 20 loads the
                // preview.
                if (e.X < (this.Bounds.Left + 16))
                {
                    Checked = !Checked;
                    // Only the item's own rectangle is repainted to show the new check state.
                    this.MyListView.Invalidate(this.Bounds);
                }
                else
                {
                    this.LoadPreview(path);
                }
            }
        }

        public override void MouseDoubleClick(string path)
        {
            try
            {
                if (PhotosBrowserHelper.IsPhoto(path))
                {
                    PhotosBrowserHelper.ShowPhotos(path);
                }
                else
                {
                    System.Diagnostics.Process.Start(path);
                }

            }
            catch (FileNotFoundException)
            {
                Messages.ShowMessage("Podany plik nie istnieje", "Folder", MessageBoxButtons.OK, 0, 0);
            }
            catch
            {
                Messages.ShowMessage("Nie udało sie otworzyć pliku", "Folder", MessageBoxButtons.OK, 0, 0);
            }
        }

        private void LoadPreview(string path)
        {
            FileExplorer fileExplorer = this.MyListView.FileExplorer;
            Document document = fileExplorer.Document;
            if (document.LastPath == path && !document.IsEmpty)
                return;
            // The path is recorded before the Preview check, so it is kept even while preview is
            // off.
            document.LastPath = path;
            if (!fileExplorer.Preview)
                return;
            if (File.Exists(path))
            {
                // Lowercasing lets ".JPG" match the lowercase extensions listed here.
                string extension = Path.GetExtension(path).ToLower();
                if (!FolderHelper.AllowedPreviewExtension.Contains(extension))
                {
                    document.Url = null;
                }
                else
                {
                    try
                    {
                        // Image types are wrapped in an HTML page that stretches the picture to
                        // the full document size; other allowed types are loaded directly from a
                        // file URI.
                        if (".jpg.jpeg.png.bmp.png.gif".Contains(extension))
                            document.DocumentText = "<!DOCTYPE html><html><body><img src=\"" + path + "\" width=\"100%\" height=\"100%\"></body></html>";
                        else
                            document.Url = new Uri(path);
                    }
                    catch
                    {
                        document.Url = null;
                    }
                }
            }
        }
    }
}
