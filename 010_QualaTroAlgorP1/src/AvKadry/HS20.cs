/*
 * Sets up and drives a grid screen. A00 hides six service columns, then calls A13, which fills the
 * grid from a database function only while it has no records. A06 switches the class of the
 * "rowne" column to suit the current row's "class_name" and operator. A09 sets "icolor" from
 * "druk", fills in a default operator, and checks "<=>" input before moving focus to "format".
 */
using System;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HS20 : AlgorBase
    {
        /// <summary>
        /// Скрытие служебных колонок и загрузка данных
        /// </summary>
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


        /// <summary>
        /// Загружаем данные, если таблица пуста
        /// </summary>
        public void A13()
        {
            // Loading runs only on an empty grid, so calling A13 on a filled grid does nothing.
            if (RecCount() == 0)
            {
                SqlSetCommand(" SELECT kadry.ka_przegl_gener(:viewName) ", 0);
                // The value from the HS20 toolbar's "HS20_cb_widok" binds to the :viewName
                // placeholder.
                SqlAddParameter("viewName", GetToolStripValue("HS20", "HS20_cb_widok"));
                SqlOpenDml();
                GridRefresh("HS20");
            }
        }
        /// <summary>
        /// Настройка колонки rowne в зависимости от класса поля
        /// </summary>
        public void A06()
        {
            b_3 = true;
            TW = (Object[])ReadField("class_name", "cb_select", "id", "w_do", "opera");
            // For a ComboBox whose operator is not "=", "<>" or empty (for example "<=>"), the
            // column class is left unchanged.
            if (TW[0] == "ComboBox")
            {
                if (IsEmpty(TW[4]))
                    TW[4] = "";

                if (TW[4] == "=" || TW[4] == "<>" || TW[4] == "")
                {
                    GridSetColClass("rowne", "ComboBox", false);
                    // b_3 ends true when "w_do" is null or empty.
                    b_3 = IsNull(TW[3]);
                    if (!b_3)
                        b_3 = Empty(TW[3]);
                    GridSetComboSelect("rowne", TW[1]);
                    GridRefresh("HS20", TW[2]);
                }
            }
            else
            {
                if (TW[0] == "DateTimePicker")
                {
                    // The return skips the TextBox fallback below.
                    GridSetColClass("rowne", TW[0]);
                    return;
                }
                GridSetColClass("rowne", "TextBox");
            }
        }
        /// <summary>
        /// Работа с оператором
        /// </summary>
        public void A09()
        {
            TO = (Object[])ReadField("opera", "rowne", "druk", "class_name");
            // A true "druk" gives icolor 12, while a false or empty one gives -1.
            if (!IsEmpty(TO[2]))
            {
                if (TO[2])
                    SaveField("icolor", 12);
                else
                    SaveField("icolor", -1);
            }

            if (IsEmpty(TO[2]))
                SaveField("icolor", -1);

            if (!IsEmpty(TO[1]))
            {
                // The default operator is set only when "rowne" has a value and "opera" is empty:
                // "=" for ComboBox fields, "~*^" for all others.
                if (IsEmpty(TO[0]))
                {
                    if (TO[3] == "ComboBox")
                        SaveField("opera", "=");
                    else
                        SaveField("opera", "~*^");
                }
            }

            if (!IsEmpty(TO[1]) && !IsEmpty(TO[0]))
            {
                // "5|10" passes this check. "5" shows the message and sets result to false, and
                // focus is not moved.
                if (TO[0] == "<=>" && Contains(TO[1], "|") == false)
                {
                    Show("Operacja <=> wymaga aby w polu równe wprowadzić dwie wartości odzielone kreską |");
                    result = false;
                    return;
                }
            }
            PanelSetCurrentCell("format");
        }

    }
}
