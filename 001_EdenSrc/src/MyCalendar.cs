using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Window a script opens with MyCalendar(id_terminarz): the entries of one calendar
    /// (se_terminarz_poz of id_se_terminarz) by start time, read-only. Editing a calendar is done
    /// in MySchedule, which needs the calendar's panel.
    /// </summary>
    public class MyCalendar : Form
    {
        private readonly long id_terminarz;
        private readonly ListView list = new ListView();

        public MyCalendar(long id_terminarz)
        {
            this.id_terminarz = id_terminarz;
            Text = "Terminarz";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(760, 480);
            Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.Columns.Add("Od", 130);
            list.Columns.Add("Do", 130);
            list.Columns.Add("Temat", 280);
            list.Columns.Add("Miejsce", 200);
            Controls.Add(list);
            Load += (s, e) => ReadItems();
        }

        private void ReadItems()
        {
            list.BeginUpdate();
            list.Items.Clear();
            using (IDbCommand cmd = DbFactory.GetCommand(
                "select starttime, endtime, subject, locationvalue from se_terminarz_poz " +
                "where id_se_terminarz=:id_se_terminarz order by starttime"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_se_terminarz", id_terminarz));
                using (IDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var item = new ListViewItem(Format(dr[0]));
                        item.SubItems.Add(Format(dr[1]));
                        item.SubItems.Add(dr[2].ToString());
                        item.SubItems.Add(dr[3].ToString());
                        list.Items.Add(item);
                    }
                }
            }
            list.EndUpdate();
        }

        private static string Format(object value)
        {
            return value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm") : Convert.ToString(value);
        }
    }
}
