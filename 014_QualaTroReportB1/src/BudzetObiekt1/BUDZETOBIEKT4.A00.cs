/*
 * Builds and prints the object budget report. It normalizes the report's input variables, then
 * runs the plan algorithms and the header while the data-selection window is on. It then resets
 * every counter and accumulator, sorts and cumulates table t1, and prints the total lines. The
 * layout depends on idfirm: "PEC" gets only labour, material and outside-service categories, while
 * any other firm also gets equipment, other and overhead categories plus sales totals. For "ZGK" a
 * legend follows, ending with the BUDZETPLAN dictionary entries read from the database. Apart from
 * the query text and row, all state read and written here is in members of the partial class.
 */
using System.Linq;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT4 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// The order of steps matters: normalize, run algorithms, header, reset, sort, then print.
        /// selekcja is switched on only around the algorithm and header calls.
        /// </summary>
        public void A00()
        {
											// An empty pmw is replaced with "", so later steps get
											// an empty string rather than an empty value.
											pmw = IsEmpty(pmw) ? "" : pmw;
											ColumnHide("p09,P09", "%vat", false);
											// An empty wersja defaults to 1. The next line keeps
											// only the first character of its text form, so 1
											// gives "1" and 23 gives "2".
											wersja = IsEmpty(wersja) ? 1 : wersja;
											wersja = Substring(ToString(wersja), 0, 1);
											// An empty zrodl defaults to a single space, not to an
											// empty string.
											zrodl = IsEmpty(zrodl) ? " " : zrodl;											
											showPlan = IsVarNoEmpty("showPlan") ? showPlan : false;
											showMeld = IsVarNoEmpty("showMeld") ? showMeld : false;
											showWyko = IsVarNoEmpty("showWyko") ? showWyko : false;
											etapRok = IsVarNoEmpty("etapRok") ? etapRok : false;
											selekcja = true;   //   pokaż okno z selekcja danych											

											// Algorithm 90 always runs. The second algorithm
											// depends on the firm: 81 for "PEC" and 82 for every
											// other firm.
											RunAlgor( raportShort,90 ) ;                     //  plan 

											 if  (idfirm == "PEC") 
												 RunAlgor( raportShort,81 ) ;           //  plan kwartał
											  else
													 RunAlgor( raportShort,82 ) ;           //  plan rok

											Header( raportShort,91 ) ;
											// Clearing selekcja here limits the selection window
											// to the two RunAlgor calls and Header above.
											selekcja = false;   //   nie pokaż okno z selekcja danych									
											//
									        il_rek1 = 0 ;
									        il_rek2 = 0 ;
									        il = 0 ;
									        PMW = "";
									        dzPlan =                 dzPlan_s =
											fiPlan =                 fiPlan_s =
											Plan_pm =                Plan_pm_s =
									        Plan_bm =                Plan_bm_s =
									        Plan_rm =                Plan_rm_s =
									        Meld_pm =                Meld_pm_s =
									        Meld_bm =                Meld_bm_s =
									        Meld_rm =                Meld_rm_s =
									        Wyko_pm =                Wyko_pm_s =
									        Wyko_bm =                Wyko_bm_S =
									        Wyko_rm =                Wyko_rm_s =
									        dzPlan_pm =              dzPlan_pm_s =
									        dzPlan_bm =              dzPlan_bm_s =
									        dzPlan_rm =              dzPlan_rm_s =
									        dzMeld_pm =              dzMeld_pm_s =
									        dzMeld_bm =              dzMeld_bm_s =
									        dzMeld_rm =              dzMeld_rm_s =
									        dzWyko_pm =              dzWyko_pm_s =
									        dzWyko_bm =              dzWyko_bm_s =
									        dzWyko_rm =              dzWyko_rm_s =
									        fiPlan_pm =              fiPlan_pm_s =
									        fiPlan_bm =              fiPlan_bm_s =
									        fiPlan_rm =              fiPlan_rm_s =
									        fiMeld_pm =              fiMeld_pm_s =
									        fiMeld_bm =              fiMeld_bm_s =
									        fiMeld_rm =              fiMeld_rm_s =
									        fiWyko_pm =              fiWyko_pm_s =
									        fiWyko_bm =              fiWyko_bm_s =
									        fiWyko_rm =              fiWyko_rm_s = 0m;
									        
											// Category flags and per-category sums are cleared as
											// well. Their suffixes r, m, s, p, k and o match the
											// category letters printed below.
											w_mpk = 0m;	n_mpk= "";
											r_1 = m_1 = s_1 = p_1 = k_1 = o_1 = e_1 = false;
											pd_r = pd_m = pd_s = pd_p = pd_k = pd_o =
											md_r = md_m = md_s = md_p = md_k = md_o =
											wd_r = wd_m = wd_s = wd_p = wd_k = wd_o =
											pf_r = pf_m = pf_s = pf_p = pf_k = pf_o =
											mf_r = mf_m = mf_s = mf_p = mf_k = mf_o =
											wf_r = wf_m = wf_s = wf_p = wf_k = wf_o =
											pop_r = pop_m = pop_p = pop_s = pop_k = pop_o = 0m;

									// These order and cumulation column lists are passed together
									// to SqlSorti for table t1.
									TOrder =Tabl(0,1,4,7);
									TKumul =Tabl(10,9,8,4);

									SqlSorti( "t1", TOrder, TKumul ) ;			//	sortowanie danych

											//	 kumulowanie danych wg . id

											if  (idfirm == "PEC") 
											 {

									    // PEC branch: prints the overall plan cost line. Then, for
									    // plan, report and execution, each of categories R, M and
									    // P is printed with "==" and its accumulator is zeroed
									    // right after. pf_s, pf_k, pf_o and their mf/wf
									    // counterparts are neither printed nor cleared in this
									    // branch.
									    DruP( "p31","RAZEM","","","Plan całkowity : Koszty","","","","",fiPlan,"") ;     //  druk całkowity plan koszty

									    DruP( pg,"R","","","Robocizna","","","",pf_r,"==","") ;          //  druk razem robocizna
									    pf_r = 0m;

										DruP( pg,"M","","","Materiał","","","",pf_m,"==","") ;          //  druk razem materiał    
									    pf_m = 0m;

									    DruP( pg,"P","","","Usługi obce","","","",pf_p,"==","") ;        //  druk razem usługi obce  
									    pf_p = 0m;

										// Each analytic line carries three values, the _pm, _bm
										// and _rm fields, under the cost marker "K".
										DruP( "p31","","","","Plan           analit.razem","","K",fiPlan_pm,fiPlan_bm,fiPlan_rm,"") ;     //  druk analitycznie plan kosty

											  DruP( pg,"R","","","Robocizna","","","",mf_r,"==","") ;          //  druk razem robocizna
											  mf_r = 0m;

											  DruP( pg,"M","","","Materiał","","","",mf_m,"==","") ;          //  druk razem materiał    
											  mf_m = 0m;

											  DruP( pg,"P","","","Usługi obce","","","",mf_p,"==","") ;        //  druk razem usługi obce  
											  mf_p = 0m;

											DruP( "p31","","","","Meldunek   analit.razem","","K",fiMeld_pm,fiMeld_bm,fiMeld_rm,"") ;     //  druk analitycznie meldunki

											DruP( pg,"R","","","Robocizna","","","",wf_r,"==","") ;          //  druk razem robocizna
											wf_r = 0m;

										DruP( pg,"M","","","Materiał","","","",wf_m,"==","") ;          //  druk razem materiał    
										wf_m = 0m;

										DruP( pg,"P","","","Usługi obce","","","",wf_p,"==","") ;        //  druk razem usługi obce  
										wf_p = 0m;
										
										    // In both branches the execution analytic line uses
										    // p32 instead of p31.
										    DruP( "p32","","","","Wykonanie analit.razem","","K",fiWyko_pm,fiWyko_bm,fiWyko_rm,"") ;     //  druk analitycznie wykonanie
										
										}
											 else
											 {

									    // Other firms get the sales total first, then the cost
									    // total.
									    DruP( "p31","RAZEM","","","Plan całkowity : Sprzedaż","","","","",fiPlan_s,"") ;     //  sumy przychodzy na necie
									    DruP( "p31","RAZEM","","","Plan całkowity : Koszty","","","","",fiPlan,"") ;     //  druk całkowity plan koszty

									    DruP( pg,"R","","","Robocizna","","","",pf_r,"==","") ;          //  druk razem robocizna
									    pf_r = 0m;

										DruP( pg,"M","","","Materiał","","","",pf_m,"==","") ;          //  druk razem materiał    
									    pf_m = 0m;

										// Besides R, M and P, this branch adds S, K and O. Each
										// accumulator is zeroed immediately after its line is
										// printed.
										DruP( pg,"S","","","Sprzęt","","","",pf_s,"==","") ;      //  druk razem sprzęt
									    pf_s = 0m;

									    DruP( pg,"P","","","Usługi obce","","","",pf_p,"==","") ;        //  druk razem usługi obce  
									    pf_p = 0m;

									    DruP( pg,"K","","","Koszty pozostałe","","","",pf_k,"==","") ;     //  druk razem pozostałe koszty
									    pf_k = 0m;

									    DruP( pg,"O","","","Koszty ogólne","","","",pf_o,"==","") ;      //  druk razem koszty ogólne
									    pf_o = 0m;

									    // In each analytic section a sales line marked "S" (the _s
									    // fields) comes first, followed by an unlabelled "K" cost
									    // line with the same three value columns.
									    DruP( "p31","","","","Plan           analit.razem","","S",fiPlan_pm_s,fiPlan_bm_s,fiPlan_rm_s,"") ;     //  sumy przychodzy na necie
									    DruP( "p31","","","","","","K",fiPlan_pm,fiPlan_bm,fiPlan_rm,"") ;     //  druk analitycznie plan kosty

									    DruP( pg,"R","","","Robocizna","","","",mf_r,"==","") ;          //  druk razem robocizna
									    mf_r = 0m;

										DruP( pg,"M","","","Materiał","","","",mf_m,"==","") ;          //  druk razem materiał    
									    mf_m = 0m;

										DruP( pg,"S","","","Sprzęt","","","",mf_s,"==","") ;      //  druk razem sprzęt
									    mf_s = 0m;

									    DruP( pg,"P","","","Usługi obce","","","",mf_p,"==","") ;        //  druk razem usługi obce  
									    mf_p = 0m;

									    DruP( pg,"K","","","Koszty pozostałe","","","",mf_k,"==","") ;     //  druk razem pozostałe koszty
									    mf_k = 0m;

									    DruP( pg,"O","","","Koszty ogólne","","","",mf_o,"==","") ;      //  druk razem koszty ogólne
									    mf_o = 0m;

									    DruP( "p31","","","","Meldunek   analit.razem","","S",fiMeld_pm_s,fiMeld_bm_s,fiMeld_rm_s,"") ;     //  sumy przychodzy na necie
									    DruP( "p31","","","","","","K",fiMeld_pm,fiMeld_bm,fiMeld_rm,"") ;     //  druk analitycznie meldunki

									    DruP( pg,"R","","","Robocizna","","","",wf_r,"==","") ;          //  druk razem robocizna
									    wf_r = 0m;

										DruP( pg,"M","","","Materiał","","","",wf_m,"==","") ;          //  druk razem materiał    
										wf_m = 0m;

										DruP( pg,"S","","","Sprzęt","","","",wf_s,"==","") ;      //  druk razem sprzęt
										wf_s = 0m;

										DruP( pg,"P","","","Usługi obce","","","",wf_p,"==","") ;        //  druk razem usługi obce  
										wf_p = 0m;

										DruP( pg,"K","","","Koszty pozostałe","","","",wf_k,"==","") ;     //  druk razem pozostałe koszty
										wf_k = 0m;

										DruP( pg,"O","","","Koszty ogólne","","","",wf_o,"==","") ;      //  druk razem koszty ogólne
										wf_o = 0m;

										DruP( "p31","","","","Wykonanie analit.razem","","S",fiWyko_pm_s,fiWyko_bm_s,fiWyko_rm_s,"") ;     //  sumy przychodzy na necie
										DruP( "p32","","","","","","K",fiWyko_pm,fiWyko_bm,fiWyko_rm,"") ;     //  druk analitycznie wykonanie
											 
											 }
											 
											 // The legend prints only for "ZGK". Since that is not
											 // "PEC", the legend always follows the non-PEC
											 // totals.
											 if (idfirm=="ZGK")
											 {
											    LineMove(1,10);
												// Fixed legend lines for the letters K, O, R, M, S,
												// P and E, all printed on p33.
												DruP("p33","","","LEGENDA:","","","","","","","");
												DruP("p33","","","","K - Koszty pozostałe","","","","","","");
												DruP("p33","","","","O - Koszty ogólne","","","","","","");
												DruP("p33","","","","R - Płace bezpośrednie","","","","","","");
												DruP("p33","","","","M - Materiały","","","","","","");
												DruP("p33","","","","S - Sprzęt","","","","","","");
												DruP("p33","","","","P - Usługi obce","","","","","","");
												DruP("p33","","","","E - Sprzedaż","","","","","","");
												LineMove(1,3);
												// Reads the code and description of each position in
												// the dictionary whose code is BUDZETPLAN. The where
												// filter on f.kods discards positions without a
												// matching dictionary despite the left join.
												string SQL =  @"
            		select poz.kods,poz.opis from  firma_slownik_poz poz
            		left join  firma_slownik f on f.id=poz.id_firma_slownik
            		where f.kods='BUDZETPLAN' order by f.kods
                    ";
					SqlSetCommand(SQL);
					SqlOpenQuery();
					dynamic poz;
					// Each row is printed as "code - description" from columns 0 and 1. An empty
					// result adds nothing after the fixed legend.
					while(SqlRead(out poz))
						DruP("p33","","","",poz[0] + " - " + poz[1],"","","","","","");
											 };
        }
    }
}
