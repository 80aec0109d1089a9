/*
 * Runs cost-settlement postings for a ledger month. A00 converts the calendar and ledger year and
 * month, stops on an archived month, fixes the document date and calls RunAlgor. A01 to A04 each
 * build a run of postings through the ZS* helpers, A10 calls a database closing function, and A40
 * deletes cost documents. The methods share state through inherited fields: A00 sets _rok, _mc,
 * _r, _m and aaa, and the other methods read aaa (A04 also reads _rok and _mc) without setting
 * them. Each posting method loads the same header values through ZSINIT first, then changes only
 * "opis" between groups of calls.
 */
using System.Linq;
namespace QualaTro.Algor.Koszty.Kosztypar
{
    /// <summary>
    /// No fields are declared in this class, so every variable the methods use (aaa, p1, KOM, s1
    /// and the rest) comes from the inherited hierarchy, as do the ZS*, Sql*, ShowM and progress
    /// helpers.
    /// </summary>
    public class ROZKOSZTPAR:ReportBase
    {

      
        public void A00() {
            // _rok and _mc come from the calendar values and _r and _m from the ledger values.
            // Only _r and _m feed the archive check, while A04 later uses _rok and _mc as the
            // target month when copying coefficients.
            _rok=ToInt(rokKal);
            _mc=ToInt(mcKal);
            _r=ToInt(rok);
            _m=ToInt(mc);

            TN=this.RMArchiw("F1", this._r, this._m);

            // An archived month stops here with a message, before aaa and the document date are
            // set and before RunAlgor is called.
            if (this.TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów");
                return;
            }

            // aaa is assigned only here, and every later method opens with ZSINIT(aaa), so those
            // calls depend on A00 having run first in the same instance.
            aaa =id_users_mc;
            
            
            d_ksi=Data();

            ZSINIT("d_dowodu",d_ksi);

            RunAlgor(ToInt(r));
        }


        public void A01() {
            // The warning is shown unconditionally, before any header value is set.
            Show("UWAGA \nArchiwalne rozliczenie !!!");
            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            ZSINIT("opis", "Rozliczenie k-tów 550");

            // Six identical blocks follow, one per final digit 0 to 5 of the 550 mask. In each,
            // the first ZSO result and the sum of the two "mw" results go to ZSWSP. Two ZSN calls
            // then use that digit in their "550xx…999" target, with flags true,false for 501 and
            // false,true for 502. For digit 3 the block reads "550..3" and targets "550xx3999".
            p1 = ZSO("sw", "550..0", "");
            p11 = ZSO("mw", "501....", "");
            p12 = ZSO("mw", "502....", "");
            ZSWSP(p1, p11 + p12);

            ZSN("mw", "501xxxx", "", 1, "501xxxx550", 2, "550xx0999", true, false);
            ZSN("mw", "502xxxx", "", 1, "502xxxx550", 2, "550xx0999", false, true);

            p1 = ZSO("sw", "550..1", "");
            p11 = ZSO("mw", "501....", "");
            p12 = ZSO("mw", "502....", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "501xxxx", "", 1, "501xxxx550", 2, "550xx1999", true, false);
            ZSN("mw", "502xxxx", "", 1, "502xxxx550", 2, "550xx1999", false, true);

            p1 = ZSO("sw", "550..2", "");
            p11 = ZSO("mw", "501....", "");
            p12 = ZSO("mw", "502....", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "501xxxx", "", 1, "501xxxx550", 2, "550xx2999", true, false);
            ZSN("mw", "502xxxx", "", 1, "502xxxx550", 2, "550xx2999", false, true);

            p1 = ZSO("sw", "550..3", "");
            p11 = ZSO("mw", "501....", "");
            p12 = ZSO("mw", "502....", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "501xxxx", "", 1, "501xxxx550", 2, "550xx3999", true, false);
            ZSN("mw", "502xxxx", "", 1, "502xxxx550", 2, "550xx3999", false, true);

            p1 = ZSO("sw", "550..4", "");
            p11 = ZSO("mw", "501....", "");
            p12 = ZSO("mw", "502....", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "501xxxx", "", 1, "501xxxx550", 2, "550xx4999", true, false);
            ZSN("mw", "502xxxx", "", 1, "502xxxx550", 2, "550xx4999", false, true);

            p1 = ZSO("sw", "550..5", "");
            p11 = ZSO("mw", "501....", "");
            p12 = ZSO("mw", "502....", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "501xxxx", "", 1, "501xxxx550", 2, "550xx5999", true, false);
            ZSN("mw", "502xxxx", "", 1, "502xxxx550", 2, "550xx5999", false, true);

            ZSINIT("opis", "Przeniesie k-tów bezp.");
            // The same pair of transfers also closes A02, A03 and A04: 501 to 711 and 502 to 712,
            // each offset against its own mask with the suffix 999.
            ZSP("hw", "501xxxx", "", 1, "711xxxx1", 2, "501xxxx999");
            ZSP("hw", "502xxxx", "", 1, "712xxxx1", 2, "502xxxx999");

            // The side numbers are swapped compared with the transfers above (2, then 1), and the
            // source and offset mask are both "2293xxx".
            ZSP("hm", "2293xxx", "", 2, "2291000", 1, "2293xxx");

            ProgressStop();
        }

