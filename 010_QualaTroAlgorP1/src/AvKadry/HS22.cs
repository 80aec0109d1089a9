/*
 * Builds and edits a grid of filter rows. A00 hides helper columns and calls A13, which fills an
 * empty grid by running kadry.ka_przegl_gener with the view chosen in the HS22 toolbar combo. A06
 * sets the rowne column's editor from the row's class_name, and A09 fills row defaults and rejects
 * a malformed <=> value.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HS22 : AlgorBase
    {
        public void A00()
        {
            HideColumn("mapping_name", true);
            HideColumn("cb_select", true);
            HideColumn("class_name", true);
            HideColumn("typpola", true);
            HideColumn("widok", true);
            HideColumn("w_do", true);
            A13();
        }

        public void A13()
        {
            // Generates only when the grid has no rows, so a later call to A13 does not rerun the
            // query.
            if (RecCount() == 0)
            {
                SqlSetCommand(" SELECT kadry.ka_przegl_gener(:viewName) ", 0);
                SqlAddParameter("viewName", GetToolStripValue("HS22", "HS22_cb_widok"));
                SqlOpenDml();
                GridRefresh("HS22");
            }
        }

        public void A06()
        {
            b_3 = true;
            TW = ReadField("class_name", "cb_select", "id", "w_do", "opera");
            if (TW[0] == "ComboBox")
            {
                if (IsEmpty(TW[4])) TW[4] = "";
                // Only =, <> or no operator set a combo editor; any other operator leaves rowne's
                // class unchanged.
                if (TW[4] == "=" || TW[4] == "<>" || TW[4] == "")
                {
                    GridSetColClass("rowne", "ComboBox", false);
                    b_3 = IsNull(TW[3]);
                    if (!b_3) b_3 = Empty(TW[3]);
                    // GridSetComboSelect rowne 
                    GridSetComboSelect("rowne", TW[1]);
                    // end GridSetComboSelect rowne 
                    GridRefresh("HS22", TW[2]);
                }
            }
            else
                if (TW[0] == "DateTimePicker")
                    GridSetColClass("rowne", TW[0]);
                else
                    GridSetColClass("rowne", "TextBox");
        }

        public void A09()
        {
            TO = ReadField("opera", "rowne", "druk", "class_name");
            if (!IsEmpty(TO[2]))
            {
                // A true druk gives icolor 12; an empty or false druk gives -1.
                if (TO[2]) SaveField("icolor", 12);
                else SaveField("icolor", -1);
            }
            if (IsEmpty(TO[2])) SaveField("icolor", -1);
            if (!IsEmpty(TO[1]))
            {
                // A rowne value with no operator gets a default: = for ComboBox rows, ~*^
                // otherwise.
                if (IsEmpty(TO[0]))
                {
                    if (TO[3] == "ComboBox") SaveField("opera", "=");
                    else SaveField("opera", "~*^");
                }
            }
            // Checks TO as read before the defaults were saved; with opera <=>, rowne 5 is
            // rejected and 5|9 passes.
            if (!IsEmpty(TO[1]) && !IsEmpty(TO[0]))
            {
                if (TO[0] == "<=>" && Contains(TO[1], "|") == false)
                {
                    Show("Operacja <=> wymaga aby w polu równe wprowadzić dwie wartości odzielone kreską |");
                    result = false;
                    return;
                }
            }
        }
    }
}
