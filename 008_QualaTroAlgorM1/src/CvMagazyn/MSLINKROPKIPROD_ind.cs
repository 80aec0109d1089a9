/*
 * Fills the grid of index records for the warehouse chosen in the master record, filtered by the
 * index and name search boxes of the MSLINKROPKIPROD tool strip. It first looks up the warehouse's
 * id_mg_aslin, then builds a PostgreSQL WHERE string from the cleaned search texts and that value.
 * Finally it loads the rows from one of two views and moves to the first row.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKIPROD_ind : AlgorBase
    {
        public void A03()
        {
            // TGrid[0] holds the master warehouse id and is the query parameter below.
            this.TGrid = this.ReadFieldMaster("id_mg_magazyny");

            this.SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
            SqlAddParameterT<Int64>("idd", this.TGrid[0]);
            this.SqlOpenQuery();
            this.TAslin = this.ReadSelect();
            // With no matching row, TAslin becomes Tabl(0) before TAslin[0] is read at the filter
            // step.
            if (!this.IsSelect) { this.TAslin = this.Tabl(0); }


                this.indeks = this.GetToolStripValue("MSLINKROPKIPROD", "MSLINKROPKIPROD_ind");
                this.nazwa = this.GetToolStripValue("MSLINKROPKIPROD", "MSLINKROPKIPROD_naz");

                // A search text that starts with "+" is treated as no filter.
                if (StartsWith(this.indeks, "+")) { this.indeks = ""; }
                if (StartsWith(this.nazwa, "+")) { this.nazwa = ""; }
                this.indeks = this.ReplaceAsci(this.indeks, 92, 0);
                this.nazwa = this.ReplaceAsci(this.nazwa, 92, 0);
                // Doubling single quotes keeps each text inside the quoted SQL literals built
                // below.
                if (this.indeks != null) { this.indeks = this.indeks.Replace("'", "''"); }
                if (this.nazwa != null) { this.nazwa = this.nazwa.Replace("'", "''"); }

                // Starting with " true " lets every condition be appended with "and"; e.g. indeks
                // "AB" and empty nazwa give " true  and indek ~* '^AB' and statu = false ".
                this.wh = " true ";
                if (Length(this.indeks) > 0)
                {
                    if (Length(this.nazwa) > 0)
                    {
                        // ~* is a case-insensitive regex match: indek must start with the index
                        // text, and nazwa, with spaces removed, must contain the name text.
                        this.wh = this.wh + " and indek ~* '^" + this.indeks + "' and replace(nazwa,' ','') ~* '" + this.nazwa + "' and statu = false ";
                    }
                    else
                    {
                        this.wh = (this.wh + " and indek ~* '^" + this.indeks + "' and statu = false ");
                    }

                }
                else
                {
                    if (Length(this.nazwa) > 0)
                    {
                        this.wh = this.wh + " and replace(nazwa,' ','') ~* '" + this.nazwa + "' and statu = false  ";
                    }
                    else
                    {
                        this.wh = this.wh + " and statu = false ";
                    }

                }

                // A nonzero id_mg_aslin limits rows to that value.
                if (this.TAslin[0] != 0)
                    this.wh = this.wh + " and id_mg_aslin = " + ToString(this.TAslin[0]);

            this.pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy, zlepr,id_kontr_perso,indek_eto,opis,stan,cena0,id_mg_lokalizacja";
            // The lateral view is used only for this idfirm value and only when at least one
            // search text is set; rows are ordered by id_mg_aslin, then indek.
            if ((this.idfirm=="WELBELOR")&&((Length(this.indeks) > 0) || (Length(this.nazwa) > 0)))
            {

                this.GridSelect(this.pola, "produkcja.indeksy_stan_lateral", this.wh, "", "", "", "  id_mg_aslin, indek ");
            }
            else
            {

                this.GridSelect(this.pola, "produkcja.indeksy_stan" , this.wh, "", "", "", "  id_mg_aslin, indek ");
            }

            GridFirstRec();
        }
    }
}
