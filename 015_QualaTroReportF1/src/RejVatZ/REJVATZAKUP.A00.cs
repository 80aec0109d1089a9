/*
 * Prepares a VAT register report. It turns the chosen period into a label (zakres1) and a period
 * string (aprrmm), calls rejvat_data for that period, then loads the register's distinct rate
 * columns into STAW and stops if there are none. Otherwise it validates one selected declaration,
 * defaults unset options to false, picks the layout and orientation, and runs algorithm 90. It
 * then builds header 91 and footer 92, zeroes the running totals and sorts table t1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUP:ReportBase
    {
        public void A00()
        {
            	margines = 0;
            	// With "=", aprrmm must be exactly six characters: the first four are the year and
            	// the next two the month. Any other case falls back to mcKal/rokKal, with the
            	// month zero-padded to two digits.
            	if  ((aprrmmO=="=") && (Length(aprrmm) == 6))  { // format YYYYMM
            	_r = ToInt(Substring(aprrmm,0,4));  _m = ToInt(Substring(aprrmm,4,2));  zakres1 = "m-c "+MiesiacRok(_m,_r);  	
            	} else if ((aprrmmO=="<=>") && (Length(aprrmm1) >= 13)) {   // format YYYYMM-YYYYMM
            	// A range needs at least 13 characters: start year at 0–3, start month at 4–5, one
            	// separator, end year at 7–10, end month at 11–12. aprrmm takes the whole range
            	// string so that rejvat_data receives both ends.
            	_r = ToInt(Substring(aprrmm1,0,4)); _m = ToInt(Substring(aprrmm1,4,2));  zakres1="za okres od "+MiesiacRok(_m,_r);  _r = ToInt(Substring(aprrmm1,7,4));  _m = ToInt(Substring(aprrmm1,11,2));  zakres1=zakres1+" do "+MiesiacRok(_m,_r);  margines = 15;  aprrmm=aprrmm1;  	
            	}
            	else { zakres1="m-c "+MiesiacRok(mcKal,rokKal);  aprrmm = ToString(rokKal)+PadLeft(ToString(mcKal), 2, "0");  }
            // rejvat_data runs before the rate query, with the version date and the period string.
            SqlSetCommand("select rejvat_data(:wersjad::date,:okres::text); "); SqlAddParameterT<DateTime>("wersjad",wersjad); SqlAddParameterT<string>("okres",aprrmm); SqlOpenDml(); s11 = @"
            		select * from (
            			select distinct on (s.st_vat||COALESCE(p.zs,'')) p.kolum ,s.st_vat||COALESCE(case when p.zs~'2|T' then 'T' else '' end,''),s.st_vat_n,zs from ks_dekvat d
            			left join ks_dekvat_poz p on d.id=p.id_ks_dekvat
            			left join sl_vat s on p.id_sl_vat=s.id
            			where d.rej_vat like :aw and p.kolum is not null
            			and p.id_ks_dekvat=any(((select druk_rejvat from iksys.users  where user_name=current_user))::bigint[])
            		   ) a
            		order by a.kolum
            	"; asd = arej_vat; SqlSetCommand(s11); SqlAddParameterT<string>("aw",asd); SqlOpenQuery(); DTVSqlLoad("STAW",0); r = DTVCount("STAW"); 
            	// With no rate rows, the method returns before validation, layout, header and
            	// totals are set up.
            	if(r == 0) { return; } 
            	/// w raporcie w pozycji dekl moga wystepowac tylko pozycje bez stawki np. ST120 (np. tabelka z bilansowymi okresami ujemnymi dla vat-7)
            	//sprawdza poprawnosc deklaracji tzn. w pozycjach montaze ze soba zgadzajace sie kolumny podatku
            	SqlSetCommand("select iksys.validate_vat(id) from ks_dekvat where  rej_vat like :aw and id=any(((select druk_rejvat from iksys.users  where user_name=current_user))::bigint[])  limit 1 "); SqlAddParameter("aw",asd); SqlOpenQuery(31); VAL=ReadSelect(31);  if (!IsSelect) { if  (VAL[0] != "0") { ShowM("UWAGA !!! \nWystępuje błąd w deklaracji w kolumnie:"+ToString(VAL[0]),"Komunikat",  0, 2);  } }
            	// Empty option flags become false so that the boolean tests below never read an
            	// unset value.
            	if  (IsEmpty(synt)) {    synt=false;  };  if  (IsEmpty(zovat)) { zovat=false;  }; if (IsEmpty(kont)) {  	kont=false;  };  if  (IsEmpty(n_v))  { n_v=false;  };  if  (IsEmpty(rozr)) {  rozr=false;  };  if  (IsEmpty(orient)) {    orient=false;  };  if (IsEmpty(sort_kontr)) {  sort_kontr = false;  };   if (IsEmpty(ang_nagl)) {  ang_nagl=false;  };   if (IsEmpty(grid))   {   grid=false;  };
            	if (orient)  { A96();  } else {  A95();  }
            	// Orientation 1 is used when orient is set, or when rozr or n_v is set. Otherwise
            	// orientation 2 is used.
            	if (orient) {  or=true; } else {   or=((rozr==true) || (n_v==true)); }
            	if (or)
            	{   Orientacja(1);
            	}
            	else
            	{  Orientacja(2);
            	}
            	// kumul1 and kumul2 are set here and are later passed as the totals pair to
            	// SqlSorti.
            	kumul1=5; kumul2=0; kum_1=46; kum_2=16; RunAlgor(raportShort, 90); 
            	// selekcja is true only while header 91 is built. All sums and counters are reset
            	// before t1 is sorted on column 0.
            	ts=Tabl(decimal.Zero,decimal.Zero);  tr=Tabl(decimal.Zero,decimal.Zero); konto_old=(""); selekcja=(true);   Header(raportShort, 91);   selekcja=(false); Footer(raportShort, 92);   kw_vat=(0);   kwota=(0);   k_vat=0; s_zwoln=(0);  s_zero=(0); s_zero_e=(0); s_nd=(0); licz=0; f=(true); b=(true); m=(false); z=(true); il_fak=(0); saldo_faktury=(0); TOrder = Tabl(new object[]{0});  TKumul = Tabl(kumul1,kumul2); SqlSorti("t1",TOrder,TKumul); 
        }
    }
 }
