using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.S1.Srodki
{
    /// generowanie planu amortyzacji środków trwałych
    public class BTF04 : AlgorBase
    {
        /// <summary>
        /// Generuj plan amortyzacji
        /// </summary>
        public void A00()
        {
            // Only the Yes answer (6, the Windows dialog result code for Yes) goes on; any other
            // answer leaves without touching the database.
            k=ShowM("Czy wygenerować plan amortyzacji ?","Środki trwałe",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if (k == 6)
            {
                //Generuj plan amortyzacji
                x=ToString(rok);
                // The box starts with the current year; Cancel or an empty entry stops before the
                // progress display starts.
                x = MyInputBox("Currency", "Wprowadź rok generowania planu ", x, ""); if (x == "Cancel" || IsEmpty(x)) return;
                ProgressStart();
                // Four characters are read as a year alone; any other length is read as year then
                // month, e.g. "202403" gives year 2024 and month 3.
                dlugosc = Length(x);
                if (dlugosc == 4)
                {
                    // wykonaj insert planu amortyzacji typu 'B'
                    SqlSetCommand(@"select st.plan_amort_insert(:_rok::smallint,'B'::varchar)");
                    // The book plan 'B' is generated first, then the tax plan 'P', each with its
                    // own parameter set.
                    SqlAddParameterT<short>("_rok", x);
                    SqlOpenDml();
                    // wykonaj insert planu amortyzacji dla podatkowej
                    SqlSetCommand(@"select st.plan_amort_insert(:_rok::smallint,'P'::varchar)");
                    SqlAddParameterT<short>("_rok", x);
                    SqlOpenDml();
                }
                else
                {
                    // Text shorter than five characters that is not exactly four stops here, as it
                    // holds no month to read.
                    if (dlugosc < 5) { ProgressStop(); return; }
                    _rok = ToInt(Substring(x, 0, 4));
                    _mc = ToInt(Substring(x, 4, 2));
                    // wykonaj insert planu amortyzacji typu 'B'
                    SqlSetCommand(@"select st.plan_amort_insert2(:_rok::smallint,:_mc::smallint,'B'::varchar)");
                    SqlAddParameter("_rok", _rok);
                    SqlAddParameter("_mc", _mc);
                    SqlOpenDml();
                    // wykonaj insert planu amortyzacji dla podatkowej
                    SqlSetCommand(@"select st.plan_amort_insert2(:_rok::smallint,:_mc::smallint,'P'::varchar)");
                    SqlAddParameter("_rok", _rok);
                    SqlAddParameter("_mc", _mc);
                    SqlOpenDml();
                }
                ProgressStop();
                ShowM("Generowanie planu zakończone", "Środki trwałe",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }
    }
}
