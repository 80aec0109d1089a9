/*
 * Posts monthly lease costs and lets the user delete cost documents. A00 stops on an archived
 * month; otherwise it sets the shared aaa from id_users_mc and the document date, then calls
 * RunAlgor. A01 sets up KOB entries for branch o, and A40 deletes documents by symbol; both rely
 * on aaa, which only A00 assigns.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.Koszty.KosztyCan
{
    public class ROZKOSZTCAN : ReportBase
    {
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);


            // The archive check uses the period values _r and _m, not the calendar values _rok and
            // _mc.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów");
                return;
            }
            
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT(aaa);
            ZSINIT("d_dowodu", d_ksi);
            RunAlgor(ToInt(r));


        }
        public void A01()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOB");
            ZSINIT ("opis", "Koszty dzierżaw.");
            // Each call pairs a 514 mask, given twice, with 713101 or 713301; 514511 to 514515
            // take 713301.
            ZSP("hw", "514509xxxx", "", 1, "713101", 2, "514509xxxx");
            ZSP("hw", "514510xxxx", "", 1, "713101", 2, "514510xxxx");
            ZSP("hw", "514516xxxx", "", 1, "713101", 2, "514516xxxx");
            ZSP("hw", "514511xxxx", "", 1, "713301", 2, "514511xxxx");
            ZSP("hw", "514512xxxx", "", 1, "713301", 2, "514512xxxx");
            ZSP("hw", "514513xxxx", "", 1, "713301", 2, "514513xxxx");
            ZSP("hw", "514515xxxx", "", 1, "713301", 2, "514515xxxx");
            ZSP("hw", "514570xxxx", "", 1, "713101", 2, "514570xxxx");
            ZSP("hw", "514560xxxx", "", 1, "713101", 2, "514560xxxx");
        }
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            // A returned "Cancel" means the dialog was dismissed, and nothing is deleted.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            if (x != "Cancel")
            {
                // Empty input deletes both KOR and KOB.
                if (IsEmpty(x))
                {

                    ProgressStart();
                    ZSDELSD(aaa, "KOR");
                    ZSDELSD(aaa, "KOB");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else if (!IsEmpty(x) && x != "Cancel")
                {
                    y = Trim(x);
                    // The wrapping commas allow only whole symbols: "KO" becomes ",KO,", which is
                    // not found.
                    g = Contains(",KOR,KOB,", "," + y + ",");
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
        }
        /// <summary>
        /// Init does no setup.
        /// </summary>
        public override void Init()
        {

        }


    }
}
