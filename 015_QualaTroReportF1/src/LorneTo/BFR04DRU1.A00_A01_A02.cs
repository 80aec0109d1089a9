using System.Linq;

namespace QualaTro.Report.F1.LorneTo
{
    using QualaTro.Report.F1.LorneTo;

    using QualaTro.Algor;

    /// <summary>
    /// Handles the printout of an interest note with its items.
    /// </summary>
    public partial class BFR04DRU1 : ReportBase
    {
        /// <summary>
        /// Initializes the report with specific settings and default values.
        /// </summary>
        public void A00()
        {
            Osoba = Tabl(new object[] { "" });
            raport = "BFR04DRU1";
            A90();
            orgkop = "ORYGINAŁ";
            // Kont[10] is treated as the count of extra copies; one is added for the original, so
            // a value of 2 gives three copies.
            i_egz = Kont[10] + 1;    // ilość egzemplarzy
            // Page counter starts one below the copy count, so with three copies it starts at 2.
            nstr = i_egz - 1;
            Header(raport, 91);
            TOrder = Tabl(new object[] { 0 });
            TKumul = Tabl(new object[] { 0 });
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Constructs and runs a SQL query to retrieve the report data.
        /// </summary>
        public void A01()
        {
            // The left join keeps the note row even without items, and coalesce turns missing
            // amounts, days and interest into 0 and a missing person into a space.
            s2 = @"
            	select
            		poz.nr_dowodu,
            		to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		to_char(poz.term_p,'dd.mm.yyyy'::text),
            		' '::varchar,
            		coalesce(poz.kwota,0),
            		coalesce(poz.dni_zwloki,0),
            		coalesce(poz.k_odsetek,0),
            		coalesce(nota.osoba,' ')
            	from ks_notaods nota
            	left join ks_notaods_poz poz on poz.id_ks_notaods=nota.id
            	where nota.id=:_id
            	";

            SqlSetCommand(s2);

            // parametry zapytania
            SqlAddParameter("_id", t[8]);

            // uruchom zapytanie
            SqlOpenQuery(1);

            TOrder = Tabl(new object[] { 0 });
            TKumul = Tabl(new object[] { 0 });
            // TOrder and TKumul are reset before sorting so the earlier sort settings do not carry
            // over.
            SqlSorti(1, "t1", TOrder, TKumul, 20);
        }

        /// <summary>
        /// Initializes secondary report variables.
        /// </summary>
        public void A02()
        {
            p2 = 0;
        }
    }
}
