/*
 * Tool strip label showing a column's caption in the shared font and exposing that text through
 * IValueable. Its name joins the panel name and the column's mapping name with an underscore.
 */
#region

using System.Windows.Forms;

#endregion

namespace Eden.Src.Gui.Controls.ToolStrip {
    public class MyToolStripLabel2 : ToolStripLabel, IValueable {
        private MyControlPanel panel;

        public MyToolStripLabel2(MyControlPanel panel, ColumnParams colPar) {
            this.panel = panel;
            AutoSize = true;
            Name = panel.Name + "_" + colPar.MappingName;
            Text = colPar.Tekst;
            Font = DalvofenPar.EdenFont;
        }

        #region IValueable Members

        object IValueable.Value {
            get {
                return Text;
            }
            set { Text = value.ToString(); }
        }

        #endregion
    }
}
