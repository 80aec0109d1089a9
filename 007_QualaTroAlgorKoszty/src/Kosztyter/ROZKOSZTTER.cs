/*
 * Checks that the chosen accounting month is not archived, stamps today's date as the document
 * date and runs the selected algorithm step. A01 posts cost documents with symbol "40" through a
 * database function, and A40 deletes them, either all at once or by an entered symbol. Both steps
 * read the user-month value aaa, which is set only in A00 here.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyter
{
    public class ROZKOSZTTER : QualaTro.Algor.ReportBase
    {
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);

            // Only the month from rok/mc is checked; the rokKal/mcKal values are stored but not
            // used here.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            // The step run is chosen by the value of r.
            RunAlgor(ToInt(r));
        }

        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // The "Cancel" value separates a cancelled prompt from an empty entry, which deletes
            // everything.
            if (x == "Cancel")
            {
            }
            else if (IsEmpty(x))
            {
                // An empty symbol deletes every document with symbol "40", the one A01 posts, for
                // the user month set up above.
                ProgressStart();
                ZSDELSD(aaa, "40");
                ProgressStop();
                sm = "Wszystkie dowody kosztowe zostały skasowane";
                ShowM(sm, "Komunikat", 0);
            }
            else if (!IsEmpty(x) && x != "Cancel")
            {
                y = Trim(x);
                // Only the symbol "40" is accepted; any other symbol is refused.
                g = Contains(",40,", "," + y + ",");
                if (g)
                {
                    ProgressStart();
                    ZSDELSD(aaa, y);
                    ProgressStop();
                    sm = "Dowody sd= " + y + " zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else
                {
                    ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                }
            }
        }


        public void A01()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "40");
            // The SQL string literal '' passes an empty string as the function's first argument.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();

        }

        public override void Init()
        {  
        }
    }
}
