/*
 * Reads the company row into TFirma and builds one query that sums quantity and values per index
 * over sales movements in a (year, month, book) range. It appends grouping and ordering from
 * nr_sort, checks the layout and the two index lengths, and can shorten indek in the SQL. It then
 * splices in the selection condition, binds the range parameters and opens the query on cursor 0.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan {
    public partial class FASA01 : ReportBase {
        public void A90() {
            base.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            base.SqlOpenQuery(0, (string)null);
            base.TFirma = (object[])base.ReadSelect(0);
            base.s1 = @"
                   SELECT
                          indek,
                          text_one(nazwa) as nazwa,
                          jmiar,
                          sum(ilosc) as ilosc,
                          sum(round(cena0*ilosc,2)) as wart0,
                          sum(case when jmiar2 is not null then round(cena1*ilosc_przel,2)  else round(cena1*ilosc,2)  end) as wart1,
                          sum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end) as wart2n,
                          sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) as wart2b
                   FROM v_mg_obroty_analiza
                   WHERE (coalesce(rejestr,'')<>'' OR substr(typdo,1,3)='WZK') AND opera='2'
                          AND (spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
            	";
            // nr_sort 2 orders by name and adds nazwa to GROUP BY, 3 orders by quantity descending
            // and 4 by wart2n descending; an empty value or any other number orders by indek.
            if (this.IsEmpty(this.nr_sort)) {
                this.s1 += "  GROUP BY indek, jmiar         order by indek ";
            }
            else {
                this.n_sort = this.ToInt(this.nr_sort);
                if (this.n_sort == 2) {
                    this.s1 += "  GROUP BY indek, jmiar, nazwa  order by nazwa ";
                }
                else if (this.n_sort == 3) {
                    this.s1 += " GROUP BY indek, jmiar         order by ilosc desc ";
                }
                else if (this.n_sort == 4) {
                    this.s1 += " GROUP BY indek, jmiar         order by wart2n desc ";
                }
                else {
                    this.s1 += " GROUP BY indek, jmiar         order by indek ";
                }
            }
            this.n_uklad = 1;
            if (!this.IsEmpty(this.nr_uklad)) {
                this.n_uklad = this.ToInt(this.nr_uklad);
                // b is 1 only when both tests pass, so layouts 1 to 4 are kept; for example, 7
                // gives b = 0 and falls back to layout 1.
                this.b = (this.n_uklad > 0 ? 1 : 0) * (this.n_uklad < 5 ? 1 : 0);
                this.n_uklad = (this.b == 1 ? this.n_uklad : 1);
            }
            this.n_indek1 = 35;
            if (!this.IsEmpty(this.dl_indek1)) {
                this.n_indek1 = this.ToInt(this.dl_indek1);
                this.b = (this.n_indek1 > 0 ? 1 : 0) * (this.n_indek1 < 35 ? 1 : 0);
                if (this.b == 1) {
                    // Truncates indek in the query text to n_indek1 characters, so rows are summed
                    // per prefix; for example, 5 gives substr(indek,1,5).
                    this.s1 = this.Replace(this.s1, "indek", "substr(indek,1," + this.ToString(this.n_indek1) + ")");
                }
                else {
                    this.n_indek1 = 35;
                }
            }
            this.n_indek2 = 35;
            if (!this.IsEmpty(this.dl_indek2)) {
                this.n_indek2 = this.ToInt(this.dl_indek2);
                this.b = (this.n_indek2 > 0 ? 1 : 0) * (this.n_indek2 < 35 ? 1 : 0);
                if (this.b == 0) {
                    this.n_indek2 = 35;
                }
            }
            // A second length is kept only when it is shorter than the first; for example,
            // n_indek1 10 and n_indek2 12 gives 35, while 4 stays 4.
            this.n_indek2 = this.n_indek2 >= this.n_indek1 ? 35 : this.n_indek2;
            this.dl_indek2 = this.n_indek2;
            if (this.WarSelekt != "") {
                // The selection condition goes straight after WHERE and is joined with AND to the
                // fixed filters.
                this.s1 = this.Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");
            }
            this.SqlSetCommand(this.s1);
            // These values fill the :a_ and :b_ placeholders, which bound the (year, month, book)
            // tuple from both sides.
            this.SqlAddParameter("a_rok", this.rokKala);
            this.SqlAddParameter("a_mc", this.mcKala);
            this.SqlAddParameter("b_rok", this.rokKalb);
            this.SqlAddParameter("b_mc", this.mcKalb);
            this.SqlAddParameter("ksiegia", this.ksiegia);
            this.SqlAddParameter("ksiegib", this.ksiegib);
            base.SqlOpenQuery(0, (string)null);
        }
    }
}
