using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.AlgorEngine
{
  public static class IOHelper
  {
    /// <summary>
    /// Copies only the top-level files of path1, never subfolders. Returns how many files path1
    /// holds, or 0 when path1 is missing or path2 could not be made. Without overwrite, a name
    /// already taken gets "(kopia N)" with the lowest free N.
    /// </summary>
    public static int CopyDirectory(string path1, string path2, bool overwrite)
    {
      int ret = 0;
      
      if (Directory.Exists(path1) == false)
      {
        return ret;
      }

      if (!Directory.Exists(path2))
      {
        Directory.CreateDirectory(path2);
        if (!Directory.Exists(path2))
        {
          Messages.ShowError("Folder " + path2 + " nie został utworzony", "Komunikat");
          return ret;
        }
      }

      string[] files = Directory.GetFiles(path1);
      ret = files.Length;
      foreach (string sourcePath in files)
      {
        string destPath = Path.Combine(path2, Path.GetFileName(sourcePath));
        if (!overwrite)
        {
          string destPathDif = destPath;
          int i = 0;
          while (File.Exists(destPathDif))
          {
            i++;
            string ext = "(kopia " + i + ")" + Path.GetExtension(destPath);
            // ChangeExtension turns "report.txt" into "report.(kopia 1).txt", and Replace drops
            // that dot, giving "report(kopia 1).txt". A file with no extension becomes
            // "report(kopia 1)".
            destPathDif = Path.ChangeExtension(destPath, ext).Replace(".(kopia", "(kopia");
          }
          destPath = destPathDif;
        }

        File.Copy(sourcePath, destPath, overwrite);
      }
      return ret;

    }

    /// <summary>
    /// Return folder path for the  name= pathEden, EdPrimoPath, UpdateFileName, pathWrite, pathEports
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string GetPath(string name)
    {
      switch (name)
      {
        case "UpdateFileName":
          return Program.EdenConfig.UpdateFileName;
        case "EdPrimoPath":
          return Program.EdenConfig.EdPrimoPath;
        case "pathEden":
          return LocalAppPathProvider.GetExecutableDirectory();
        case "pathWrite":
          return LocalAppPathProvider.GetLocalPath();
        case "pathEports":
          return Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "eports") + "\\";
        default:
          // An unknown name yields an empty string, not an exception.
          return string.Empty;
      }
    }
    /// <summary>
    /// Zwraca true jeżeli zadziałało  iniexplorer. hide - wyswietla lub nie, wait = czekaj na zakonczenie programu
    /// </summary>
    /// <param name="pathfile"></param>
    /// <param name="arg"></param>
    /// <param name="hide"></param>
    /// <param name="wait"></param>
    /// <returns></returns>
    public static bool RunUrl(string pathfile, string arg, bool hide, bool wait)
    {
      var startInfo = new System.Diagnostics.ProcessStartInfo("iexplore.exe", pathfile);
      // A non-empty arg replaces pathfile as the browser's argument.
      if (!string.IsNullOrEmpty(arg))
      {
        startInfo.Arguments = arg;
      }
      if (hide)
      {
        startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
      }
      var process = new System.Diagnostics.Process { StartInfo = startInfo };
      process.Start();

      if (wait)
      {
        // Polls once a second and blocks the calling thread until the process exits. Without wait
        // the result is always true.
        while (!process.HasExited)
        {
          System.Threading.Thread.Sleep(1000);
        }
        if (process.ExitCode != 0)
        {
          Messages.ShowMessage("Wystąpił błąd w działaniu  " + pathfile, "Komunikat");
          return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Zwraca true jeżeli zadziałało
    /// </summary>
    /// <param name="pathfile"></param>
    /// <param name="arg"></param>
    /// <param name="hide"></param>
    /// <param name="wait"></param>
    /// <returns></returns>
    public static bool RunExe(string pathfile, string arg, bool hide, bool wait)
    {
      // A missing file only shows a message; the start is still tried, and its failure is caught
      // below.
      if (File.Exists(pathfile) == false)
      {
        Messages.ShowMessage(String.Format("Brak pliku  {0}", pathfile), "Komunikat");
      }

      var startInfo = new System.Diagnostics.ProcessStartInfo { FileName = pathfile };
      if (!string.IsNullOrEmpty(arg))
      {
        startInfo.Arguments = arg;
      }
      if (hide)
      {
        startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
      }
      var process = new System.Diagnostics.Process { StartInfo = startInfo };
      try
      {
        process.Start();
      }
      catch
      {
        Messages.ShowMessage("Wystąpił błąd w działaniu  " + pathfile, "Komunikat");
        return false;
      }

      if (wait)
      {
        while (!process.HasExited)
        {
          System.Threading.Thread.Sleep(1000);
        }
        if (process.ExitCode != 0)
        {
          Messages.ShowMessage("Wystąpił błąd w działaniu  " + pathfile, "Komunikat");
          return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Opens a file required filePath
    /// </summary>
    /// <param name="filePath"></param>
    public static void OpenFile(string filePath)
    {
      // The file opens with its associated program. A missing file is silently skipped.
      if (File.Exists(filePath))
      {
        System.Diagnostics.Process.Start(filePath);
      }
    }
    /// <summary>
    /// Opens a file required filePath, with exception handling
    /// </summary>
    /// <param name="filePath"></param>
    public static void OpenFileSave(string filePath)
    {
      try
      {
        System.Diagnostics.Process.Start(filePath);
      }
      catch (FileNotFoundException e)
      {
        Messages.ShowError("Błąd przy otwieraniu pliku.\nNie znaleziono ścieżki: '" + filePath + "'", e);
      }
      catch (Exception e)
      {
        Messages.ShowError("Błąd przy otwieraniu pliku: '" + filePath + "'", e);
      }
    }

    public static bool ExistsFile(string filePath)
    {
      return File.Exists(filePath);
    }
    /// <summary>
    /// Delete the file
    /// </summary>
    /// <param name="filePath"></param>
    public static void DeleteFile(string filePath)
    {
      if (File.Exists(filePath))
      {
        File.Delete(filePath); 
      }
    }
    /// <summary>
    /// Copy file,(.CopyFile(\"c:\\tmp.txt\", \"c:\\tmp2.txt\");)
    /// </summary>
    /// <param name="filePath1"></param>
    /// <param name="filePath2"></param>
    public static void CopyFile(string filePath1, string filePath2)
    {
      // Never overwrites. It does nothing when the source is missing or the target exists.
      if (File.Exists(filePath1) && !File.Exists(filePath2))
      {
        File.Copy(filePath1, filePath2);
      }
    }
    /// <summary>
    /// Move file,(.MoveFile(\"c:\\tmp.txt\", \"c:\\tmp2.txt\");)
    /// </summary>
    /// <param name="filePath1"></param>
    /// <param name="filePath2"></param>
    public static void MoveFile(string filePath1, string filePath2)
    {
      // Same rule as CopyFile: a missing source or an existing target leaves both paths untouched.
      if (File.Exists(filePath1) && !File.Exists(filePath2))
      {
        File.Move(filePath1, filePath2);
      }
    }
    /// <summary>
    /// Oddzielenie nazwy pliku i katalogu oraz zapis do zmiennych algoru MyFile, MyPath i MyPathFile
    /// </summary>
    /// <param name="runtime"></param>
    /// <param name="filePath"></param>
    public static void MyPathMyFile(IAlgorRuntime runtime, string filePath)
    {
      string fileName;
      string folderPath;
      GetFileNameAndPath(filePath, out fileName, out folderPath);

      runtime.DodajZmienna("MyFile", fileName);
      runtime.DodajZmienna("MyPath", folderPath);
      runtime.DodajZmienna("MyPathFile", filePath);
    }
    /// <summary>
    /// Extract the file name and file path from the  file.full path
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="fileName"></param>
    /// <param name="folderPath"></param>
    public static void GetFileNameAndPath(string filePath, out string fileName, out string folderPath)
    {
      fileName = Path.GetFileName(filePath);
      // "c:\tmp\a.txt" gives "a.txt" and "c:\tmp". For a root such as "c:\" the folder is null.
      folderPath = Path.GetDirectoryName(filePath);
    }


   
    public static bool Haslo2()
    {
      var myform = new MyForm("0", null, "input");
      if (myform.MyIB == null)
      {
        myform.MyIB = new MyInputBox(myform);
      }
      myform.Text = "Weryfikacja uprawnień";

      string myhaslo = myform.MyIB.MyIB(myform, "TextBox", "Podaj hasło2 dostępu", "", "");
      // The form is closed before the database check, so it is gone whichever way the check ends.
      myform.Close();

      // An empty answer or the literal "Cancel" from the input box counts as refusal.
      if (string.IsNullOrEmpty(myhaslo) || myhaslo == "Cancel")
      {
          Messages.ShowMessage("Nie posiadasz wystarczających uprawnień", "Niepowodzenie");
        return false;
      }

      using (var cmd = DbFactory.GetCommand("select drugie_haslo from iksys.users where user_name = current_user"))
      {
        // A null or DBNull password becomes an empty string and is always refused. Otherwise the
        // match is exact and case-sensitive.
        string mysql = Convert.ToString(cmd.ExecuteScalar());
        if (string.IsNullOrEmpty(mysql) || mysql != myhaslo)
        {
         
          Messages.ShowMessage("Nie posiadasz wystarczających uprawnień", "Niepowodzenie");
          return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Zwraca ścieżkę z konfiguracji o podanym indeksie; dla indeksu 0 bez ustawionej ścieżki zwraca folder eports
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    public static string GetPath(int i)
    {
      var path = "";
      if (Program.EdenConfig.Paths is object)
      {
        // An index past the end, or a missing Paths array, gives an empty string. i must not be
        // negative, or Paths[-1] throws.
        path = Program.EdenConfig.Paths.Length >= i + 1 ? Program.EdenConfig.Paths[i] : string.Empty;
      }

      // Index 0 falls back to the same eports folder, with trailing backslash, that
      // GetPath("pathEports") returns.
      return i == 0 && string.IsNullOrEmpty(path) ? Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "eports") + "\\" : path;
    }
    /// <summary>
    /// Otwiera okno dialogowe i zapisuje katalog i plik do zmiennych algoru MyFile i MyPath, zwraca czy uzytkownik wybral plik
    /// </summary>
    /// <param name="runtime"></param>
    /// <param name="filter"></param>
    /// <returns></returns>
    public static bool OpenDialog(IAlgorRuntime runtime, string filter)
    {
      var openFileDialog1 = new OpenFileDialog {Filter = @"Pliki DBF (*.dbf)|*.dbf|  Pliki TXT (*.txt)|*.txt"};
      // The filter passed in replaces the default, so it must use the "Label|pattern" form or the
      // dialog throws.
      openFileDialog1.Filter = filter;
      if (openFileDialog1.ShowDialog() != DialogResult.OK)
      {
        // On cancel MyFile and MyPath are cleared, but MyPathFile keeps its old value.
        runtime.DodajZmienna("MyFile", string.Empty);
        runtime.DodajZmienna("MyPath", string.Empty);
        return false;
      }
      MyPathMyFile(runtime, openFileDialog1.FileName);
      return true;
    }
    /// <summary>
    /// we write to a file  (custom.FileWriteText(\"c:\\tmp.txt\",\"napis\"); )
    /// </summary>
    /// <param name="pathfile"></param>
    /// <param name="text"></param>
    public static void FileWriteText(string pathfile, string text)
    {
      if (File.Exists(pathfile))
      {
        // Appends the text as a new line. The else branch creates the file when it is missing.
        using (var fp = File.AppendText(pathfile))
        {
          fp.WriteLine(text);
          fp.Close();
        }
      }
      else
      {
        var fs = new FileStream(pathfile, FileMode.OpenOrCreate, FileAccess.Write);
        var m_streamWriter = new StreamWriter(fs);
        m_streamWriter.WriteLine(text);
        m_streamWriter.Close();
      }
    }
    /// <summary>
    /// dump the file - that's all what is in the file in one sequence
    /// </summary>
    /// <param name="pathfile"></param>
    /// <returns></returns>
    public static string FileReadText(string pathfile)
    {
      string contents = string.Empty;

      if (File.Exists(pathfile))
      {
        contents = File.ReadAllText(pathfile);
      }
      return contents;
    }
    /// <summary>
    /// we make a temporary directory in a path
    /// </summary>
    /// <returns></returns>
    public static string GetTemporaryDirectory()
    {
      var rand = new Random();
      string tempPath;
      do
      {
        // Ten characters drawn from 36 letters and digits. The loop repeats until the folder name
        // is unused.
        string buildPath = new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 10)
            .Select(s => s[rand.Next(s.Length)])
            .ToArray());
        tempPath = Path.Combine(Path.GetTempPath(), buildPath);
      } while (Directory.Exists(tempPath));

      Directory.CreateDirectory(tempPath);
      return tempPath;
    }
    /// <summary>
    /// We create a directory if it does not exists
    /// </summary>
    /// <param name="path"></param>
    public static void CreateDirectoryIfNotExists(string path)
    {
      if (!Directory.Exists(path))
      {
        try
        {
          Directory.CreateDirectory(path);
        }
        catch (Exception e)
        {
          Messages.ShowError("Błąd przy zakładaniu folderu", e);
        }
      }
    }
    /// <summary>
    /// We remove the directory.can be made in the background by means of setting them to true
    /// </summary>
    /// <param name="path"></param>
    /// <param name="background"></param>
    public static void DeleteDirectoryIfExists(string path, bool background)
    {
      if (Directory.Exists(path))
      {
        if (background)
        {
          // The call returns before the delete ends, and the caller never sees an exception thrown
          // inside the task.
          Task.Factory.StartNew(() =>
          {
            Directory.Delete(path, true);
          });
        }
        else
        {
          Directory.Delete(path, true);
        }
      }
    }
    public static string GetIncrementingFileName(string directory, string filename)
    {
      var basePath = Path.Combine(directory, filename);

      if (!File.Exists(basePath))
      {
        return filename;
      }

      var extension = Path.GetExtension(basePath);
      basePath = Path.ChangeExtension(basePath, null);

      var i = 0;
      string filePath;
      do
      {
        // With "a.txt" taken, this tries "a(1).txt", then "a(2).txt", and so on. Only the file
        // name is returned, not the directory.
        filePath = $"{basePath}({++i}){extension}";
      } while (File.Exists(filePath));

      return Path.GetFileName(filePath);
    }

    public static string GetTempFileName(string extension)
    {
      string filePath;
      do
      {
        // Each pass creates an empty .tmp file in the temp folder and deletes it again. The path
        // returned carries the new extension and did not exist when checked.
        filePath = Path.GetTempFileName();
        File.Delete(filePath);
        filePath = Path.ChangeExtension(filePath, extension);
      } while (File.Exists(filePath));

      return filePath;
    }
  }
}
