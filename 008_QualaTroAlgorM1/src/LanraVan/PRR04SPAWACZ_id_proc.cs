/*
 * Reads a process id from a toolbar field and has the database check that it is an integer. It
 * then looks up a process type for that id, picks one of two column and button layouts, and loads
 * the grid from one of two database functions. An invalid or empty id clears the field, uses a
 * false filter and an id of zero. PROCES must be filled in either branch before the layout choice
 * reads it.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR04SPAWACZ_id_proc : AlgorBase
    {
        public void A03()
        {
            long procId;
            panel = PanelName();
            _id = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_id_proc");
            // A result of -1 is treated below as an invalid id, the same as an empty field.
            SqlSetCommand(" SELECT valid_integer(:_id::text, '-1'::text) ");
            SqlAddParameterT<string>("_id", _id);
            SqlOpenQuery();
            VAL = ReadSelect();
            if (VAL[0] == -1 || IsEmpty(_id))
            {
                SetValue("PRR04SPAWACZ", "id_proc", "");
                // wh is the grid's WHERE condition, so "false" gives an empty grid that still has
                // its columns.
                wh = "false";
                PROCES = Tabl(0);
                _id = 0;
                procId = 0;
            }
            else
            {
                wh = "true";
                // procId, not _id, is the value put into the FROM text below, so in the invalid
                // case the function gets 0.
                procId = System.Convert.ToInt64(VAL[0]);
                SqlSetCommand(" SELECT kraty.typ_km_proces( :_grupid:: integer) ");
                SqlAddParameter("_grupid", _id);
                SqlOpenQuery();
                PROCES = ReadSelect();
                // A null process type becomes 0, which leads to the second layout.
                PROCES[0] = Coalesce(PROCES[0], 0);
                SaveView(":GRUPID", _id);
            }

            // Types 5 and 6 show parametry and hide the three quantity columns and their buttons.
            // Any other value, 0 included, does the reverse.
            if (PROCES[0] == 5 || PROCES[0] == 6)
            {
                HideColumn("ilosc_ciecie", true);
                HideColumn("ilosc_spawanie", true);
                HideColumn("ilosc_wypalarka", true);
                HideColumn("parametry", false);

                HideButton("PRR04SPAWACZ_ciecie", true);
                HideButton("PRR04SPAWACZ_spawanie", true);
                HideButton("PRR04SPAWACZ_wypalarka", true);
                HideButton("BPRR04SPAWACZ", true);
                // The column list after x must match what the function returns, field for field.
                // This variant has no per-operation quantities and no is_edit.
                from = @"
            	  kraty.paczka_spawacz2_v2( " + procId + @"::integer )
            	  x ( id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,
            		 id_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, parametry character varying, ilosc integer, ilosc_wykonana integer,
            	      paczkanrdod character varying, repack boolean, icolor integer, sort text)
            		";
            }
            else
            {
                HideColumn("ilosc_ciecie", false);
                HideColumn("ilosc_spawanie", false);
                HideColumn("ilosc_wypalarka", false);
                HideColumn("parametry", true);
                HideButton("PRR04SPAWACZ_ciecie", false);
                HideButton("PRR04SPAWACZ_spawanie", false);
                HideButton("PRR04SPAWACZ_wypalarka", false);
                HideButton("BPRR04SPAWACZ", false);
                from = @"
            	  kraty.paczka_spawacz_v2( " + procId + @"::integer )
            	  x ( id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,
            		id_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, ilosc integer, parametry character varying, ilosc_ciecie integer, ilosc_spawanie integer,
            		ilosc_wypalarka integer, ilosc_wykonana integer, paczkanrdod character varying, is_edit boolean, repack boolean, icolor integer, sort text)
            		";
            }

            // The toolbar field is cleared on both paths before the grid is loaded.
            SetValue("PRR04SPAWACZ", "id_proc", "");
            // Rows come back ordered by the sort column that both functions return.
            GridSelect("*", from, wh, "", "", "", "sort");
            GridFirstRec("PRR02SPECDP");

        }
    }
}
