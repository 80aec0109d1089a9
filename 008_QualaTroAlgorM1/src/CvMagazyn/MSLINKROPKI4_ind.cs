/*
 * Fills a grid of mg_slin records belonging to the master warehouse's id_mg_aslin, filtered by the
 * index and name typed into the MSLINKROPKI4 tool strip. The warehouse lookup, the filter checks
 * and quoting, and the WHERE clause assembly all run in sequence inside A05. It then positions the
 * grid on its first record.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.Odbc;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI4_ind : AlgorBase
    {
        public void A05()
        {
            this.TGrid = ReadFieldMaster("id_mg_magazyny");
            // Fetches the warehouse's id_mg_aslin, which every branch of the filter below requires
            // rows to match.
            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
            SqlAddParameter("idd", this.TGrid[0]);
            SqlOpenQuery();
            this.TAslin = ReadSelect();

            this.indeks = this.GetToolStripValue("MSLINKROPKI4", "MSLINKROPKI4_ind");
            this.nazwa = this.GetToolStripValue("MSLINKROPKI4", "MSLINKROPKI4_naz");
            this.indeks = ReplaceAsci(this.indeks, 34, 0);
            this.nazwa = ReplaceAsci(this.nazwa, 34, 0);

            // valid_regular decides whether each text stays in use, with an empty result dropping
            // it. PostgreSQL quote_literal returns a quoted literal so the text can be
            // concatenated safely.
            SqlSetCommand(" SELECT coalesce(valid_regular(:a ::text),''),coalesce(valid_regular(:b ::text),''),coalesce(quote_literal(:c ::text),''),coalesce(quote_literal(:d ::text),'') ");
            SqlAddParameterT<string>("a", this.indeks);
            SqlAddParameterT<string>("b", this.nazwa);
            SqlAddParameterT<string>("c", this.indeks);
            SqlAddParameterT<string>("d", this.nazwa);
            SqlOpenQuery();
            this.VAL = ReadSelect();
            string indeksLit = ToString(this.VAL[2]);
            string nazwaLit = ToString(this.VAL[3]);
            if (this.VAL[0] == "") { this.indeks = ""; }
            if (this.VAL[1] == "") { this.nazwa = ""; }
            // A leading "+" also disables a filter, even if it passed the validity check.
            if (StartsWith(this.indeks, "+")) { this.indeks = ""; }
            if (StartsWith(this.nazwa, "+")) { this.nazwa = ""; }
            this.wh = "";
            if (Length(this.indeks) > 0) {
                if (Length(this.nazwa) > 0) {
                    // ~* is a case-insensitive regex match. The '^' anchors the index to a prefix,
                    // so "AB" matches "ab-12" but not "xab", while the name may match anywhere.
                    this.wh = "indek ~* ('^' || " + indeksLit + ") and nazwa ~* " + nazwaLit + " and statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
                else {
                    this.wh = "indek ~* ('^' || " + indeksLit + ") and statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
            }
            else {
                if (Length(this.nazwa) > 0) {
                    this.wh = "nazwa ~* " + nazwaLit + " and statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
                else {
                    this.wh = "statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
            }

            this.pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,id_mg_podgrupy,id_mg_lokalizacja,indek_eto,opis,zlepr,id_kontr_perso";

            // Rows come back sorted by indek.
            this.GridSelect(this.pola, "mg_slin", this.wh, "", "", "", "indek");
            this.GridFirstRec();
        }
    }
}
