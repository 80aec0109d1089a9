/*
 * Prepares the query behind the object budget report. It first reads the display names for the
 * eight sub-level columns from the account variant mapping for the year, module 'P' and the chosen
 * version. It then opens the object list for the report's year, books and version, optionally
 * narrowed by an extra selection condition.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT1 : ReportBase
    {
        public   void A90()
        {
            // An empty version falls back to 1, so both queries still filter on a concrete
            // version.
            wersja = IsEmpty(wersja) ? 1 : (object)this.wersja;

            this.SqlSetCommand(" select mapping_name,nazwa from  ks_wariant_kont where (rok,modul,wariant)=(:_rok,'P',:_wersja::text) order by mapping_name ");
            this.SqlAddParameter("_rok", rok);
            this.SqlAddParameter("_wersja", wersja);
            SqlOpenQuery();

            // Resetting first means a label with no mapping row ends up as an empty string instead
            // of keeping an earlier value.
            sub1 = "";
            sub2 = "";
            sub3 = "";
            sub4 = "";
            sub5 = "";
            sub6 = "";
            sub7 = "";
            sub8 = "";
            dynamic RR;
            while (SqlRead(out RR))
            {
                // Rows with any other mapping_name are ignored, and if a name repeats, the last
                // row read wins.
                if (RR[0] == "sub1") sub1 = RR[1];
                if (RR[0] == "sub2") sub2 = RR[1];
                if (RR[0] == "sub3") sub3 = RR[1];
                if (RR[0] == "sub4") sub4 = RR[1];
                if (RR[0] == "sub5") sub5 = RR[1];
                if (RR[0] == "sub6") sub6 = RR[1];
                if (RR[0] == "sub7") sub7 = RR[1];
                if (RR[0] == "sub8") sub8 = RR[1];

            };
            s1 = @"
                                       select so.rok,so.wersja,
                                              so.pozycja,
                                              so.sub1, so.sub2, so.sub3, so.sub4, so.sub5, so.sub6, so.sub7, so.sub8,
                                              coalesce(so.nazwa,st.nazwa) as nazwa,  st.nrinw, so.kierownik,
                                              so.lokalizacja, so.kwartal, so.term_real_od||' '||so.term_real_do, so.term_real_do, so.zakres_robot ,so.id,
                                              so.lporz
                                       from sl_obiekt so
                                       left join st_stewi st on st.id=so.id_st_stewi
                                       WHERE (so.rok,so.ksiegi,so.wersja::text)=(:_rok,:_ksiegi,:_wersja::text)
                                       order by pozycja
                                ";
            // The selection condition is put right after WHERE and joined with AND, so it narrows
            // the year, books and version filter instead of replacing it.
            if (this.WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");

            this.SqlSetCommand(s1);
            // This query takes roka and ksiegia, while the label lookup above took rok.
            this.SqlAddParameter("_rok", roka);
            this.SqlAddParameter("_ksiegi", ksiegia);
            this.SqlAddParameter("_wersja", wersja);
            SqlOpenQuery();
        }

    }
}
