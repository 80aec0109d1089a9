/*
 * Settles period costs. A00 converts the calendar and chosen year and month to integers, refuses
 * to go on when the chosen month is archived, stores the user id and booking date in fields, then
 * starts the algorithm. A10 calls the database closing function koszt.zamkniecie. A40 deletes cost
 * documents of the KOZ symbol. The fields aaa and d_ksi are set only in A00 and are read by A10
 * and A40.
 */
using QualaTro.Algor;
using Microsoft.Win32;
namespace QualaTro.Algor.Koszty.Kosztycez
{
    public class ROZKOSZTCEZ : ReportBase
    {
        public void A00()
        {

            _rok = ToInt(this.rokKal);
            _mc = ToInt(this.mcKal);
            _r = ToInt(this.rok);
            _m = ToInt(this.mc);
            // Only the chosen period (_r, _m) is checked against the archive, not the calendar
            // pair.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            RunAlgor(ToInt(r));

        }





        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("d_dowodu", d_ksi);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOZ");
            // Calls koszt.zamkniecie with an empty text first argument and the :rok and :ksiegi
            // parameters cast to smallint.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }


        public void A40()
        { // Kasowanie dowodów z listy wydruków
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // The input box returns the text "Cancel" when the user backs out.
            if ((x != "Cancel"))
            {
                // An empty symbol deletes every KOZ document at once.
                if (IsEmpty(x))
                {
                    ProgressStart();
                    ZSDELSD(aaa, "KOZ");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                    return;
                }
                if ((!IsEmpty(x) && !(x == "Cancel")))
                {
                    y = Trim(x);
                    // Only the symbol KOZ may be deleted, so other document types stay out
                    // of reach.
                    g = Contains(",KOZ,", "," + y + ",");
                    // The commas make this a whole-symbol match, so "KO" becomes ",KO,", which is
                    // not found in ",KOZ,", and it is rejected.
                    if (g)
                    {
                        ProgressStart();
                        ZSDELSD(aaa, y);
                        ProgressStop();
                        sm = ("Dowody sd= " + y + " zostały skasowane");
                        ShowM(sm, "Komunikat", 0);
                    }
                    else
                    {
                        ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Override for initialize Report class
        /// </summary>
        public override void Init()
        {
        }
    }
}