        /// <summary>
        /// Moves the 550 balances to 580 first. It then splits 5801 and 5802 between the 501 and
        /// 502 groups with the same ZSO/ZSWSP/ZSN pattern as A01, but with side 3 and a fixed
        /// "5801" or "5802" target instead of a 550 mask.
        /// </summary>
        public void A02()
        {
            Show("UWAGA \nArchiwalne rozliczenie !!!");
            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            ZSINIT("opis", "Przeniesienie k-tów 550");
            ZSP("sw", "550xxx", "", 1, "580x", 2, "550xxx999");

            ZSINIT("opis", "Rozliczenie k-tów 580");
            p1 = ZSO("hw", "5801", "");
            p11 =  ZSO("mw", "5011", "");

            p12 = ZSO("mw", "5021", "");
            ZSWSP(p1, p11 + p12);

            ZSN("mw", "5011xxx", "", 1, "5011xxx550", 3, 
                "5801", true, false);
            ZSN("mw", "5021xxx", "", 1, "5021xxx550", 3, "5801", 
                false, true);


            p1 = ZSO("hw", "5802", "");
            p11 = ZSO("mw", "5012", "");
            p12 = ZSO("mw", "5022", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "5012xxx", "", 1, "5012xxx550", 3, "5802", 
                true, false);
            ZSN("mw", "5022xxx", "", 1, "5022xxx550", 3, "5802", false, 
                true);

            ZSINIT("opis", "Przeniesie k-tów bezp.");
            ZSP("hw", "501xxxx", "", 1, "711xxxx1", 2, "501xxxx999");
            ZSP("hw", "502xxxx", "", 1, "712xxxx1", 2, "502xxxx999");

            ZSINIT("opis", "Przeniesie Zus");
            ZSP("hm", "2293xxx", "", 2, "2291000", 1, "2293xxx");

            ProgressStop();
        }


        /// <summary>
        /// Matches A02 step for step, except that the 550 transfer uses the shorter mask "550xx"
        /// with offset "550xx999" instead of "550xxx".
        /// </summary>
        public void A03()
        {
            Show("UWAGA \nArchiwalne rozliczenie !!!");
            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            ZSINIT("opis", "Przeniesienie k-tów 550");
            ZSP("sw", "550xx", "", 1, "580x", 2, "550xx999");

            ZSINIT("opis", "Rozliczenie k-tów 580");
            p1 = ZSO("hw", "5801", "");
            p11 = ZSO("mw", "5011", "");

            p12 = ZSO("mw", "5021", "");
            ZSWSP(p1, p11 + p12);

            ZSN("mw", "5011xxx", "", 1, "5011xxx550", 3,
                "5801", true, false);
            ZSN("mw", "5021xxx", "", 1, "5021xxx550", 3, "5801",
                false, true);


            p1 = ZSO("hw", "5802", "");
            p11 = ZSO("mw", "5012", "");
            p12 = ZSO("mw", "5022", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "5012xxx", "", 1, "5012xxx550", 3, "5802",
                true, false);
            ZSN("mw", "5022xxx", "", 1, "5022xxx550", 3, "5802", false,
                true);

            ZSINIT("opis", "Przeniesie k-tów bezp.");
            ZSP("hw", "501xxxx", "", 1, "711xxxx1", 2, "501xxxx999");
            ZSP("hw", "502xxxx", "", 1, "712xxxx1", 2, "502xxxx999");

            ZSINIT("opis", "Przeniesie Zus");
            ZSP("hm", "2293xxx", "", 2, "2291000", 1, "2293xxx");

            ProgressStop();
        }


