using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.AlgorEngine;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// Path of a record's folder: path_current, or the first column of select_folder; the name is
    /// the first column of select_nazwa, or the path's last part. Placeholders ":PANEL.field"
    /// (made by FolderController from ":MASTER" and ":id") take the field of the panel's current
    /// record; other ":name" placeholders are filled in by the form. The queries get the record's
    /// fields as parameters. A relative path lies under the data folder that eden.cfg's Paths[3]
    /// names. calcParams is not used: nothing shows what it changed.
    /// </summary>
    public class PathController : IPathController
    {
        private static readonly Regex FieldRegex = new Regex(@":([A-Za-z_][A-Za-z0-9_]*)\.([A-Za-z_][A-Za-z0-9_]*)");
        private readonly FolderController folderController;
        private readonly bool fromSelect;

        public PathController(FolderController folderController, bool fromSelect)
        {
            this.folderController = folderController;
            this.fromSelect = fromSelect;
        }

        public string GetPath(bool calcParams)
        {
            string path = fromSelect ? Query(folderController.SelectFolder) : Fill(folderController.pathCurrent);
            if (string.IsNullOrEmpty(path)) return string.Empty;
            // A relative path lies under the record folders' data folder, the setting's path 3
            // (itself taken beside Eden.exe when relative).
            path = path.Trim();
            return Path.IsPathRooted(path) ? path : Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), IOHelper.GetPath(3), path);
        }

        public string GetName(bool calcParams)
        {
            if (!string.IsNullOrEmpty(folderController.SelectNazwa))
                return Query(folderController.SelectNazwa);
            var path = GetPath(calcParams).TrimEnd('\\', '/');
            return path.Length == 0 ? string.Empty : Path.GetFileName(path);
        }

        private MyControlPanel Panel => folderController.controlPanel;

        private object FieldValue(string panelName, string field)
        {
            var panel = Panel;
            if (panel == null || panel.Name != panelName || !panel.ControlPanelController.HasColumn(field))
                return null;
            return panel.ControlPanelController.GetCellValue(field);
        }

        /// <summary>The text with the record's fields put in as text and the form's placeholders filled.</summary>
        private string Fill(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            text = FieldRegex.Replace(text, m => Convert.ToString(FieldValue(m.Groups[1].Value, m.Groups[2].Value)) ?? string.Empty);
            return Panel?.MyForm != null ? Panel.MyForm.RegexReplace(text) : text;
        }

        /// <summary>First column of the first row of a query; the record's fields go in as parameters.</summary>
        private string Query(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return string.Empty;
            var command = DbFactory.GetCommand("SELECT 1");
            try
            {
                sql = FieldRegex.Replace(sql, m =>
                {
                    var name = m.Groups[1].Value + "_" + m.Groups[2].Value;
                    if (!command.Parameters.Contains(name))
                        command.Parameters.Add(DbFactory.GetDataParameter(name, FieldValue(m.Groups[1].Value, m.Groups[2].Value) ?? DBNull.Value));
                    return ":" + name;
                });
                command.CommandText = Panel?.MyForm != null ? Panel.MyForm.RegexReplace(sql) : sql;
                var result = command.ExecuteScalar();
                return result == null || result is DBNull ? string.Empty : result.ToString();
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy czytaniu ścieżki folderu", ex);
                return string.Empty;
            }
            finally
            {
                command.Dispose();
            }
        }
    }
}
