/*
 * Runs a cost settlement for a chosen year and month as a series of public steps on the ReportBase
 * helpers, plus a transfer step (A30) and a deletion step (A40). A00 stops when RMArchiw reports
 * the period as archived. Otherwise it stores id_users_mc in the shared field aaa, sets the
 * document date and starts the algorithm named rksmc. Each later step passes aaa and o through
 * ZSINIT, then sets a document symbol under sdowo and a description under opis before each batch
 * of posting calls, so those values apply to the calls that follow. A40 removes documents by the
 * same K symbols the steps assign.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyopg
{
    /// <summary>
    /// The steps share state through inherited fields such as aaa, o, x and the ints set in A00, so
    /// a value set in one step stays visible to the next.
    /// </summary>
    public class ROZKOSZTOPG : ReportBase
    {
        ///******************************************************/
        ///               Rozliczanie kosztów ściśle             /
        ///******************************************************/
        public void A00()
        {
            // Only _r and _m, parsed from rok and mc, feed the archive check below.
            _rok = ToInt(rokKal); _mc = ToInt(mcKal); _r = ToInt(rok); _m = ToInt(mc);//RM
            TN = RMArchiw("F1", _r, _m);
            // When RMArchiw reports the period under key F1 as archived, the step returns before
            // anything is posted and before aaa is updated.
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat");
                return;
            }
            // Every later step passes aaa to ZSINIT, and A40 passes it to each ZSDELSD call, so
            // A00 must run first for them to use the current id_users_mc.
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            RunAlgor("rksmc");
        }

        ///OPIS: wyrównanie grupa produkcyjna - przeniesienie bezpośrednich
        public void A01()
        {
            ProgressStart();
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K80");
            ZSINIT("opis", "Koszty 522");
            ZSP("sw", "530900", "", 1, "71123", 2, "530900");
            ZSP("sw", "522...", "", 1, "71122", 2, "522900");
            // Only opis changes here; sdowo stays K80, so ZSNTABWSP is tagged with the same symbol
            // as the two ZSP calls above.
            ZSINIT("opis", "Koszty 521");
            ZSNTABWSP("521", "900", "");
            ProgressStop();
        }
        
        //OPIS: rozl. kosztów kierownictwa
        public void A02()
        {
            ProgressStart();
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K81");
            ZSINIT("opis", "K-ty kierow.510TG");
            ZSNTABWSP("510TG", "900", "");

            ZSINIT("sdowo", "K82");
            ZSINIT("opis", "K-ty kierow 510TR");
            ZSNTABWSP("510TR", "900", "");

            ZSINIT("sdowo", "K83");
            ZSINIT("opis", "Koszty kierow 510TK");
            ZSNTABWSP("510TK", "900", "");

            ZSINIT("sdowo", "K84");
            ZSINIT("opis", "Koszty kierow 510TH");
            ZSNTABWSP("510TH", "900", "");

            // This block reuses K84 from the 510TH block, so A40 deletes both under one symbol;
            // A03 does the same with K89.
            ZSINIT("sdowo", "K84");
            ZSINIT("opis", "Koszty kierow 510TI");
            ZSNTABWSP("510TI", "900", "");
            ProgressStop();
        }

        //OPIS: rozl. kosztów wspólnych
        public void A03()
        {
            ProgressStart();
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "K86");
            ZSINIT("opis", "K-ty wspol.511TG");
            ZSNTABWSP("511TG", "900", "");

            ZSINIT("sdowo", "K87");
            ZSINIT("opis", "K-ty wspol.511TR");
            ZSNTABWSP("511TR", "900", "");

            ZSINIT("sdowo", "K88");
            ZSINIT("opis", "K-ty wspol.511TK");
            ZSNTABWSP("511TK", "900", "");

            ZSINIT("sdowo", "K89");
            ZSINIT("opis", "K-ty wspol.511TH");
            ZSNTABWSP("511TH", "900", "");

            ZSINIT("sdowo", "K89");
            ZSINIT("opis", "K-ty wspol.511TI");
            ZSNTABWSP("511TI", "900", "");
            ProgressStop();
        }

        //OPIS: rozliczenie kosztów
        public void A04()
        {
            ProgressStart();
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "K91");
            ZSINIT("opis", "Produkcja w toku");
            // The five ZSPRT calls share one pattern and change only the two-letter segment (TG,
            // TR, TK, TH, TI); all are tagged K91.
            ZSPRT("sw", "500TGxxxxxxx", "", 1, "710TGxxxxxxx", 2, "500TGxxxxxxx900");
            ZSPRT("sw", "500TRxxxxxxx", "", 1, "710TRxxxxxxx", 2, "500TRxxxxxxx900");
            ZSPRT("sw", "500TKxxxxxxx", "", 1, "710TKxxxxxxx", 2, "500TKxxxxxxx900");
            ZSPRT("sw", "500THxxxxxxx", "", 1, "710THxxxxxxx", 2, "500THxxxxxxx900");
            ZSPRT("sw", "500TIxxxxxxx", "", 1, "710TIxxxxxxx", 2, "500TIxxxxxxx900");

            // Only opis is reset, so the four ZSP transfers below are still tagged K91.
            ZSINIT("opis", "Przeniesienie kosztów");
            ZSP("sw", "522", "", 1, "71122", 2, "522900");
            ZSP("sw", "523", "", 1, "723", 2, "523900");
            ZSP("sw", "530", "", 1, "71130", 2, "530900");
            ZSP("sw", "555", "", 1, "71155", 2, "555900");
            ProgressStop();
        }

        //OPIS: zamknięcie okresu kosztowego
        public void A10()
        {
            ProgressStart();
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K92");
            // The empty string, :rok and :ksiegi are the three arguments of the database function
            // koszt.zamkniecie; SqlOpenDml then runs the command set here.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }

        public void A30()
        {
            ZSINIT("aaa",aaa);
            ZSINIT("id_ks_oddzial", o);
            // KOS is not among the symbols A40 accepts, so documents from this step cannot be
            // removed there.
            ZSINIT("sdowo", "KOS");
            ZSINIT("opis", "Przeniesienie kosztów");
            // The result of ZSO is kept in lm2 and displayed before ZSK runs; unlike A01 to A10,
            // this step shows no progress indicator.
            lm2 = ZSO("mw", "902.....", "10");
            Show(lm2);
            ZSK("sw", "921xx", "", "mw", "901xxxxx", "10|20", 1, "901xxxxx60", 2, "921xx99");
        }

        ///******************************************************/
        ///        Kasowanie dowodów kosztowych                  /
        ///******************************************************/
        //OPIS:     Kasowanie dowodów kosztowych
        //OPT:      x Kasowanie dowodów kosztowych
        //OPI001:   Wprowadź symbol dowodu:
        public void A40()
        {            
            ZSINIT("aaa", aaa);            
            ZSINIT("id_ks_oddzial", o);            
            x = ""; 
            // The dialog result is compared with the literal Cancel to detect dismissal.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x);
            if (x == "Cancel") return;
            // Empty input deletes all eleven K symbols, in the same order as the list checked
            // below.
            if (IsEmpty(x))
            {
                ProgressStart();
                ZSDELSD(aaa, "K80");
                ZSDELSD(aaa, "K81");
                ZSDELSD(aaa, "K82");
                ZSDELSD(aaa, "K83");
                ZSDELSD(aaa, "K84");
                ZSDELSD(aaa, "K86");
                ZSDELSD(aaa, "K87");
                ZSDELSD(aaa, "K88");
                ZSDELSD(aaa, "K89");
                ZSDELSD(aaa, "K91");
                ZSDELSD(aaa, "K92");
                ProgressStop();
                sm = "Wszystkie dowody kosztowe zostały skasowane";
                ShowM(sm, "Komunikat");
                return;
            }
            if (!IsEmpty(x) && !x.Equals("Cancel"))
            {
                // Input is trimmed before the check, and Array.IndexOf compares exactly: ' K81 '
                // matches entry 1 and is deleted, while 'k81' gives -1 and leads to the warning.
                y = x.Trim();
                g = Array.IndexOf("K80,K81,K82,K83,K84,K86,K87,K88,K89,K91,K92".Split(','), y) >= 0;
                if (g)
                {
                    ProgressStart();
                    // This call uses the three-argument overload with null, unlike the
                    // two-argument calls in the delete-all branch.
                    ZSDELSD(aaa, y, null);
                    ProgressStop();
                    sm = "Dowody sd= " + y + " zostały skasowane";
                    ShowM(sm, "Komunikat");
                    return;
                }
                else{
                     // A symbol outside the list only triggers this message; nothing is deleted.
                     ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat",0,2);
                }
            }            
        }
        /// <summary>
        /// Overrides ReportBase.Init with an empty body.
        /// </summary>
        public override void Init(){}
    }
}
