/*
 * Builds a one-line weighing summary (ticket, two weighing dates with their weights) and draws it
 * either directly or onto a named panel and refreshes that panel. WeightHelper.Draw takes the
 * values from a query on wazenia when an id is given, or else from a supplied reader. It can swap
 * the Brutto and Tara labels. WAZENIA creates the weighing panel in A00 and subscribes to its
 * events, so A00 must run before the timer handlers use panel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.Core;

namespace QualaTro.Algor.M1.LantaRex
{
    public static class WeightHelper
    {
        public static void Draw(AlgorBase algorBase, string panelName, string nameTable, long? idTable, IDataReader dr, bool reverse)
        {
            algorBase.font = new object[] { "Arial", 12, 0 }.Tabl();
            string color = "0;0;0";

            // If the count for index 1 (named panel) or 0 (no panel) is zero, only the no-weighing
            // text is drawn, and neither the query nor the reader is used.
            if (algorBase.CountCP(panelName == "" ? 0 : 1) == 0)
            {
                algorBase.DrawString("Brak ważenia", "font", color, 20, 12, 0);
                return;
            }

            string res;
            if (idTable.HasValue)
            {
                res = Text(algorBase, idTable.Value, nameTable);
            }
            else
            {
                res = Text(dr);
            }

            // The labels are swapped through a placeholder so the second replace does not undo the
            // first. For example, "Brutto: 10 kg … Tara: 2 kg" becomes "Tara: 10 kg … Brutto: 2
            // kg". The values stay where they were.
            res = reverse ? res.Replace("Brutto", "|@|").Replace("Tara", "Brutto").Replace("|@|", "Tara") : res;
          
            if (panelName == "")
            {
                algorBase.DrawString(res, "font", color, 20, 12, 0);
            }
            else
            {
                algorBase.DrawStringPanel(panelName, res, "font", color, 20, 12, 0, 0);
                algorBase.RefreshPictureBox(panelName);
            }
        }

        private static string Text(AlgorBase algorBase, long idTable, string nameTable)
        {
            // The row is matched on the pair (id_table, name_table). The weights come back as text
            // grouped in threes by to_char.
            var sql = "SELECT d_wazenia_1, to_char(waga_1, '999 999 999'), d_wazenia_2, to_char(waga_2, '999 999 999'), kwit FROM wazenia WHERE (id_table, name_table) = (:_id, :_name)";

            algorBase.SqlSetCommand(sql, 0);
            algorBase.SqlAddParameterT<long>("_id", 0, idTable);
            algorBase.SqlAddParameterT<string>("_name", 0, nameTable);
            algorBase.SqlOpenQuery(0, null);
            var data = algorBase.ReadSelect(0);

            if (data != null)
            {
                return string.Format("Kwit: {0,5}\t\t Data ważenia 1: {1}\t\t Brutto: {2,6} kg\t\t Data ważenia 2: {3}\t\t Tara: {4,6} kg",
                    data[4], data[0], data[1], data[2], data[3]);

            }
            else
            {
                return "Brak ważenia";
            }
        }

        private static string Text(IDataReader dr)
        {
            if (dr != null)
            {
                // The reader must follow the query's column order: dates at 0 and 2, weights at 1
                // and 3, and the ticket at 4.
                return string.Format("Kwit: {0,5}\t\t Data ważenia 1: {1}\t\t Brutto: {2,6} kg\t\t Data ważenia 2: {3}\t\t Tara: {4,6} kg",
                    dr[4], dr[0], dr[1], dr[2], dr[3]);
            }
            else
            {
                return "Brak ważenia";
            }
        }
    }

    /// <summary>
    /// wazenia.frm
    /// </summary>
    public class WAZENIA : AlgorBase
    {

        QualaTro.Algor.Utils.IWeightingPanel panel;

        /// <summary>
        /// Form_Load
        /// </summary>
        public void A00()
        {
            panel = CreateWeightPanel();
            panel.RefreshMaster += Panel_RefreshMaster;
            panel.RequestReverse += Panel_RequestReverse;
        }

        private void Panel_RequestReverse(QualaTro.Algor.Utils.WeightingPanelReverseArgs args)
        {
            args.Reverse = Reverse();
        }

        private void Panel_RefreshMaster(IDataReader dr)
        {
            // A null idTable makes Draw read the reader instead of querying.
            WeightHelper.Draw(this, MasterPanelName(), null, null, dr, Reverse());
        }


        /// <summary>
        /// Timer1_Tick
        /// </summary>
        public void A01()
        {
            panel.Open();
        }

        /// <summary>
        /// Timer2_Tick
        /// </summary>
        public void A02()
        {
            panel.Close();
        }

        /// <summary>
        /// The labels are swapped for every master panel except OCR02SPEC, and for MR07SPEC only
        /// when the master-master typ field is "W".
        /// </summary>
        private bool Reverse()
        {
            string panelName = MasterPanelName();
            if (panelName == "MR07SPEC")
            {
                return ReadFieldMasterMaster("typ")[0] == "W";
            }
            else if (panelName == "OCR02SPEC")
            {
                return false;
            }

            return true;
        }
    }
}
