/*
 * Makes PostgreSQL backups with the pg_dump tools and stores zip files in the file_annex table.
 * The main path starts in RunPgDump, which builds a modal progress window and copies its arguments
 * into static fields. The window's Shown handler, F_Shown, then does all the work on the UI
 * thread. It loads a stored zip holding pg_dump.exe, unpacks it to a temp folder and runs a
 * generated .cmd script that calls pg_dump and pg_dumpall. It then checks the dump's trailer with
 * FileSeek, zips the .sql, and records progress in pg_dump_kopia and the outcome in firma.
 * SavePgDump is the upload side: it zips a folder into a file_annex row that F_Shown can later
 * read by the same name.
 */
using System;
using System.Web;
using System.IO;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;
using Npgsql;
using Eden.Src.AlgorEngine;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using Process = System.Diagnostics.Process;
using Eden.Src.Utils;
using LayoutHelper = Eden.Src.Utils.LayoutHelper;
using System.Net;
using System.Threading;

namespace Eden.Src.AlgorEngine
{
  /// <summary>
  /// Static and not reentrant: RunPgDump, F_Shown, FileSeek and MailPgDump share the static fields
  /// below, so only one backup run may be in progress at a time.
  /// </summary>
  public static class PostgresHelper
  {
    /// <summary>
    /// Spinner on the progress window; its Parent is the window itself, which F_Shown and FileSeek
    /// use to close it and to read the cancel flag from its Tag.
    /// </summary>
    private static LoadingCircle lc;
    /// <summary>
    /// Step captions, one per stage; F_Shown appends ": OK" or a size in MB as each stage ends, and
    /// l5 is shown only while a cancel is handled.
    /// </summary>
    private static Label l1, l2, l3, l4, l5;
    /// <summary>
    /// Set by RunPgDump before the window is shown, because the Shown handler takes no arguments
    /// and reads these fields instead.
    /// </summary>
    private static string fileNameZip;
    private static string pathBazaEden;
    /// <summary>
    /// Outcome of the last run: F_Shown sets it, and RunPgDump returns it after ShowDialog comes
    /// back. SavePgDump has a local of the same name, so it does not touch this field.
    /// </summary>
    private static bool result = false;


