/*
 * Prompts for a receipt date, with the database server's current date as the default, and writes
 * it either to the rows selected in grid MR01 or to the current record, then refreshes the grid.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.MgFunkcje
{
    /// <summary>
    /// Sets the receipt date (data_odb) on warehouse documents in mg_velsavik, either on the rows
    /// selected in grid MR01 or on the current record.
    /// </summary>
    public class BMR01DATAODB : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            // Nothing runs when the current record has no id.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery();
                TNow = ReadSelect();
                data = TNow[0];
                st = GridSelRow("MR01");
                data=MyInputBox("DateTimePicker","Wprowadź datę odbioru dokumentu",ToString(data),"");
                // Cancelling or clearing the prompt leaves all documents unchanged.
                if (data == "Cancel" || IsEmpty(data))
                {
                    return;
                }
                if (!IsEmpty(st))
                {
                    s1 = "update mg_velsavik set data_odb=";
                    // The selected ids are placed into the statement as a list, and rows that
                    // already have a receipt date are skipped.
                    s1 = s1 + ":data::date where id in (" + st + ") and data_odb is null";
                    SqlSetCommand(s1);
                    SqlAddParameterT<DateTime>("data", data);
                    SqlOpenQuery();
                    GridRefresh("MR01");
                    return;
                }
                T = ReadField("id");
                // With no selection, only the current record is updated, and any existing date is
                // overwritten.
                SqlSetCommand(" update mg_velsavik set data_odb=:data::date where id=:_id ");
                SqlAddParameterT<DateTime>("data", data);
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery();
                GridRefresh("MR01", T[0]);
            }
        }
    }
}
