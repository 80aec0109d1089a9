/*
 * Opens the first image found in the folder linked to a control panel, in Windows Photo Viewer
 * started through rundll32. ShowPhotos(panel) resolves the folder and picks a file with IsPhoto,
 * then hands it to ShowPhotos(path).
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Folder;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Eden.Src.AlgorEngine
{
  public static class PhotosBrowserHelper
  {
    public static void ShowPhotos(MyControlPanel panel, int parent = 0)
    {
      try
      {
        // parent counts steps up the SpecMasterPanel chain: 2 moves to the master of the master,
        // and 0 or less keeps the given panel.
        while (parent-- > 0)
        {
          panel = panel.SpecMasterPanel;
        }

        string path = FolderController.GetPathFromControlPanel(panel);
        if (path == "")
          return;

        if (!Directory.Exists(path))
        {
          Messages.ShowMessage("Brak folderu: " + path + ".", "Komunikat");
          return;
        }

        // Only the first matching file, in the order GetFiles returns, is opened.
        foreach (string item in Directory.GetFiles(path))
        {
          if (IsPhoto(item))
          {
            ShowPhotos(item);
            return;
          }
        }
        Messages.ShowMessage("Brak zdjęć.", "Komunikat");

      }
      catch (Exception ex)
      {
        Messages.ShowError("Błąd przy otwieraniu zdjęć.", ex, true);
      }
    }

    public static void ShowPhotos(string path)
    {
      string neededPath;
      string parameters;

      neededPath = "rundll32.exe";

      //windows photo viewer
      parameters = "\"C:\\Program Files (x86)\\Windows Photo Viewer\\PhotoViewer.dll\", ImageView_Fullscreen " + path;
      Process.Start(neededPath, parameters);
    }

    public static List<string> photoExtensions = new List<string> { ".jpg", ".jpeg", ".png", ".gif" };

    public static bool IsPhoto(string path)
    {
      // Lowercasing lets ".JPG" match ".jpg"; a file with no extension gives "" and never matches.
      string ext = Path.GetExtension(path).ToLower();
      return photoExtensions.Contains(ext);
    }
  }
}