        /// <summary>
        /// Needs coefficient rows in ks_tabwsp for the calendar month. If there are none, it offers
        /// to copy the previous month's rows, and only then posts the 530 splits, the 550-to-580
        /// transfer, four 580 splits and the closing transfers.
        /// </summary>
        public void A04() {

            SqlSetCommand(" SELECT count(*) FROM ks_tabwsp WHERE rok_kal = :_rok AND mc_kal = :_mc ");
            SqlAddParameter("_rok", rokKal);
            SqlAddParameter("_mc", mcKal);
            SqlOpenQuery();
            KOM=(object[])ReadSelect();
            // With no rows for the calendar month, the user is told, the previous month is worked
            // out and copying is offered. If the copy is not made, the method returns before any
            // posting.
            if (KOM[0]==0){
                ShowM("Brak współczynników do rozliczenia kosztów za "+MiesiacRok(mcKal,rokKal),"Księgowość",0,2);
                // Builds a first-of-month date from _rok and _mc and subtracts one month in SQL,
                // so month 1 becomes month 12 of the prior year. Column 0 is the year and column 1
                // the month, which is why MiesiacRok takes index 1 before index 0.
                s1=" SELECT extract (year from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2,extract (month from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2 ";
                SqlSetCommand(s1);
                SqlAddParameter("_r",_rok);
                SqlAddParameter("_m",_mc);
                SqlOpenQuery();
                RM=(object[])ReadSelect();
                k=ShowM("Czy przepisać współczynniki do rozliczenia kosztów z "+MiesiacRok(RM[1],RM[0])+" na "+MiesiacRok(_mc,_rok)+"? ","Finanse",4,1);
                // Only a return value of 6 leads to copying; any other answer shows a message and
                // returns.
                if (k==6) {
                    SqlSetCommand(" SELECT count(*) FROM ks_tabwsp WHERE rok_kal = :_rok_kal AND mc_kal = :_mc_kal ");
                    SqlAddParameter("_rok_kal",RM[0]);
                    SqlAddParameter("_mc_kal",RM[1]);
                    SqlOpenQuery();
                    KOM=(object[])ReadSelect();
                    // The copy is refused when the previous month has no rows either.
                    if (KOM[0]==0){
                        ShowM("Brak współczynników do przepisania z "+MiesiacRok(RM[1],RM[0])+" \nRozliczenie kosztów nie nastąpi.","Księgowość",0,2);
                        return;
                    }
// Copies each previous-month row into the calendar month, keeping wzkon1, wzkon2, wspol, rok and
// mc. The NOT EXISTS filter skips wzkon1/wzkon2 pairs already present for the target month, so
// repeating the copy adds no duplicates.
s1=@"	
			 	
				insert into ks_tabwsp (wzkon1,wzkon2,wspol,rok,mc,rok_kal,mc_kal,ksiegi)
	
			 	SELECT wzkon1,wzkon2,wspol,rok,mc,:r2,:m2,:ksiegi 
                  FROM ks_tabwsp k
				WHERE rok_kal=:r1 and mc_kal=:m1 and ksiegi=:ksiegi
			 	and not exists (select id 
                                  FROM ks_tabwsp t
				        	     WHERE t.rok_kal=:r2 and t.mc_kal=:m2 and t.ksiegi=:ksiegi and t.wzkon1=k.wzkon1 and t.wzkon2=k.wzkon2)
			 	";
                    SqlSetCommand(s1);
                    SqlAddParameter("r1",RM[0]);
                    SqlAddParameter("m1",RM[1]);
                    SqlAddParameter("r2",_rok);
                    SqlAddParameter("m2",_mc);                    
                    
                    SqlOpenDml();

                    // After a copy, control falls through to the posting run below instead of
                    // returning.
                    ShowM("Przepisanie współczynników zakończone.");
                }
                else {
                    ShowM("Rozliczenie kosztów nie nastąpi","Księgowość",0,2);
                    return;
                }
            }

            

            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            ZSINIT("opis", "Rozliczenie kosztów wydziałowych 530");

            // Four coefficient-driven splits of the 530 accounts run in the order 1, 0, 3, 2, each
            // with the suffix "999".
            ZSNTABWSP("530.1", "999", "");
            ZSNTABWSP("530.0", "999", "");
            ZSNTABWSP("530.3", "999", "");
            ZSNTABWSP("530.2", "999", "");

            ZSINIT("opis", "Przeniesienie k-tów 550");
            ZSP("sw", "550xx", "", 1, "580x", 2, "550xx999");

            ZSINIT("opis", "Rozliczenie k-tów 580");
            // Four blocks for 5801 to 5804 follow the A02 pattern, but with six-character masks
            // such as "5011xx".
            p1 = ZSO("hw", "5801", "");
            p11 = ZSO("mw", "5011", "");

            p12 = ZSO("mw", "5021", "");
            ZSWSP(p1, p11 + p12);

            ZSN("mw", "5011xx", "", 1, "5011xx550", 3, "5801",
                true, false);
            ZSN("mw", "5021xx", "", 1, "5021xx550", 3, "5801",
                false, true);


            p1 = ZSO("hw", "5802", "");
            p11 = ZSO("mw", "5012", "");
            p12 = ZSO("mw", "5022", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "5012xx", "", 1, "5012xx550", 3, "5802",
                true, false);
            ZSN("mw", "5022xx", "", 1, "5022xx550", 3, "5802",
                false, true);

            p1 = ZSO("hw", "5803", "");
            p11 = ZSO("mw", "5013", "");
            p12 = ZSO("mw", "5023", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "5013xx", "", 1, "5013xx550", 3, "5803",
                true, false);
            ZSN("mw", "5023xx", "", 1, "5023xx550", 3, "5803",
                false, true);

            p1 = ZSO("hw", "5804", "");
            p11 = ZSO("mw", "5014", "");
            p12 = ZSO("mw", "5024", "");
            ZSWSP(p1, p11 + p12);
            ZSN("mw", "5014xx", "", 1, "5014xx550", 3, "5804",
                true, false);
            ZSN("mw", "5024xx", "", 1, "5024xx550", 3, "5804",
                false, true);

            ZSINIT("opis", "Przeniesie k-tów bezp.");
            ZSP("hw", "501xxx", "", 1, "711xxx1", 2, "501xxx999");
            ZSP("hw", "502xxx", "", 1, "712xxx1", 2, "502xxx999");

            ZSINIT("opis", "Przeniesie Zus");
            ZSP("hm", "2293xxx", "", 2, "2291000", 1, "2293xxx");
            ProgressStop();
        }




