/*
 * Runs the monthly cost settlement. A00 converts the booking and calendar periods to integers and
 * stops on an archived month. Otherwise it stores the user-month id in aaa, sets the document date
 * and hands control to RunAlgor with r. A01 to A04 each preset one cost document (symbol KO1 to
 * KO4, a description and ZSP pattern rules) from the aaa and o values. A10 and A88 call database
 * functions. A40 deletes cost documents by symbol after asking the user.
 */
namespace QualaTro.Algor.Koszty.Kosztymtr
{
    using System;
    /// <summary>
    /// Klasa MTR  
    /// </summary>
    public class ROZKOSZTMTR : ReportBase
    {
        /// <summary>Metoda wykonywana przed instancją DDS – inicjalizacja danych – pierwsza</summary>
        public void A00()
        {
            // The calendar period (_rok, _mc) and the booking period (_r, _m) are kept apart; only
            // the booking period is passed to RMArchiw.
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // When RMArchiw reports the booking month as archived, only a message is shown and the
            // method returns, so aaa and the document date are not set in that run.
            TN = RMArchiw(_r, _m);
            if ( TN ) 
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu",d_ksi );
            // RunAlgor gets r converted to int; which A method it then runs is not decided in this
            // class.
            RunAlgor(ToInt(r));
        }
        /// <summary>
        /// Predefiniowanie np. operatora decretacyjnego
        /// </summary>
        public void A01()
        {
            // In this class aaa is assigned only in A00, so these presets use whatever value A00
            // stored there.
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Koszty 523");
            // Each ZSP call passes a source pattern, 1, a target account, 2, and the pattern with
            // a 999 suffix; the 503 rule shares symbol KO1 but targets 714104 instead of 714101.
            ZSP("sw", "523xxxxx", "", 1, "714101", 2, "523xxxxx999");
            ZSP("sw", "503xxxxx", "", 1, "714104", 2, "503xxxxx999");
        }
        /// <summary>
        /// Predefiniowanie np. operatora decretacyjnego
        /// </summary>
        public void A02()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Koszty 531");
            ZSP("sw", "531xxxx", "", 1, "714101", 2, "531xxxx999");
        }
        /// <summary>
        /// Predefiniowanie 
        /// </summary>
        public void A03()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO3");
            ZSINIT("opis", "Koszty 532");
            ZSP("sw", "532xxxxx", "", 1, "714101", 2, "532xxxxx999");
        }
        /// <summary>
        /// Predefiniowanie 
        /// </summary>
        public void A04()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO4");
            ZSINIT("opis", "Koszty 550");
            // Unlike A01 to A03, the target here is itself a pattern, 715xx, with shorter masks.
            ZSP("sw", "550xx", "", 1, "715xx", 2, "550xx999");
        }
        /// <summary>
        /// metoda wykonywana po zamknięciu dokumentu i księgowania 
        /// Klamrowanie koszów
        /// </summary>
        /// <remarks>
        /// metoda wykonywana PO 
        /// </remarks>
        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            // Symbol KOS is preset before the database closing function is run.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }
        /// <summary>
        /// Metoda rozliczająca koszty okresowe - 450
        /// </summary>
        public void A88()
        {
            ProgressStart();
            // The booking period (rok, mc) goes into r and m and the calendar period (rokKal,
            // mcKal) into rk and mk; the last argument is the fixed value 'PK'.
            SqlSetCommand(" select  koszt.roz_okresowe(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar)", 0);
            SqlAddParameter<short>("r", rok);
            SqlAddParameter<short>("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter<short>("mk", mcKal);
            SqlAddParameter<short>("rk", rokKal);
            SqlOpenDml();
            ProgressStop();
        }
        /// <summary>
        /// Kasowanie dowodu 
        /// </summary>
        /// <remarks>
        /// przycisk CANCEL nie powoduje kasowania
        /// </remarks>
        public void A40()
        {
            ZSINIT("id_users_mc", aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // Any result equal to "Cancel" ends the method with nothing deleted, including the
            // word typed by hand.
            if ( x == "Cancel" ) 
            {
                return;
            }
            // An empty symbol makes one ZSDELSD call for each cost symbol (KOS, KO1 to KO4).
            if ( IsEmpty(x) ) 
            {
                ProgressStart();
                ZSDELSD(aaa, "KOS");
                ZSDELSD(aaa, "KO1");
                ZSDELSD(aaa, "KO2");
                ZSDELSD(aaa, "KO3");
                ZSDELSD(aaa, "KO4");
                ProgressStop();
                sm = "Wszystkie dowody kosztowe zostały skasowane";
                ShowM(sm, "Komunikat", 0);
                return;
            }
            if ( IsEmpty(x) == false && x != "Cancel" ) 
            {
                y = x.Trim();
                // The trimmed symbol must match one of the five symbols exactly, including case: "
                // KO2 " deletes KO2, while "ko2" falls through to the refusal message.
                g = Array.IndexOf("KOS,KO1,KO2,KO3,KO4".Split(','), y) >= 0;
                if ( g ) 
                {
                    ProgressStart();
                    ZSDELSD(aaa, y);
                    ProgressStop();
                    sm = "Dowody sd= " + y + " zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                    return;
                }
                // Any other symbol only shows this message and deletes nothing.
                ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                return;
            }
        }
        public override void Init()
        {
        }
    }
}
