/*
 * Filters a grid of `mg_slin` rows by up to three tool-strip text fields, limited to the warehouse
 * of the selected `mg_velsavik` master row. `A05` first looks up that warehouse's `id_mg_aslin`,
 * because every filter variant needs it. It then reads and normalizes the three field values and
 * builds a WHERE clause from only the fields that are filled. Finally it adds a branch filter,
 * runs the grid select and moves to the first record.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKIZR01_zas:AlgorBase
    {

        public void A05()
        {

            // `TGrid[0]` becomes the `:idd` parameter below, so the master id must be read before
            // the query is set up.
            TGrid = ReadFieldMaster("id_mg_velsavik");


            // Joins the `velsavik` row to its warehouse to get `id_mg_aslin`; `TAslin[0]` from
            // this result ends every WHERE variant.
            s1 = @"
            	SELECT mag.id_mg_aslin
            	FROM mg_velsavik velsavik
            	JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";

            SqlSetCommand(s1);
            SqlAddParameter("idd", this.TGrid[0]);

            SqlOpenQuery(0);

            TAslin = ReadSelect(0);

            indeks = GetToolStripValue("MSLINKROPKIZR01", "MSLINKROPKIZR01_ind");
            nazwa = GetToolStripValue("MSLINKROPKIZR01", "MSLINKROPKIZR01_naz");
            zasto = GetToolStripValue("MSLINKROPKIZR01", "MSLINKROPKIZR01_zas");

            _indeks = true;
            _nazwa = true;
            _zasto = true;

            // A value starting with "+" is cleared, so the checks below switch its filter off.
            if (StartsWith(indeks, "+")) indeks = "";
            if (StartsWith(nazwa, "+")) nazwa = "";
            if (StartsWith(zasto, "+")) zasto = "";

            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            zasto = ReplaceAsci(zasto, 92, 0);
            // A field that is empty or still holds its placeholder text drops out of the filter;
            // for example, `nazwa` equal to "MSLINKROPKI_naz" sets `_nazwa` false.
            if (indeks == "MSLINKROPKI_ind" || Length(indeks) == 0) _indeks = false;
            if (nazwa == "MSLINKROPKI_naz" || Length(nazwa) == 0) _nazwa = false;
            if (zasto == "MSLINKROPKI_zas" || Length(zasto) == 0) _zasto = false;

            // Escaping comes after the emptiness checks, and the results are pasted between single
            // quotes in `wh`.
            indeks = EscapeQuotes(indeks);
            nazwa = EscapeQuotes(nazwa);
            zasto = EscapeQuotes(zasto);

            // The branches cover all seven mixes of filled fields, and the final `else` covers the
            // case where none is filled; `~*` is PostgreSQL's case-insensitive regex match. For
            // example, with only `indeks` and `zasto` filled, the clause is "indek ~* '…' and
            // zastoso ~* '…' and statu = false and id_mg_aslin = <id>".
            wh  = " true ";
            if (_indeks && _nazwa && _zasto)
            {

                wh = "indek ~* '" + indeks + "' and nazwa ~* '" +  nazwa + "' and zastoso ~* '" +  zasto + "'  and statu = false and id_mg_aslin = " +  ToString(TAslin[0]);

            }
            else if (_indeks && _nazwa)
            {

                wh = "indek ~* '" + indeks + "' and nazwa ~* '" +  nazwa + "' and statu = false and id_mg_aslin = " +  ToString(TAslin[0]);

            }
            else if (_indeks && _zasto)
            {

                wh = "indek ~* '" + indeks + "' and zastoso ~* '" +  zasto + "'  and statu = false and id_mg_aslin = " +  ToString(TAslin[0]);

            }
            else if (_nazwa && _zasto)
            {
              

                wh = "nazwa ~* '" +  nazwa + "' and zastoso ~* '" +  zasto + "'  and statu = false and id_mg_aslin = " +  ToString(TAslin[0]);


            }
            else if (_indeks)
            {
                wh = "indek ~* '" + indeks + "' and statu = false and id_mg_aslin = " +  ToString(TAslin[0]);

            }
            else if (_nazwa)
            {

                wh = "nazwa ~* '" +  nazwa + "' and statu = false and id_mg_aslin = " +  ToString(TAslin[0]);

            }
            else if (_zasto)
            {

                wh = "zastoso ~* '" +  zasto + "'  and statu = false and id_mg_aslin = " +  ToString(TAslin[0]);

            }
            else
            {

                wh = "statu = false and id_mg_aslin = " +  ToString(TAslin[0]);

            }

            // Added to whichever clause was chosen, comparing each row's `oddzial` with
            // `oddzial()` as text.
            wh = wh + " and  where_oddzial(oddzial::text,oddzial()::text) ";

            GridSelect("*", "mg_slin", wh, "", "", "", "");

            GridFirstRec();
        }

        /// <summary>
        /// Doubles single quotes, so a'b becomes a''b; values that are not strings, null included,
        /// come back unchanged.
        /// </summary>
        private static object EscapeQuotes(object value)
        {
            string text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }
    }


}
