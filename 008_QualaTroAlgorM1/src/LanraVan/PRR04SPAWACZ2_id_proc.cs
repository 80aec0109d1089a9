/*
 * Looks up the process type of the id in _id with kraty.typ_km_proces and chooses one of two grid
 * panels from it. Type 5 uses PRR04SPAWACZ2 and kraty.paczka_spawacz2_v2; any other type uses
 * PRR04SPAWACZ and kraty.paczka_spawacz, sorted by lporz. The tab is only swapped when the active
 * panel is the wrong one; otherwise the other panel's id_proc is cleared.
 */
using System;

using System.Windows.Forms;



namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR04SPAWACZ2_id_proc
        : AlgorBase
	{
		public void A03()
		{
            panel = PanelName();
            Show("Nowy grid"+ panel);
            // Ids starting with "+" or containing "$" are treated as id 0.
            if (StartsWith(_id, "+"))
                _id = "0";
            /* 09.09.2021 klucz_id_grid */
            if (Contains(_id, "$"))
                _id = "0";
            wh = "true";
            // An empty id sets the grid filter to "false", so the grid shows no rows while still
            // querying with id 0.
            if (IsEmpty(_id))
            {
                wh = "false";
                _id = "0";
            }

            long idNum;
            // The TryParse result is ignored, so text that is not a number, such as "abc", leaves
            // idNum at 0.
            long.TryParse(Convert.ToString((object)_id), out idNum);

            SqlSetCommand(" SELECT kraty.typ_km_proces( :_grupid:: integer) ",0);
            SqlAddParameter("_grupid", _id);
            SqlOpenQuery(0,null);
            PROCES = ReadSelect(0);
            SaveView(":PROC", _id);

            // Only the first value returned by the query decides the branch.
            if (PROCES[0] == 5)
            {
                if (panel=="PRR04SPAWACZ")
                {
                    CloseTab("PRR04SPAWACZ");
                    OpenTab("PRR04SPAWACZ2");
                }
                else
                {
                    SetValue("PRR04SPAWACZ2", "id_proc", "");
                } 
                from=@"
            	  kraty.paczka_spawacz2_v2( "+idNum+@"::integer )
            	  x ( id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,
            		 id_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, parametry character varying, ilosc integer, ilosc_wykonana integer,
            	      paczkanrdod character varying, repack boolean)
            		";
                GridSelect("*", from, wh, "", "", "", "");
                TGr = ReadField("id_kr_paczki");
                // The panel's step 5 runs only when the grid's first id_kr_paczki value is not
                // empty.
                if (!IsEmpty(TGr[0]))
                    RunAlgor("PRR04SPAWACZ2",5);
            }
            else
            {
                if (panel=="PRR04SPAWACZ2")
                {
                    CloseTab("PRR04SPAWACZ2");
                    OpenTab("PRR04SPAWACZ");
                }
                else
                {
                    SetValue("PRR04SPAWACZ", "id_proc", "");
                }
                from=@"
            	  kraty.paczka_spawacz( "+idNum+@"::integer )
            	  x (id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,
            		id_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, ilosc integer, ilosc_ciecie integer, ilosc_spawanie integer,
            		ilosc_wypalarka integer, ilosc_wykonana integer, paczkanrdod character varying, is_edit boolean, repack boolean)
            		";
                GridSelect("*", from, wh, "", "", "", "lporz");
                TGr = ReadField("id_kr_paczki");
                if (!IsEmpty(TGr[0]))
                    RunAlgor("PRR04SPAWACZ",5);
            }
		}
	}
}
