/*
 * Loads a folder panel's settings from the panel_folder table and hands path and name calculation
 * to an IPathController chosen by the stored type. The constructor must fix controlPanel before
 * reading settings, because the stored path and select strings have their :MASTER and :id markers
 * rewritten with that panel's name. GetPath asks the path controller for a path and creates the
 * directory, with its starting files, when it is missing. GetFilesFromDb lists the files kept in
 * the largeobject table for the panel's current row. Failures are reported with a message box and
 * recorded in Error instead of being thrown.
 */
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Text;
using System;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Controls;
using Eden.Src.AlgorEngine;

namespace Eden.Src.Gui.Folder
{
	public class FolderController
    {
        /// <summary>
        /// Set to true by a failed settings read, directory creation or file listing. Only this
        /// class sets it, and only ever to true, so one failure stays visible to callers such as
        /// the database list view.
        /// </summary>
        public bool Error { get; private set; }
        public MyControlPanel controlPanel;
		public string SelectFolder { get; private set; } = "";
		public string SelectNazwa { get; private set; } = "";
		public string SelectSMS { get; private set; } = "";
		public string SelectEmail { get; private set; } = "";
		public bool ShowSMS { get; private set; } = true;
		public bool ShowEmail { get; private set; } = true;
		public bool ShowScan { get; private set; } = true;
		public bool Preview { get; private set; } = true;
        public string pathCurrent = "";
        public string varView = "";
        /// <summary>
        /// Stays null when reading settings failed, which makes GetPath and GetName return empty
        /// strings.
        /// </summary>
        private IPathController pathController;
        /// <summary>
        /// Read from panel_folder as an integer; when no row matches it keeps its default enum
        /// value.
        /// </summary>
        private PathControllerType type;
        private string zeroRows = "";
        public FolderController(MyControlPanel panel, bool useParent = true)
        {
            // useParent picks the panel's SpecMasterPanel; all later substitutions and row lookups
            // use this panel, not the one passed in.
            controlPanel = useParent ? panel.SpecMasterPanel : panel;
            if (SetSettings(panel))
            {
                pathController = PathControllerFactory.Create(type, this);
            }
        }
        /// <summary>
        /// Returns true also when no row matches, leaving every property at its initial value.
        /// Returns false only when the query or a parse throws, for example a show_* column that
        /// bool.Parse cannot read.
        /// </summary>
        private bool SetSettings(MyControlPanel panel)
        {
            string beg = panel.Name;
            // Strips the seven-character suffix, so a panel named ORDERS_FOLDER is looked up as
            // ORDERS.
            if (beg.EndsWith("_FOLDER"))
                beg = beg.Substring(0, beg.Length - 7);
            using (var cmd = DbFactory.GetCommand(@"
                SELECT path_current, var_view, zero_rows, show_email, show_sms, show_scan, type, select_folder, select_nazwa, select_email, select_sms, preview
                FROM panel_folder
                WHERE panel_current = @panel_current
                LIMIT 1
            "))
            {
                var param = cmd.CreateParameter();
                param.ParameterName = "@panel_current";
                param.Value = beg;
                cmd.Parameters.Add(param);
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // With controlPanel named P, ':MASTER' becomes ':P' and ':id' becomes
                            // ':P.id', tying the parameters to that panel's fields.
                            pathCurrent = reader[0].ToString().Replace(":MASTER", ":" + controlPanel.Name).Replace(":id", ":" + controlPanel.Name + ".id");
                            varView = reader[1].ToString();
                            zeroRows = reader[2].ToString();
                            ShowEmail = bool.Parse(reader[3].ToString());
                            ShowSMS = bool.Parse(reader[4].ToString());
                            ShowScan = bool.Parse(reader[5].ToString());
                            type = (PathControllerType)int.Parse(reader[6].ToString());
                            SelectFolder = reader[7].ToString().Replace(":MASTER", ":" + controlPanel.Name).Replace(":id", ":" + controlPanel.Name + ".id");
                            SelectNazwa = reader[8].ToString().Replace(":MASTER", ":" + controlPanel.Name).Replace(":id", ":" + controlPanel.Name + ".id");
                            SelectEmail = reader[9].ToString();
                            SelectSMS = reader[10].ToString();
                            Preview = bool.Parse(reader[11].ToString());
                        }
                    }
                    return true;
                }
                catch
                {
                    Error = true;
                    Messages.ShowMessage("Błąd przy czytaniu panel_folder ", "Folder", MessageBoxButtons.OK);
                    return false;
                }
            }
        }
        public string GetPath(bool calcParams = false)
        {
            // No rows in the panel's controller means there is no current record to build a path
            // from.
            if (controlPanel.ControlPanelController.Count == 0 || pathController == null)
            {
                return string.Empty;
            }
            string path = pathController.GetPath(calcParams);
            // Creating the folder here means any caller of GetPath gets an existing folder, unless
            // creation failed and set Error.
            CreateCurrentDirectory(path);
            return path;
        }
        public string GetName(bool calcParams = false)
        {
            if (controlPanel.ControlPanelController.Count == 0 || pathController == null)
            {
                return string.Empty;
            }
            return pathController.GetName(calcParams);
        }
        public void CreateCurrentDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                    FolderHelper.CreateStartingFiles(path, controlPanel.Name);
                }
                catch
                {
                    Error = true;
                    Messages.ShowMessage("Błąd przy tworzeniu folderu " + path, "Folder", MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// Each entry holds filename, date, extension and formatted size in that order, the layout
        /// the database list view indexes by position. Returns null on a query failure after
        /// setting Error.
        /// </summary>
        public List<string[]> GetFilesFromDb()
        {
            List<string[]> lista = new List<string[]>();
            string nameTable = controlPanel.ControlPanelController.From;
            // The cast sits before the try, so a missing or non-long id reaches the caller instead
            // of setting Error.
            long idTable = (long)controlPanel.ControlPanelController.GetCellValue("id");
            using (var command = DbFactory.GetCommand(string.Format(@"
                    SELECT filename, datefile, extension, lengthfile
                    FROM largeobject
                    WHERE name_table = @name_table AND id_table = {0}", idTable)))
            {
                var param = command.CreateParameter();
                param.ParameterName = "@name_table";
                param.Value = (object)nameTable ?? DBNull.Value;
                command.Parameters.Add(param);
                try
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string[] elem = new string[4];
                            elem[0] = reader[0].ToString();
                            elem[1] = reader[1].ToString();
                            elem[2] = reader[2].ToString();
                            // Size falls back to '0 KB' when lengthfile is empty or not a whole
                            // number.
                            elem[3] = "0 KB";
                            long len = 0;
                            if (long.TryParse(reader[3].ToString(), out len))
                            {
                                elem[3] = FolderHelper.GetFileSize(len);
                            }
                            else
                            {
                                elem[3] = "0 KB";
                            }
                            lista.Add(elem);
                        }
                    }
                }
                catch
                {
                    Error = true;
                    Messages.ShowMessage("Błąd przy pobieraniu plików.", "Folder", MessageBoxButtons.OK);
                    return null;
                }
            }
            return lista;
        }
        /// <summary>
        /// Uses the given panel itself rather than its master, and reads panel_folder anew on every
        /// call.
        /// </summary>
        public static string GetPathFromControlPanel(MyControlPanel panel)
        {
            //funkcja zwraca pelna sciezke -> tylko folder
            return new FolderController(panel,false).GetPath();
        }

	}
}
