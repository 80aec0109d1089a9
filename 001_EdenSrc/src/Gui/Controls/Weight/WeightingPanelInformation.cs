/*
 * Panel that paints a weighing summary: labels on the left at x 5 and values at x 250 in 30-pixel
 * rows. Client name, address and tax number come from a database function keyed by the master
 * panel's id_kontr_perso. Registration and driver come from the same row's cells. The two dates
 * and weights are loaded either from a caller's reader or from the wazenia table for the
 * controller's IdTable and NameTable, and net weight is their difference. Reverse swaps which
 * weight is labelled gross and which tare.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Sql;
using Eden.Src.Utils.Controller;

#endregion

namespace Eden.Src.Gui.Controls.Weight {
    public class WeightingPanelInformation : PictureBox {
        private readonly WeightingPanel weightingPanel;
        private readonly MyControlPanel panel;
        /// <summary>
        /// Plain objects fail the DateTime and decimal checks in OnPaint, so nothing is drawn for
        /// these rows until real values arrive; database nulls are skipped the same way.
        /// </summary>
        private object date1 = new object();
        private object date2 = new object();
        private object waga1 = new object();
        private object waga2 = new object();
        private bool redraw;

        private WeightingPanelController Controller {
            get { return weightingPanel.Controller; }
        }

        private bool Reverse {
            get { return weightingPanel.Reverse; }
        }

        public WeightingPanelInformation(WeightingPanel weightingPanel) {
            this.weightingPanel = weightingPanel;
            panel = weightingPanel.ControlPanel;
        }

        /// <summary>
        /// Expects columns in the order first date, first weight, second date, second weight,
        /// unlike the query in SetData.
        /// </summary>
        public void Redraw(IDataReader dr) {
            date1 = dr[0];
            waga1 = dr[1];
            date2 = dr[2];
            waga2 = dr[3];
            // The flag stays false after Invalidate, so the paint that follows draws the
            // reader's values instead of reloading them through SetData.
            redraw = false;
            Invalidate();
        }

        public void Redraw() {
            redraw = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe) {
            // Call the OnPaint method of the base class.
            base.OnPaint(pe);

            var g = pe.Graphics;

            //ogolne dane
            var font = new Font("Arial", 15);
            var brush = new SolidBrush(Color.Black);
            var reverse = Reverse;
            g.DrawString("Klient", font, brush, new Point(5, 0));
            g.DrawString("Nr rejestracji", font, brush, new Point(5, 90));
            g.DrawString("Kierowca", font, brush, new Point(5, 120));
            g.DrawString("Data ważenia 1", font, brush, new Point(5, 150));
            g.DrawString("Data ważenia 2", font, brush, new Point(5, 180));
            // When reversed, the first weight is labelled tare and the second gross.
            g.DrawString(reverse ? "Tara" : "Brutto", font, brush, new Point(5, 210));
            g.DrawString(reverse ? "Brutto" : "Tara", font, brush, new Point(5, 240));
            g.DrawString("Netto", font, brush, new Point(5, 270));

            if (redraw) {
                SetData();
                redraw = true;
            }

            // Cell values are read from the master of the master panel, two levels up.
            ControlPanelController controller = panel.SpecMasterPanel.SpecMasterPanel.ControlPanelController;
            var nrRej = controller.GetCellValue("nr_rejestracyjny").ToString();
            var kierowca = controller.GetCellValue("kierowca").ToString();
            var idKPerso = controller.GetCellValue("id_kontr_perso").ToString();
            // klient dane
            var nazwaPlusAdres = string.Empty;
            // The database is queried on every paint to get the client name and address.
            using (var c = DbFactory.GetCommand("SELECT iksys.nazw_kpz1(@id_kontr_perso::bigint, now()::date)")) {
                var parameter = c.CreateParameter();
                parameter.ParameterName = "@id_kontr_perso";
                parameter.Value = idKPerso;
                c.Parameters.Add(parameter);
                nazwaPlusAdres = c.ExecuteScalar().ToString();
            }
            // The result is expected to hold at least three lines: name, address, then a line
            // whose tax number follows a '#'.
            var klient = nazwaPlusAdres.Split('\n');
            g.DrawString(klient[0], font, brush, new Point(250, 0));
            g.DrawString(klient[1], font, brush, new Point(250, 30));
            g.DrawString("NIP: " + klient[2].Split('#')[1], font, brush, new Point(250, 60));

            g.DrawString(nrRej, font, brush, new Point(250, 90));
            g.DrawString(kierowca, font, brush, new Point(250, 120));

            if (date1 is DateTime) {
                g.DrawString(((DateTime)date1).ToString("yyyy-MM-dd HH:mm:ss"), font, brush, new Point(250, 150));
            }

            if (date2 is DateTime) {
                g.DrawString(((DateTime)date2).ToString("yyyy-MM-dd HH:mm:ss"), font, brush, new Point(250, 180));
            }

            if (waga1 is decimal) {
                // The space in the format groups thousands, so 15000 prints as 15 000 kg.
                g.DrawString(string.Format("{0:### ##0} kg", (decimal)waga1), font, brush, new Point(250, 210));
            }

            if (waga2 is decimal) {
                g.DrawString(string.Format("{0:### ##0} kg", (decimal)waga2), font, brush, new Point(250, 240));
            }

            if (waga1 is decimal && waga2 is decimal) {
                var roznica = (decimal)waga1 - (decimal)waga2;
                // Example: not reversed, 15000 minus 9000 gives 6000; reversed with 9000 tare
                // first and 15000 gross second, -6000 is negated back to 6000.
                var netto = reverse ? -roznica : roznica;
                g.DrawString(string.Format("{0:### ##0} kg", netto), font, brush, new Point(250, 270));
            }
            font.Dispose();
            brush.Dispose();
        }

        private void SetData() {
            // IdTable is formatted straight into the SQL text, while NameTable goes in as a
            // parameter, with null sent as DBNull.
            using (var command = DbFactory.GetCommand(string.Format(@"
                SELECT d_wazenia_1, d_wazenia_2, waga_1, waga_2
                FROM wazenia
                WHERE (id_table, name_table) = ({0}, @name_table)"
                , Controller.IdTable
            ))) {
                var parameter = command.CreateParameter();
                parameter.ParameterName = "@name_table";
                parameter.Value = (object)Controller.NameTable ?? DBNull.Value;
                command.Parameters.Add(parameter);
                using (var dr = command.ExecuteReader()) {
                    if (dr.Read()) {
                        date1 = dr[0];
                        date2 = dr[1];
                        waga1 = dr[2];
                        waga2 = dr[3];
                    } else {
                        // No matching row resets all four values to placeholders, which blanks the
                        // date and weight rows.
                        date1 = new object();
                        date2 = new object();
                        waga1 = new object();
                        waga2 = new object();
                    }
                }
            }
        }
    }
}
