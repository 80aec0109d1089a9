/*
 * Loads kadry.osobyzum rows into the grid, filtered by the master row's zlepr prefix, an optional
 * name pattern and a branch check, then moves to the first record.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class OSZLECKROPKI_nazw : AlgorBase
    {
        public void A05()
        {
            nazwisko = GetToolStripValue("OSZLECKROPKI", "OSZLECKROPKI_nazw");
            // The entered name is passed through valid_regular on the server; its result becomes
            // the regex used below.
            SqlSetCommand(" SELECT valid_regular(:a ::text) ", 0);
            SqlAddParameterT<string>("a", nazwisko);
            SqlOpenQuery(0);
            VAL = ReadSelect(0);
            T = ReadFieldMaster2("zlepr");
            // Only a leading "Z" selects Z rows; every other value falls back to P.
            if (T[0] == "Z")
                wh = " zlepr~'^Z' ";
            else
                wh = " zlepr~'^P' ";
            if(Length(nazwisko)>0)
                wh = wh +" and nazwisko ~* E'^"+Convert.ToString(ToString(VAL[0])).Replace("\\", "\\\\").Replace("'", "''")+"'";
            wh += " and where_oddzial(oddzial::text,oddzial()::text) ";
            fr = " kadry.osobyzum ";
            GridSelect("*", fr, wh,"","",""," nazwisko,imie".Trim());
            GridFirstRec();
        }
    }
}