        /// <summary>
        /// Sets no "opis" and makes no ZS* postings. Its only work is the call to the database
        /// function koszt.zamkniecie, run as DML so no result row is read.
        /// </summary>
        public void A10() {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");

            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();

            ProgressStop();
        }
//kasowanie dowodow

        public void A40() {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);

            x="";
            x=MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,"");

            // The input result is compared with the literal "Cancel", and only that string skips
            // both branches.
            if (x!="Cancel") {
                // An empty entry deletes every document of kind KOS for aaa, with no confirmation
                // beyond the prompt text.
                if (IsEmpty(x)) {
                    ProgressStart();
                    ZSDELSD(aaa,"KOS");
                    ProgressStop();

                    sm="Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm,"Komunikat",0);
                } else if (!IsEmpty(x) && x!="Cancel") {
                    y=Trim(x);
                    // The trimmed symbol, wrapped in commas, is checked with Contains against
                    // ",KOS,". Only a true result leads to ZSDELSD; otherwise a message is shown
                    // and nothing is deleted.
                    g=Contains(",KOS,","," + y + ",");
                    if (g) {
       
                        ProgressStart();
                        ZSDELSD(aaa,y);
                        ProgressStop();

                        sm="Dowody sd= "+y+" zostały skasowane";
                        ShowM(sm,"Komunikat",0);
                    } else {
                        ShowM("Kasować można tylko dokumenty kosztowe","Komunikat",0,2);
                    }
                }
            }
        }


        /// <summary>
        /// Overrides Init with an empty body and no base call, so no initialisation from
        /// ReportBase's Init runs for this class.
        /// </summary>
        public override void Init() {
        }
    }
}
