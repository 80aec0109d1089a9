/*
 * Loads panel lists and an Excel export flag from the setting rows for the session user and for
 * '*', and answers lookups against them. Initialize resets the state, reads each row and passes
 * names matching a UserSetting member to ParseSetting. ParseSetting merges comma-separated panel
 * names into one of three sets. The IsPanel methods then test membership, where a '*' entry
 * matches any panel.
 */
using Eden.Src.Sql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eden.Src.Utils
{
    public static class SettingsHelper
    {
        private static readonly HashSet<string> viewerPanels = new HashSet<string>();
        private static readonly HashSet<string> gridListSourcePanels = new HashSet<string>();
        private static readonly HashSet<string> dontLoadDataPanels = new HashSet<string>();
        
        /// <summary>
        /// Stays false unless Initialize reads an ExportReportExcel row.
        /// </summary>
        public static bool UseExportReportExcel { get; private set; }

        public static void Initialize()
        {
            // All sets and the Excel flag are reset here, so repeated calls start from scratch.
            viewerPanels.Clear();
            gridListSourcePanels.Clear();
            dontLoadDataPanels.Clear();
            UseExportReportExcel = false;

            try
            {
                using (var command = DbFactory.GetCommand("SELECT name, value FROM setting WHERE user_name = session_user OR user_name = '*' ORDER BY user_name"))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var name = reader.GetString(0);
                        var value = reader.GetString(1);
                        // A name that is not a UserSetting member is skipped, and the rows after
                        // it are still read.
                        UserSetting userSetting;
                        if (Enum.TryParse(name, out userSetting))
                            ParseSetting(userSetting, value);
                    }
                }
            }
            catch (Exception e)
            {
                // A failed query or read is only written to the console; rows parsed before the
                // failure stay in effect.
                Console.WriteLine(e.Message);
            }
        }

        private static void ParseSetting(UserSetting userSetting, string value)
        {
            switch (userSetting)
            {
                case UserSetting.PanelViewer:
                    // Values from several rows are merged, not replaced: 'A,B' then 'B,C' gives
                    // {A,B,C}. Parts are not trimmed, so 'A, B' stores ' B' with its leading
                    // space.
                    value.Split(',').Except(viewerPanels).ToList().ForEach(x => viewerPanels.Add(x));
                    break;
                case UserSetting.PanelGridListSource:
                    value.Split(',').Except(gridListSourcePanels).ToList().ForEach(x => gridListSourcePanels.Add(x));
                    break;
                case UserSetting.PanelDontLoadData:
                    value.Split(',').Except(dontLoadDataPanels).ToList().ForEach(x => dontLoadDataPanels.Add(x));
                    break;
                case UserSetting.ExportReportExcel:
                    // Any ExportReportExcel row turns the flag on, whatever its value holds.
                    UseExportReportExcel = true;
                    break;
                default:
                    break;
            }
        }

        public static bool IsPanelViewer(string panelName)
        {
            // A '*' entry makes any panel name match.
            return viewerPanels.Contains("*") || viewerPanels.Contains(panelName);
        }
        public static bool IsPanelGridListSource(string panelName)
        {
            return gridListSourcePanels.Contains("*") || gridListSourcePanels.Contains(panelName);
        }
        public static bool IsPanelDontLoadData(string panelName)
        {
            return dontLoadDataPanels.Contains("*") || dontLoadDataPanels.Contains(panelName);
        }
    }
}
