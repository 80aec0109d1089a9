/*
 * Fills a grid from the database function ocynk.szukaj_pz, passing four toolbar filter values as
 * quoted text arguments and showing nothing when every filter is empty.
 */
using System;

namespace QualaTro.Algor.M1.PrilaTro
{
    public class OCR09_szukaj : AlgorBase
    {
        public void A05()
        {
            this.nazwakontr = GetToolStripValue("OCR09", "OCR09_klient");
            this.pz = GetToolStripValue("OCR09", "OCR09_pz");
            this.poz = GetToolStripValue("OCR09", "OCR09_pp");
            this.nr = GetToolStripValue("OCR09", "OCR09_blaszk");

            _select = "*, id_kontr_perso as f_id_kontr_perso";

            // The column list after the alias declares the types of the records the function
            // returns, and each argument passes through SqlText first.
            _from = " ocynk.szukaj_pz('" +
SqlText(this.nazwakontr) +

"'::text, '" + SqlText(this.pz) + "' :: text, '" + SqlText(this.poz) + "' :: text, '" + SqlText(this.nr) + "' :: text) x  " +

        "    ( id bigint, rok_kal smallint,  numer integer, data date, godzina text, zlepr character varying(1), id_kontr_perso bigint ) ";

            // When all four filters are empty, the where clause is false, so the grid stays empty
            // instead of listing every record.
            if (IsEmpty(this.pz) && IsEmpty(this.poz) && IsEmpty(this.nr) && IsEmpty(this.nazwakontr))
            {
                _where = "false";
            }
            else
            {
                _where = "true";
            }


            _order = "";

            this.GridSelect(_select, _from, _where, "", "", "", _order);
        }

        /// <summary>
        /// Doubles single quotes, so a'b becomes a''b inside the literal, and turns null into an
        /// empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

    }
}
