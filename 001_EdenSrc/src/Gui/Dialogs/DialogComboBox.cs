/*
 * Dialog entry with a drop-down list whose rows come from running the Select query when the entry
 * is prepared. The result is the "v" value of the selected row.
 */
using Eden.Src.Sql;
using System.Data;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogComboBox : DialogControl
    {
        public ComboBox ComboBox => Control as ComboBox;
        public override object Result => ComboBox.SelectedValue;

        public DialogComboBox()
            : base(new ComboBox())
        {
            // DropDownList lets the user pick only from the loaded rows and never type free text.
            ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public override void Prepare(bool useDefaultPosition, ref int top)
        {
            base.Prepare(useDefaultPosition, ref top);

            // Select must be set before Prepare. The query must return a column named "v", which
            // becomes the value, and a column named "k", which becomes the shown text.
            using (var cmd = DbFactory.GetCommand(Select))
            {
				using (var dbDataAdapter = DbFactory.GetDataAdapter(cmd))
                {
                    var dt = new DataTable();
                    dbDataAdapter.Fill(dt);

                    ComboBox.DataSource = dt;
                    ComboBox.ValueMember = "v";
                    ComboBox.DisplayMember = "k";
				}
            }
        }
    }
}
