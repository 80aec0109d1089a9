/*
 * Settles and closes cost postings for a chosen period. A00 converts the working and calendar year
 * and month to integers and refuses to run for an archived month. It then stores the user context
 * and document date and runs the algorithm selected by r inside a progress indicator. A01 builds
 * the cost-settlement postings under document symbol 90, and A10 runs the year-closing database
 * function under symbol 99. A88 passes the period, calendar period and books to a database
 * function, and A40 deletes documents of the two cost symbols. A01, A10 and A40 reuse aaa, so A00
 * must set it before they run.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyjpg
{
    /// <summary>  
    /// RO przenoszące pakiet koszty z poprzedniego roku  
    /// </summary>  
    public class ROZKOSZTJPG : ReportBase
    {

        public void A00() 
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            TN=RMArchiw("F1",_r,_m);
            // The archive check uses the working year and month, not the calendar ones, and ends
            // the run before any state is set.
            if (TN )
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość",0);
                return;
            }
            // Saved for A01, A10 and A40, which each pass it to ZSINIT before posting or deleting.
            aaa =id_users_mc;
            d_ksi= Data();
            ZSINIT("d_dowodu",d_ksi);
            ProgressStart();
            RunAlgor(ToInt(r));
            ProgressStop();

        }

        /// <summary>  
        /// Rozliczenie kosztow  
        /// </summary>  
        public void A01()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            // Symbol 90 marks these documents as cost documents, which A40 is allowed to delete.
            ZSINIT("sdowo","90");
            ZSINIT("opis","Rozliczenie kosztów");
            ll = ZSO("sw","52100","");
            lm = ZSO("mm","700....","");
            ZSWSP(ll,lm);
            ZSN("mm","700xxxx","",1,"500xxxx09",2,"5210090",true,true);
            ZSK("sw","521xx","","mm","700xxyy","",1,"500xxxx09",2,"521xx90");//korekta
            ZSP("sw","555x","",1,"725",2,"555x90");  //fundusz płacowy  
            ZSPRT("sw","500xxxx","",1,"710xxxx",2,"500xxxx90"); 
            ZSPRT("sw","502","",1,"712",2,"50290");  
            ZSPRT("sw","506xx","",1,"716xx",2,"506xx90");  

        }

        /// <summary>  
        /// Zamknięcie roku  
        /// </summary>  
        public void A10()  
        {  
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            // Symbol 99 is the second cost symbol that A40 deletes.
            ZSINIT("sdowo","99");
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");  
            SqlOpenDml();
            ProgressStop();
        }  
        public void A88()
        {
            ProgressStart();
            SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
            // Parameters are bound by name, so adding mk before rk still matches the placeholders.
            SqlAddParameter<Int16>("r", rok);
            SqlAddParameter<Int16>("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter<Int16>("mk", mcKal);
            SqlAddParameter<Int16>("rk", rokKal);
            SqlOpenDml();
            ProgressStop();
        }

        /// <summary>  
        /// Usunięcie RS rozliczenia kosztów  
        /// </summary>  
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            x="";
            // A cancelled dialog returns the text Cancel, which skips all deletion but still
            // reaches the grid refresh at the end.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,"");
            if (x!="Cancel")
            {
                if (IsEmpty(x))
                {
                    ProgressStart();
                    // Empty input removes both cost symbols, 90 and 99.
                    ZSDELSD(aaa,"90");
                    ZSDELSD(aaa, "99");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm,"Komunikat",0);
                }
                else
                {
                    if (!IsEmpty(x ) && x !="Cancel")
                    {
                        y = Trim(x);
                        // Wrapping the input in commas matches whole entries only, so "9" becomes
                        // ",9," and is rejected, while "90" becomes ",90," and is accepted.
                        g = Contains(",99,90,", "," + y + ",");
                    if ( g )
                    {
                        ProgressStart();
                        ZSDELSD(aaa, y);
                        ProgressStop();
                        sm = "Dowody sd= " + y + " zostały skasowane";
                        ShowM(sm,"Komunikat",0);
                    }
                    else
                    {
                        ShowM("Kasować można tylko dokumenty kosztowe","Księgowość",0,2);
            } }
                }

            }

        // Runs on every path, including cancel, so the form always shows the current documents.
        GridRefreshForm("Księgowość", "KR01");
        }

        public override void Init()
        {
        }
    }
}
