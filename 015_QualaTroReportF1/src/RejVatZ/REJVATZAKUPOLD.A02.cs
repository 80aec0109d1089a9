/*
 * Prints the closing part of a VAT register report. Three in-memory tables are printed in the p08
 * layout: SUM sorted, its totals in SUM=, then ASUM. All three are then discarded. If kont is
 * still set, per-account amounts for the document symbol are queried. Each row is printed as a p09
 * line and collected into the KONTA table.
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Linq;
namespace QualaTro.Report.F1.RejVatZ
{	public partial class REJVATZAKUPOLD : ReportBase
	{
		public void A02()
		{
			c=true;
			b=true; licz=0; b=true;
																										DruP("p18","",symb,"","","","","","","","","","","","","","");
																											LineMove(-1,"p08");
																											// Only the column maps differ between prints: the
																											// totals row also fills positions 8, 9 and 11, while
																											// ASUM keeps only 9 and 12.
																											tp=Tabl(-1,-1,-1,-1,-1,-1,1,2,3,4,5,6,7,-1,-1,10,-1,12);
																											DTVSort("SUM");
																											DTVDru("SUM","p08","tp");
																											// Totals go into a separate SUM= table so they print
																											// after the sorted rows with their own column map.
																											DTVSum("SUM","SUM=","==");
																											tp=Tabl(-1,-1,-1,-1,-1,-1,1,2,3,4,5,6,7,8,9,-1,11,12);
																											DTVDru("SUM=","p08","tp");
																											LineMove(-1,"p08");
																											tp=Tabl(-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,9,-1,-1,12);
																											DTVDru("ASUM","p08","tp");

																											DTVRemove("SUM");
																											DTVRemove("SUM=");
																											DTVRemove("ASUM");
																											if (kont)
																												{
																												// The account listing needs the full register, so
																												// any ndowo or nip filter or contractor sorting
																												// cancels it after a message.
																												if ((!IsEmpty(ndowo) || !IsEmpty(nip))||(sort_kontr))
																													{
																													ShowM("Wykaz kont dostępny tylko dla pełnego rejestru","Komunikat",0,2);
																													kont=false;
																													}
																												}
																											if (kont)
																												{
																												LineMove(-1,"p11");
																													DruP("p11","","","","","","","","","","","","","","","","");
																												// The loop relies on these positions: 0 is the
																												// padded symbol, 1 to 30 are k_1 to k_30, 31 the
																												// account, 33 the rate code, 34 kol and 35 kol mod
																												// 2.
																												s7=@"
            		select * from (
            				select rpad(sdowo,5,' '),
            				k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            				k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            				k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            				_konto ,kw,s.st_vat,kol,mod(kol,2),
            				rr::text||lpad(mm::text,2,'0')::varchar as prrmm,
            				rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,sdowo,r.rej_vat
            				        from rejvatz.v_dowod_s_kolumn_konto r
            			     left join
            				( select distinct on (dek.rej_vat,p.kolum) p.kolum,p.id_sl_vat,dek.rej_vat from  ks_dekvat dek
            				left join ks_dekvat_poz p on p.id_ks_dekvat=dek.id where p.rej_vat='Z') d on r.kol=d.kolum and r.rej_vat=d.rej_vat
            				left join sl_vat s on d.id_sl_vat=s.id
            			) b
            		";
            	s17=" WHERE b.sdowo=:symb ";
            	s27=" order by _konto DESC ";
            	// An extra condition is spliced in front, giving "WHERE cond AND b.sdowo=:symb".
            	if (WarSelekt!="") s17=Replace(s17,"WHERE","WHERE "+WarSelekt+" AND ");
            	if (zovat) s7=Replace(s7,"from rejvatz.v_dowod_s_kolumn_konto","from rejvatz.v_dowod_s_kolumn_konto_zovat");
            	SqlSetCommand(s7+s17+s27);
            						SqlAddParameter("symb",symbol);
            					SqlOpenQuery(7,null);
																												dynamic o1;
																												while (SqlRead(7,out o1))
																													{
																													// kol is used directly as a column index, so kol 5
																													// reads k_5.
																													pl=o1[34];
																													if (o1[33]=="ZW")
																														s_zwoln=o1[pl];
																													else if (o1[33]=="nd")
																														s_nd=o1[pl];
																													else if (o1[33]=="00")
																														s_zero=o1[pl];
																													else if (o1[33]=="0E")
																														s_zero_e=o1[pl];
																													else
																														if (o1[35]!=0)
																															{
																															kwota=o1[pl];
																															}
																														else
																															{
																															k_vat=o1[pl];
																															}
																													DruP("p09",o1[0],o1[31],"","","","",o1[33],kwota,k_vat,s_zero,s_zero_e,s_zwoln,s_nd,"","","");
																												// The six amounts are zeroed after each row, so
																												// every stored line carries only its own row's
																												// amount.
																												DTVAdd("KONTA",o1[31],o1[33],kwota,k_vat,s_zero,s_zero_e,s_zwoln,s_nd); kwota=0;k_vat=0;s_zwoln=0;s_zero=0;s_zero_e=0;s_nd=0;
																												};
																												}

		}
	}
}
