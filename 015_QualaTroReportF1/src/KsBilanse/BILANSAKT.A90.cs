/*
 * Prepares the data for the balance report: fills in default period values, registers them under
 * the key aaa, runs akt_pas_fun for stages 1, 2 and 3, then opens query 0 over the ks_aktpas rows
 * marked druk, in lp order. It reads D, so A00 must load D first.
 */
using System.Linq;
using System.Data.Odbc;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsBilanse
{
    public partial class BILANSAKT : ReportBase
    {
        public void A90()
        {
            // A parameter that still holds its own name as text falls back to the matching current
            // period value.
            if (ToString(this.rokKala) == "rokKala") this.rokKala = this.rokKal;
            if (ToString(this.mcKala) == "mcKala") this.mcKala = this.mcKal;
            if (ToString(this.arok) == "arok") this.arok = this.rok;
            if (ToString(this.amc) == "amc") this.amc = this.mc;
            this.aaa = this.id_users_mc;
            {
                this.ZSINITO(this.aaa);
                this.ZSINITO("rok_kal", this.rokKala, this.aaa);
                this.ZSINITO("mc_kal", this.mcKala, this.aaa);
                this.ZSINITO("rok", this.arok, this.aaa);
                this.ZSINITO("mc", this.amc, this.aaa);
            }
            // The three calls differ only in the stage number, and they run in that order before
            // the select.
            SqlSetCommand($"select modulf1.akt_pas_fun(:_ident::varchar,1::int2,true,:aaa::int8)");
            SqlAddParameter("_ident", this.ident);
            SqlAddParameter("aaa", this.aaa);
            SqlOpenDml();
            SqlSetCommand($"select modulf1.akt_pas_fun(:_ident::varchar,2::int2,true,:aaa::int8)");
            SqlAddParameter("_ident", this.ident);
            SqlAddParameter("aaa", this.aaa);
            SqlOpenDml();
            SqlSetCommand($"select modulf1.akt_pas_fun(:_ident::varchar,3::int2,true,:aaa::int8)");
            SqlAddParameter("_ident", this.ident);
            SqlAddParameter("aaa", this.aaa);
            SqlOpenDml();
            this.s1 = " select kolc1,kolc2,koln1_num,koln2_num,koln3_num,xxx,yyy,coalesce(font,0)::text from ks_aktpas ";
            this.s2 = "WHERE ident=:_ident and druk=true ";
            this.s3 = "order by lp ";
            // When title D[6] or D[8] is set, the column named in D[7] or D[9] replaces the xxx or
            // yyy slot. Otherwise a literal 0 fills it.
            if (!IsEmpty(this.D[6])) this.s1 = Replace(this.s1, "xxx", this.D[7]);
            else this.s1 = Replace(this.s1, "xxx", "0");
            if (!IsEmpty(this.D[8])) this.s1 = Replace(this.s1, "yyy", this.D[9]);
            else this.s1 = Replace(this.s1, "yyy", "0");
            SqlSetCommand(this.s1+this.s2+this.s3);
            SqlAddParameter("_ident", this.ident);
            SqlOpenQuery(0);
        }
    }
}