    /// <summary>
    /// Writes a one-line .cmd script that redirects pg_dump output into pathfile, then starts it
    /// through the shell and returns at once without waiting. The script file is left in the temp
    /// folder.
    /// </summary>
    public static void ProcesStart_PG_DUMP(string directory, string argument, string pathfile)
    {
      string server = DbFactory.ConnString.Server;
      int port = DbFactory.ConnString.Port;
      string userId = DbFactory.ConnString.UserId;
      string db = DbFactory.ConnString.Database;
      // The leading pg_dump.exe has no path, so it is found through the working directory set when
      // the script starts.
      string cmd_text = " pg_dump.exe -h " + server + " -p " + port + " -U " + userId + " " + argument + " " + db + " > \"" + pathfile + "\"";
      string tmp = "";
      string filename = "";
      string filePath = "";

      // GetTempFileName creates an empty file with a unique name; only that name is reused, with a
      // .cmd extension, and the empty file is deleted after the script is written.
      tmp = Path.GetTempFileName();
      filename = Path.GetFileNameWithoutExtension(tmp) + ".cmd";
      filePath = Path.Combine(Path.GetDirectoryName(tmp) ?? string.Empty, filename);
      using (TextWriter writer = new StreamWriter(filePath))
      {
        writer.WriteLine(cmd_text);
      }
      File.Delete(tmp);
      // filePath is already rooted, so Path.Combine returns it unchanged; directory only matters
      // as the working directory.
      System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine(directory, filePath)) { WorkingDirectory = directory });
      
    }

    /// <summary>
    /// Runs one SQL command through psql.exe from the given folder and blocks until psql exits. The
    /// thread sleeps in steps of one second, so the caller's UI does not repaint meanwhile.
    /// </summary>
    public static void ProcesStart_PSQL(string directory, string command)
    {
      string server = DbFactory.ConnString.Server;
      int port = DbFactory.ConnString.Port;
      string userId = DbFactory.ConnString.UserId;
      string password = DbFactory.ConnString.Password;
      string db = DbFactory.ConnString.Database;
      string cmd_text = " -h " + server + " -p " + port + " -U " + userId + " -c \"" + command
                    + "\"  " + db;
      // Set on this process's environment so the child psql inherits it and does not ask for a
      // password; the variable stays set after the call.
      Environment.SetEnvironmentVariable("PGPASSWORD", password);
      var startInfo = new System.Diagnostics.ProcessStartInfo(Path.Combine(directory, "psql.exe"), cmd_text) { WorkingDirectory = directory };
      var proc = new System.Diagnostics.Process();
      proc.EnableRaisingEvents = true;
      proc.StartInfo = startInfo;
      proc.Start();
      while (proc.HasExited == false)
      {
        Thread.Sleep(1000);
      }
      proc.WaitForExit();
      proc.Close();
    }

    
    /// <summary>
    /// Zips pathFolderPgDump into the temp folder under fileNameZip and stores the bytes in
    /// file_annex. The row is matched by filename without extension plus extension, for example
    /// "tools.zip" gives "tools" and ".zip". The row is updated if it exists and inserted if not.
    /// Each failure shows a message and returns false; true means the insert or update ran.
    /// </summary>
    public static bool SavePgDump(string pathFolderPgDump, string fileNameZip)
    {
      bool result = false;
      if (!Directory.Exists(pathFolderPgDump))
      {
        Messages.ShowMessage("Folder nie istnieje : " + pathFolderPgDump.ToString(), "Komunikat");
        return result;
      }
      try
      {
        string pathFileZip = Path.Combine(Path.GetTempPath(), fileNameZip);
        ZipHelper.FolderToZip(pathFolderPgDump, pathFileZip);
        if (!File.Exists(pathFileZip))
        {
          Messages.ShowMessage("Plik " + fileNameZip + " nie został utworzony.", "Komunikat");
          return result;
        }

        BinaryReader fileStream = new BinaryReader(new FileStream(pathFileZip, FileMode.Open, FileAccess.Read));

        FileInfo fileInfo = new FileInfo(pathFileZip);
        // The length is cast to int, so the whole archive is read into a single array that is then
        // bound as the dane parameter.
        byte[] bytes = fileStream.ReadBytes((int)fileInfo.Length);
        fileStream.Close();
        string query = "SELECT id FROM file_annex WHERE filename=:filename and extension=:extension limit 1";
        long id = 0;
        using (IDbCommand cmd = DbFactory.GetCommand(query))
        {
          cmd.Parameters.Add(DbFactory.GetDataParameter("filename", Path.GetFileNameWithoutExtension(pathFileZip)));
          cmd.Parameters.Add(DbFactory.GetDataParameter("extension", Path.GetExtension(pathFileZip)));
          try
          {
            using (IDataReader dr = cmd.ExecuteReader())
            {
              if (dr.Read())
              {
                // id stays 0 when no row matches or the value fails to parse, which sends the code
                // to the insert branch below.
                long.TryParse(dr[0].ToString(), out id);     
              }
            }  
          }
          catch (Exception ex)
          {
            Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex", true);
            return result;
          }
          
        }

        if (id == 0)
        {
          // A new id is taken from the sequence before the insert, because the insert statement
          // supplies id explicitly.
          using (IDbCommand cmd = DbFactory.GetCommand("SELECT nextval('file_annex_id_seq')"))
          {
            try
            {
              using (IDataReader dr = cmd.ExecuteReader())
              {
                if (dr.Read())
                {
                  long.TryParse(dr[0].ToString(), out id);
                }
              }
            }
            catch (Exception ex)
            {
              Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_id_seq.", true);
              return result;
            }
            finally
            {
              cmd.Parameters.Clear();
            }

          }

          query = " insert into file_annex (  id,  data,  id_users,  path,  filename,  extension,  data_create,  readonly,  filedate,  nazwa,  uwagi,  dane ) \r\n" +
             @"                                                              values( :id, :data, :id_users, :path, :filename, :extension, :data_create, :readonly, :filedate, :nazwa, :uwagi, :dane ) ";
          using (IDbCommand cmd = DbFactory.GetCommand(query))
          {
            cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
            cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
            // The owning user is fixed at 1, and the row is marked readonly; path is stored empty
            // and uwagi as SQL NULL.
            cmd.Parameters.Add(DbFactory.GetDataParameter("id_users", 1));
            cmd.Parameters.Add(DbFactory.GetDataParameter("path", ""));
            cmd.Parameters.Add(DbFactory.GetDataParameter("filename", Path.GetFileNameWithoutExtension(pathFileZip)));
            cmd.Parameters.Add(DbFactory.GetDataParameter("extension", Path.GetExtension(pathFileZip)));
            cmd.Parameters.Add(DbFactory.GetDataParameter("data_create", DateTime.Now));
            cmd.Parameters.Add(DbFactory.GetDataParameter("readonly", true));
            cmd.Parameters.Add(DbFactory.GetDataParameter("filedate", DateTime.Now));
            cmd.Parameters.Add(DbFactory.GetDataParameter("nazwa", fileNameZip));
            cmd.Parameters.Add(DbFactory.GetDataParameter("uwagi",  DBNull.Value)); 
            cmd.Parameters.Add(DbFactory.GetDataParameter("dane", bytes));
           
            try
            {
              cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
              Messages.ShowError(ex.Message, "Błąd przy dodawaniu rekordu file_annex.", true);
              return result;
            }
            finally
            {
              cmd.Parameters.Clear();
            }
          }
        }
        else
        {
          // The update keeps filename, extension and path, and replaces only the content, dates,
          // nazwa, owner and readonly flag.
          query = " update file_annex set data=:data, id_users=:id_users, filedate=:filedate, nazwa=:nazwa, readonly=:readonly, dane=:dane where id=:id";
          using (IDbCommand cmd = DbFactory.GetCommand(query))
          {
            cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
            cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
            cmd.Parameters.Add(DbFactory.GetDataParameter("id_users", 1));
            cmd.Parameters.Add(DbFactory.GetDataParameter("filedate", DateTime.Now));
            cmd.Parameters.Add(DbFactory.GetDataParameter("nazwa", fileNameZip));
            cmd.Parameters.Add(DbFactory.GetDataParameter("readonly", true));
            cmd.Parameters.Add(DbFactory.GetDataParameter("dane", bytes));
            
            try
            {
              cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
              Messages.ShowError(ex.Message, "Błąd przy nadpisywaniu rekordu file_annex.", true);
              return result;
            }
            finally
            {
              cmd.Parameters.Clear();
            }
          }
        }
        result = true;
        Messages.ShowMessage("Plik został zapisany", "Komunikat");
      }
      catch (Exception)
      {
        Messages.ShowMessage(fileNameZip + "  plik nie został zapisany.", "Komunikat");
      }
      return result;
    }

    /// <summary>
    /// Entry point of a backup run. It stores the arguments in static fields, resets result, and
    /// shows the progress window modally. All the work happens in F_Shown while ShowDialog blocks
    /// here. If the target folder is missing it returns false without showing the window.
    /// </summary>
    public static bool RunPgDump(string fileNameZip0, string pathBazaEden0)
    {
      fileNameZip = fileNameZip0;
      pathBazaEden = pathBazaEden0;
      result = false;
      if (!Directory.Exists(pathBazaEden))
      {
        Messages.ShowMessage("Folder nie istnieje : " + pathBazaEden.ToString(), "Komunikat");
        return false;
      }

      FormB fLoad = new FormB();
      fLoad.Tag = null;
      // The point size is divided by the layout scale factor so the text keeps its size on scaled
      // displays.
      fLoad.Font = new System.Drawing.Font("Tahoma", 14f / LayoutHelper.ScaleFactor.Height, FontStyle.Regular, GraphicsUnit.Point, 0);
      fLoad.Text = "Kopiowanie bazy";
      fLoad.Size = new System.Drawing.Size(500, 350);
      fLoad.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      fLoad.StartPosition = FormStartPosition.CenterScreen;
      fLoad.BackColor = Color.Khaki;


      // Each label is 80 pixels narrower than the window and 25 high; the labels sit 50 pixels
      // apart from y=50, and the spinner moves between these rows.
      System.Drawing.Size lsize = new System.Drawing.Size(fLoad.Right - fLoad.Left - 80, 25);
      l1 = new Label();
      l1.BackColor = Color.Transparent;
      l1.Size = lsize;
      l1.Name = "l1";
      l1.Location = new System.Drawing.Point(50, 50);
      l1.Text = "Przygotowanie uruchomienia pg_dump  ";
      fLoad.Controls.Add(l1);

      l2 = new Label();
      l2.BackColor = Color.Transparent;
      l2.Size = lsize;
      l2.Name = "l2";
      l2.Location = new System.Drawing.Point(50, 100);
      l2.Text = "Wykonywanie kopii  ";
      fLoad.Controls.Add(l2);

      l3 = new Label();
      l3.BackColor = Color.Transparent;
      l3.Size = lsize;
      l3.Name = "l3";
      l3.Location = new System.Drawing.Point(50, 150);
      l3.Text = "Analiza wykonanej kopii  ";
      fLoad.Controls.Add(l3);

      l4 = new Label();
      l4.BackColor = Color.Transparent;
      l4.Size = lsize;
      l4.Name = "l4";
      l4.Location = new System.Drawing.Point(50, 200);
      l4.Text = "Upakowanie kopii  ";
      fLoad.Controls.Add(l4);

      l5 = new Label();
      l5.BackColor = Color.Transparent;
      l5.Size = new System.Drawing.Size( 300, 25 );  
      l5.Name = "l5";
      l5.Location = new System.Drawing.Point(50, 250);
      l5.Text = "Przerywanie wykonywania kopii........";
      l5.ForeColor = Color.Indigo;
      l5.Visible = false;
      fLoad.Controls.Add(l5);

      lc = new LoadingCircle();
      lc.Name = "LC";
      lc.BackColor = Color.Transparent;
      lc.Color = Color.CornflowerBlue;
      lc.ForeColor = SystemColors.HotTrack;
      lc.InnerCircleRadius = 8;
      lc.NumberSpoke = 24;
      lc.OuterCircleRadius = 9;
      lc.RotationSpeed = 80;
      lc.SpokeThickness = 4;
      lc.StylePreset = LoadingCircle.StylePresets.IE7;
      lc.Location = new System.Drawing.Point(20, 45);
      lc.Size = new System.Drawing.Size(25, 25);
      lc.Active = true;
      fLoad.Controls.Add(lc);
      // Subscribing before ShowDialog makes the backup start as soon as the window first appears;
      // DoEvents calls inside the handler keep it repainting.
      fLoad.Shown += F_Shown;
      fLoad.ShowDialog();
      
      // Reached after F_Shown, or the user, closes the window.
      lc.Active = false;
      fLoad.Dispose();
      return result;
    }

    /// <summary>
    /// Runs the whole backup on the UI thread. On each failure it shows a message, closes the
    /// window and returns, which ends ShowDialog in RunPgDump with result still false. Only a
    /// finished zip sets result to true. Progress is written to log_kopia.txt in the backup folder,
    /// which is deleted at the start of each run.
    /// </summary>
    private static void F_Shown(object sender, EventArgs e)
    {
      bool isLog = true;
      result = false;
      string ip_comp = "";
      string fileLog = Path.Combine(pathBazaEden, "log_kopia.txt");
      if (File.Exists(fileLog))
      {
        File.Delete(fileLog);
      }
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "Data " + DateTime.Now.ToString());
      }
      bool is_64bit = Environment.Is64BitOperatingSystem;
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "is_64bit " + is_64bit.ToString());
      }
      // On a 32-bit system a different stored archive is requested, for example "pgdump.zip"
      // becomes "pgdump_32.zip". The change is written back to the static field.
      if (is_64bit == false)
      {
        fileNameZip = fileNameZip.Replace(".zip", "_32.zip");
      }
      // "InterNetwork" is the IPv4 address family. The last IPv4 address in the list wins, and
      // ip_comp stays empty if there is none.
      var host = Dns.GetHostEntry(Dns.GetHostName());
      foreach (var ip in host.AddressList)
      {
        if (ip.AddressFamily.ToString() == "InterNetwork")
        {
          ip_comp = ip.ToString();
        }
      }
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "ip_comp " + ip_comp.ToString());
      }

      lc.Location = new System.Drawing.Point(20, 50);
      lc.Active = true;
      Application.DoEvents();
      // Without a parent the spinner is no longer on the window, so there is nothing to report to
      // and the run stops.
      if (lc.Parent == null)
      {
        return;
      }
      lc.Parent.Refresh();
      /// pg_dump.exe wczytanie i zapis do temporary folderu
      string tempFolder = Path.GetTempFileName();
      // The unique temp file name is turned into a directory of the same name, giving a private
      // folder for the extracted tools and the dump script.
      File.Delete(tempFolder);
      Directory.CreateDirectory(tempFolder);
      string pathfileNameZip = Path.Combine(tempFolder, fileNameZip);
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "pathfileNameZip " + pathfileNameZip.ToString());
      }
      using (IDbCommand cmd = DbFactory.GetCommand("SELECT dane FROM file_annex WHERE filename=:filename and extension=:extension limit 1"))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("filename", Path.GetFileNameWithoutExtension(fileNameZip)));
        cmd.Parameters.Add(DbFactory.GetDataParameter("extension", Path.GetExtension(fileNameZip)));
        try
        {
          // A missing row gives null, and a NULL column gives DBNull, which the as cast also turns
          // into null; both end the run.
          byte[] dane1 = cmd.ExecuteScalar() as byte[];
          if (dane1 == null)
          {
            Messages.ShowError("DUMP ERROR", "DUMP ERROR   Błąd przy czytaniu file_annex", true);
            (lc.Parent as System.Windows.Forms.Form).Close();
            return;
          }          
          System.IO.MemoryStream output1 = new System.IO.MemoryStream();
          System.IO.BinaryWriter writeStream1 = new System.IO.BinaryWriter(new System.IO.BufferedStream(output1));
          writeStream1.Write(dane1);
          writeStream1.Flush();
          output1.Position = 0;
          File.WriteAllBytes(pathfileNameZip, dane1);
          Thread.Sleep(1000);
        }
        catch (Exception)
        {
          Messages.ShowError("DUMP ERROR", "DUMP ERROR   Błąd przy czytaniu file_annex", true);
          (lc.Parent as System.Windows.Forms.Form).Close();
          return;
        } 
      }
      if (System.IO.File.Exists(pathfileNameZip) == false)
      {
        Messages.ShowError("DUMP ERROR", "DUMP ERROR   Plik " + fileNameZip + "  nie został utworzony", true);
        (lc.Parent as System.Windows.Forms.Form).Close();
        return;
      }
      // The archive must hold pg_dump.exe at its root, because the check below and the script's
      // working directory both point at tempFolder itself.
      ZipHelper.ZipToFolder(pathfileNameZip, tempFolder);

      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "tempFolder " + tempFolder.ToString());
      }
      if (System.IO.File.Exists(Path.Combine(tempFolder, "pg_dump.exe")) == false)
      {
        Messages.ShowError("DUMP ERROR", "DUMP ERROR   Plik  pg_dump.exe  nie został znaleziony.", true);
        (lc.Parent as System.Windows.Forms.Form).Close();
        return;
      }

      // The spinner moves next to the label of the stage now starting; its y values match the
      // label rows.
      l1.Text = l1.Text + ":   OK";
      lc.Location = new System.Drawing.Point(20, 100);
      Application.DoEvents();

      /// plik archiwalny
      string fileBazaEdenNoSql = DbFactory.ConnString.Database + "_" + DateTime.Now.ToShortDateString().Replace("/", "-");
      string pathfileBazaEdenSql = Path.Combine(pathBazaEden, fileBazaEdenNoSql.Replace("-", "_") + ".sql");
      string pathfileZip = Path.Combine(pathBazaEden, fileBazaEdenNoSql.Replace("-", "_") + ".zip");


      /// wpis do dziennika.
      long id = 0;
      // If nextval fails, id stays 0 and the run continues; the insert and later updates then use
      // id 0.
      using (IDbCommand cmd = DbFactory.GetCommand("SELECT nextval('public.pg_dump_kopia_id_seq')"))
      {
        try
        {
          id = long.Parse(cmd.ExecuteScalar().ToString());
        }
        catch (Exception ex)
        {
          Messages.ShowError(ex.Message + "\n" + ex.StackTrace, "Błąd przy uzupełnieniu pola  < id >  w tabeli  < pg_dump_kopia >", true);
        }
        finally
        {
          cmd.Parameters.Clear();
        }

      }


      // The log row starts with zero sizes and result false; later steps fill in length_sql,
      // length_zip and result under the same id.
      using (IDbCommand cmd = DbFactory.GetCommand("INSERT INTO public.pg_dump_kopia ( id, uzytkownik, ip_comp, data, length_sql, length_zip, pathfile, result) VALUES( :id, :uzytkownik, :ip_comp, :data, 0, 0, :pathfile, false ) "))

      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
        cmd.Parameters.Add(DbFactory.GetDataParameter("uzytkownik", DbFactory.ConnString.UserId));
        cmd.Parameters.Add(DbFactory.GetDataParameter("ip_comp", ip_comp));
        cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
        cmd.Parameters.Add(DbFactory.GetDataParameter("pathfile", pathfileZip));
        try
        {
          cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
          Messages.ShowError(ex.Message, "Błąd przy INSERT public.pg_dump_kopia", true);
        }
        finally
        {
          cmd.Parameters.Clear();
        }
      }

      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "pathfileBazaEdenSql " + pathfileBazaEdenSql.ToString());
      }
      // An old dump of the same name is removed first, so the trailer check below cannot pass on a
      // file from an earlier run; if it cannot be removed the run stops.
      if (File.Exists(pathfileBazaEdenSql))
      {
        try
        {
          File.Delete(pathfileBazaEdenSql);
        }
        catch (Exception)
        {
          Messages.ShowMessage("Plik z kopią " + pathfileBazaEdenSql + " archiwalną nie został skasowany !", "Komunikat");
          (lc.Parent as System.Windows.Forms.Form).Close();
          return;
        }
        if (System.IO.File.Exists(pathfileBazaEdenSql))
        {
          Messages.ShowError("DUMP ERROR", "DUMP ERROR   Plik z kopią " + pathfileBazaEdenSql + " archiwalną nie został skasowany !", true);
          (lc.Parent as System.Windows.Forms.Form).Close();
          return;
        }
      }
      string server = DbFactory.ConnString.Server;
      int port = DbFactory.ConnString.Port;
      string userId = DbFactory.ConnString.UserId;
      string db = DbFactory.ConnString.Database;
      // In pg_dump, -O leaves out ownership commands, -x leaves out privileges and -N excludes the
      // named schema; the dump goes to the .sql file through cmd redirection.
      string argument = " -Ox -U " + userId + " -N przejecie ";
      string cmd_text = " pg_dump.exe -h " + server + " -p " + port + " " + argument + " " + db + " > \"" + pathfileBazaEdenSql + "\"";
      string password = DbFactory.ConnString.Password;
      // In a batch file % starts a variable expansion, so each % in the password is doubled to
      // keep it literal; the quoted SET form keeps other characters in the value.
      string set_password = "SET \"PGPASSWORD=" + password.Replace("%", "%%") + "\"";
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "arguments " + cmd_text.ToString());
      } 
      // pg_dumpall --roles-only writes only role definitions, to role.sql in the backup folder. It
      // runs after pg_dump in the same script, with the same PGPASSWORD.
      var pathfileRoles = Path.Combine(pathBazaEden, "role.sql");
      string arg_roles = " --roles-only  -U " + userId + " ";
      var cmd_role = " pg_dumpall.exe -h " + server + " -p " + port + " " + arg_roles + " > \"" + pathfileRoles + "\"";

      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "arguments_role " + cmd_role.ToString());
      }


      string tmp = Path.GetTempFileName();
      string filename = Path.GetFileNameWithoutExtension(tmp) + ".cmd";
      string filePath = Path.Combine(Path.GetDirectoryName(tmp) ?? string.Empty, filename);
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "fileName " + filePath.ToString());
      }  
      using (TextWriter writer = new StreamWriter(filePath))
      {
        writer.WriteLine("@Echo off");
        // The password must be set before both tool lines, because each tool reads PGPASSWORD from
        // the script's environment.
        writer.WriteLine(set_password);
        writer.WriteLine(cmd_text);
        writer.WriteLine(cmd_role);
      }
      File.Delete(tmp);

      // filePath is rooted, so the script path is used as is; tempFolder as the working directory
      // makes pg_dump.exe resolve to the extracted copy.
      var startInfo = new System.Diagnostics.ProcessStartInfo(Path.Combine(tempFolder, filePath)) { WorkingDirectory = tempFolder };
      // CreateNoWindow is honoured only when UseShellExecute is false, so both are needed to hide
      // the console.
      startInfo.UseShellExecute = false;
      startInfo.CreateNoWindow = true;

      try
      {
        using (Process process = Process.Start(startInfo))
        {
          // Polls every 100 ms and pumps messages so the window stays responsive. A bool stored in
          // the window's Tag is treated as a request to cancel.
          while (process.HasExited == false)
          {
            Application.DoEvents();
            Thread.Sleep(100);
            if (lc.Parent.Tag is bool)
            {
              l5.Visible = true;
              lc.Location = new System.Drawing.Point(20, 250);
              // The server function is asked to stop sessions for 'pg_dump' before the local
              // script is killed; a failure is shown but does not stop the cancel.
              using (IDbCommand cmd = DbFactory.GetCommand("select iksys.proces_kill('pg_dump') "))
              {
                try
                {
                  cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                  Messages.ShowError(ex.Message, "Błąd przy iksys.proces_kill", true);
                }
                finally
                {
                  cmd.Parameters.Clear();
                }
              }
              process.Kill();
              process.WaitForExit();
              // Waits until no running process has the script's Id, so the tools it started have a
              // chance to let go of the .sql file.
              long procId = process.Id;
              bool exist = true;
              while (exist)
              {
                Application.DoEvents();
                Thread.Sleep(100);
                Process[] Processes = System.Diagnostics.Process.GetProcesses();
                exist = false;
                foreach (Process process1 in Processes)
                {
                  if (process1.Id == procId)
                  {
                    exist = true;
                  }
                }
              }
              Application.DoEvents();
              Thread.Sleep(500);
              exist = true;
              // Loops until the .sql file is absent or a delete attempt throws. After a successful
              // delete it checks once more, then exits because the file is gone.
              while (exist)
              {
                Application.DoEvents();
                Thread.Sleep(500);
                exist = false;
                if (File.Exists(pathfileBazaEdenSql) == true)
                {
                  try
                  {
                    File.Delete(pathfileBazaEdenSql);
                    exist = true;
                  }
                  catch (Exception)
                  {
                    exist = false;
                  }
                }
              }
              if (System.IO.File.Exists(filePath))
              {
                File.Delete(filePath);
              }
              Messages.ShowMessage("Wykonywanie kopii zostało przerwane.", "Komunikat");
              (lc.Parent as System.Windows.Forms.Form).Close();
              return;
            }
          }
        }
      }
      catch
      {
        // Any exception while starting or waiting on the script lands here. It removes the script
        // and the temp folder before reporting.
        if (System.IO.File.Exists(filePath))
        {
          File.Delete(filePath);
        }
        if (Directory.Exists(tempFolder))
        {
          Directory.Delete(tempFolder, true);
        }
        Messages.ShowError("DUMP ERROR", "DUMP ERROR   Pg_dump nie wykonał się.", true);
        (lc.Parent as System.Windows.Forms.Form).Close();
        return;
      }
      // Normal end of the script: the script file and the temp folder, with the downloaded zip and
      // the tools, are removed. The script's exit code is not read; success is judged only by the
      // .sql file below.
      if (System.IO.File.Exists(filePath))
      {
        File.Delete(filePath);
      }
      if (Directory.Exists(tempFolder))
      {
        Directory.Delete(tempFolder, true);
      }
      if (System.IO.File.Exists(pathfileBazaEdenSql) == false)
      {
        Messages.ShowError("DUMP ERROR", "DUMP ERROR  Brak pliku z kopią " + pathfileBazaEdenSql, true);
        (lc.Parent as System.Windows.Forms.Form).Close();
        return;
      }
      FileInfo file_sql = new FileInfo(pathfileBazaEdenSql);
      using (IDbCommand cmd = DbFactory.GetCommand("UPDATE public.pg_dump_kopia SET  length_sql=:length_sql WHERE id=:id "))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));  
        cmd.Parameters.Add(DbFactory.GetDataParameter("length_sql", file_sql.Length));
        try
        {
          cmd.ExecuteNonQuery();
        }
        catch(Exception ex)
        {
          Messages.ShowError(ex.Message, "DUMP ERROR  Błąd przy UPDATE public.pg_dump_kopia", true);
        }
        finally
        {
          cmd.Parameters.Clear();
        }
      }
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "file_sql.Length " + file_sql.Length.ToString());
      }
      // Integer division rounds down, for example 5,500,000 bytes / 1024 / 1024 shows 5 MB.
      l2.Text = l2.Text + ":   " + (file_sql.Length / 1024 / 1024).ToString() + " MB"; 
      lc.Location = new System.Drawing.Point(20, 150);
      Application.DoEvents();
      // pg_dump writes this comment as the last lines of a complete plain-text dump. If it is
      // absent, the .sql is left in place, no zip is made and result stays false.
      const string seek_this = "-- PostgreSQL database dump complete";
      if (FileSeek(pathfileBazaEdenSql, seek_this))
      {
        l3.Text = l3.Text + ":   OK";
        lc.Location = new System.Drawing.Point(20, 200);
        Application.DoEvents();
        try
        {
          // The zip holds one entry named like the .sql file. result is set only after the using
          // blocks have disposed the archive, so the zip is complete when success is recorded.
          using (FileStream source = new FileStream(pathfileBazaEdenSql, FileMode.Open))
          {
            using (FileStream target = new FileStream(pathfileZip, FileMode.Create))
            {
              using (ZipArchive archive = new ZipArchive(target, ZipArchiveMode.Create))
              {
                source.Position = 0;
                using (Stream w3 = archive.CreateEntry(Path.GetFileName(pathfileBazaEdenSql) ?? string.Empty).Open())
                {
                  Application.DoEvents();
                  Thread.Sleep(100);
                  source.CopyTo(w3);
                  w3.Close();
                }
              }
            }
          }
          result = true;
        }
        catch (Exception)
        {

        }
        finally
        {
          // The .sql is deleted whether or not compression worked, so after a failed compression
          // no dump is left.
          if (File.Exists(pathfileBazaEdenSql) == true)
          {
            try
            {
              File.Delete(pathfileBazaEdenSql);
            }
            catch (Exception)
            {
              Messages.ShowError("DUMP ERROR", "DUMP ERROR   Plik z kopią " + pathfileBazaEdenSql + " nie został skasowany !", true);
            }
            if (File.Exists(pathfileBazaEdenSql))
            {
              Messages.ShowMessage("Plik z kopią " + pathfileBazaEdenSql + " nie został skasowany !", "Komunikat");
            }
          }
          // This runs even when compression threw. A zip that was never created counts as size 0.
          FileInfo file_zip = new FileInfo(pathfileZip);
          long zipLength = file_zip.Exists ? file_zip.Length : 0;
          if (isLog)
          {
            IOHelper.FileWriteText(fileLog, "file_zip.Length " + zipLength.ToString());
          }
          l4.Text = l4.Text + ":   " + (zipLength / 1024 / 1024).ToString() + " MB";
          Application.DoEvents();
          using (IDbCommand cmd = DbFactory.GetCommand("UPDATE public.pg_dump_kopia SET  length_zip=:length_zip WHERE id=:id "))
          {
            cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
            cmd.Parameters.Add(DbFactory.GetDataParameter("length_zip", zipLength));
            try
            {
              cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
              Messages.ShowError(ex.Message, "DUMP ERROR  Błąd przy UPDATE public.pg_dump_kopia", true);
            }
            finally
            {
              cmd.Parameters.Clear();
            }
          }
        }
      }
      // Runs on every path that reaches here, so the log row ends with either true or false.
      using (IDbCommand cmd = DbFactory.GetCommand("UPDATE public.pg_dump_kopia SET  result=:result WHERE id=:id "))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
        cmd.Parameters.Add(DbFactory.GetDataParameter("result", result));
        try
        {
          cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
          Messages.ShowError(ex.Message, "DUMP ERROR Błąd przy UPDATE public.pg_dump_kopia", true);
        }
        finally
        {
          cmd.Parameters.Clear();
        }
      }
      if (isLog)
      {
        IOHelper.FileWriteText(fileLog, "result " + result.ToString());
      }
      if (result == true)
      {
        // The statement has no WHERE clause, so it sets the last dump date and clears dump_error
        // on every row of public.firma.
        using (IDbCommand cmd = DbFactory.GetCommand("UPDATE public.firma SET d_dump_ost=:data, dump_error=null "))
        {
          cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
          try
          {
            cmd.ExecuteNonQuery();
          }
          catch (Exception ex)
          {
            Messages.ShowError(ex.Message, "Błąd przy UPDATE public.FIRMA", true);
          }
          finally
          {
            cmd.Parameters.Clear();
          }
        }
        Messages.ShowMessage("Kopia została utworzona." + pathfileZip, "Komunikat");
      }
      else
      {
        // The message text is built in SQL by joining the timestamp parameter with ||.
        using (IDbCommand cmd = DbFactory.GetCommand("UPDATE public.firma SET dump_error='Kopia w dniu '||:data||' nie została utworzona - błędy' "))
        {
          cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
          try
          {
            cmd.ExecuteNonQuery();
          }
          catch (Exception ex)
          {
            Messages.ShowError(ex.Message, "Błąd przy UPDATE public.FIRMA", true);
          }
          finally
          {
            cmd.Parameters.Clear();
          }
        }
        Messages.ShowError("DUMP ERROR", "DUMP ERROR   Wystąpił błąd przy tworzeniu kopii.", true);
      }
      // Closing the window ends ShowDialog in RunPgDump, which then returns the result field.
      if (lc.Parent != null)
      {
        ((Form)lc.Parent).Close();
      }
    }
    /// <summary>
    /// Checks whether seekText occurs in the last 200 bytes of the file. For a 1,000-byte file,
    /// reading starts at byte 800. The first line read may be cut off, which is harmless because
    /// the marker only has to fit in the tail. It returns false at once when a cancel bool appears
    /// in the window's Tag.
    /// </summary>
    private static bool FileSeek(string fullPathFile, string seekText)
    {
      bool result = false;
      using (FileStream fs = File.Open(fullPathFile, FileMode.Open, FileAccess.Read, FileShare.Read))
      {
        using (BufferedStream bs = new BufferedStream(fs))
        {
          using (StreamReader sr = new StreamReader(bs))
          {
            if (fs.Length > 200)
            {
              // The base stream is moved before the reader has buffered anything, so the first
              // ReadLine starts at the new position.
              sr.BaseStream.Seek(-200, SeekOrigin.End);
            }
            while (!sr.EndOfStream)
            {
              Application.DoEvents();
              if (lc.Parent.Tag is bool)
              {
                l5.Visible = true;
                lc.Location = new System.Drawing.Point(20, 250);
                Application.DoEvents();
                return result;
              }
              var s = sr.ReadLine();
              if (s.Contains(seekText))
              {
                result = true;
                break;
              }
            }
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Sends an error notification with tekst, then writes the time and tekst to mailPgDump.txt in
    /// the given folder. An older mailPgDump.txt is deleted first. It returns false only when the
    /// folder is missing. It also resets the shared result field, although its return value does
    /// not come from that field.
    /// </summary>
    public static bool MailPgDump(string fileNameMail, string pathBazaEden, string tekst)
    {
      ErrorHelper.SendErrorNotification("Błąd PgDump", tekst);

      result = false;
      if (!Directory.Exists(pathBazaEden))
      {
        Messages.ShowMessage("MailPgDump, folder nie istnieje : " + pathBazaEden.ToString(), "Komunikat");
        return false;
      }
      string pathLogName = Path.Combine(pathBazaEden, "mailPgDump.txt");

      if (File.Exists(pathLogName))
      {
        File.Delete(pathLogName);
      }
      IOHelper.FileWriteText(pathLogName, "Data " + DateTime.Now.ToString());
      IOHelper.FileWriteText(pathLogName, tekst);

      return true;
    }
    
  }
}
