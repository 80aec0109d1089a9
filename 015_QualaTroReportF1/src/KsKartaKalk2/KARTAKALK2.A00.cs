/*
 * A00 sets up one run of the calculation report. It works out the year, month and ledger either
 * from the KK02 toolbar value or, on the PRO00 panel, from a date the user picks for the current
 * project. It stops when the month belongs to other ledgers. It then resets the shared working
 * fields, runs algorithms 90 and 89, and takes the print flags from KALK. Finally it sorts into
 * TOrder and TKumul and calls A71 unless brak_rekordow stays true.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk2
{
 public partial class KARTAKALK2 : ReportBase
{

 public void A00()
 {

pn = PanelName(); _ksiegi=ksiegi;

 		if (pn =="KK02") 
		
		{		
		// The KK02_ROKIMC value is split on "-": part 0 is the year, part 1 the month and part 2
		// the ledger.
		p_rokKal=ToInt(Split(GetToolStripValue("KK02","KK02_ROKIMC"),"-",0));
		p_mcKal=ToInt(Split(GetToolStripValue("KK02","KK02_ROKIMC"),"-",1));
		_ksiegi=ToInt(Split(GetToolStripValue("KK02","KK02_ROKIMC"),"-",2));
		SqlSetCommand(@" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
		SqlAddParameter("_rok",p_rokKal);
		SqlAddParameter("_mc",p_mcKal);
		SqlAddParameter("_ksiegi",_ksiegi);
		SqlOpenQuery();
		TROK =(object[])ReadSelect();
		// An empty first result means the month lies outside the chosen ledgers, so the report
		// stops.
		if(IsEmpty(TROK[0]))
		{
			ShowM("Wybrany miesiąc jest z innych ksiąg niż aktualnie wybrany","Komunikat",0,2);
			return;
		}
		T =(object[])ReadField("nrkal");
		nrkalk=T[0];
		// A calculation number of 0 means none was selected.
		if ((nrkalk)==0)
		 {
		  Show("Nie wybrałeś kalkulacji");
		  return;
		 }
		// A toolbar value equal to its own control name counts as unset, so a default is stored.
		if(ToString(GetToolStripValue("KK02","KK02_drukbm"))=="KK02_drukbm")
		KK02_drukbm=false;
		if(ToString(GetToolStripValue("KK02","KK02_pkumul"))=="KK02_pkumul")
		KK02_pkumul=1;
		if(ToString(GetToolStripValue("KK02","KK02_zlecenie"))=="KK02_zlecenie")
		KK02_zlecenie="";
		poziom_kalk=ToInt(GetToolStripValue("KK02","KK02_pkumul"));
		if(ToBool(GetToolStripValue("KK02","KK02_drukbm")))
		dru_kalkbm=true;
		else
		dru_kalkbm=false;
		zlecenie=Trim(GetToolStripValue("KK02","KK02_zlecenie"));
       
		}
		else
		{
		if(pn =="PRO00") 
		{
			PR =(object[])ReadField("id");
			// The PRO00 path always uses calculation 500.
			nrkalk=500;
		// Later steps read these columns by position: 1 is the first kumul, 10 and 11 are arrays
		// whose index 1 is level 1, 12 is the print flag and 13 is the label length, which
		// defaults to 45.
		SqlSetCommand(@" SELECT nazwa,kumul1,kumul2,kumul3,kumul4,kumul5,kumul6,konta,substring(konta from '^[0-9,A-Z]*'),id,array[false,dru_page1,dru_page2,dru_page3,dru_page4,dru_page5,dru_page6] as dru_page,array[false,dru_zero1,dru_zero2,dru_zero3,dru_zero4,dru_zero5,dru_zero6] as dru_zero, coalesce(dru_pa,false) as druk_pa, coalesce(dl_napis,45::int) as dl_napis, coalesce(dru_kolum,'1,4,5,6'::text) as kolumny,id_ks_kalk_opis_pion    from ks_kalk_dekl where nrkal=:nrkalkulacji  ");
		SqlAddParameter("nrkalkulacji",nrkalk);
		SqlOpenQuery();
		KALK=(object[])ReadSelect();
		if (!IsSelect)
			return;
		SqlSetCommand(@"select produkcja.data_ksiegi(:r::smallint, :m::smallint, :k::smallint,:id::bigint) ");
		SqlAddParameter("r",rokKal);
		SqlAddParameter("m",mcKal);
		SqlAddParameter("k",ksiegi);
		SqlAddParameterT<long>("id",PR[0]);
		SqlOpenQuery();
		TNow=(object[])ReadSelect();
		data = TNow[0];
		// The ledger date is offered as the default; Cancel or empty input ends the report.
		data = MyInputBox("DateTimePicker","Wprowadź za jaki okres wydrukować kalkulacje",ToString(data),"");
		if((data=="Cancel") || (IsEmpty(data)))
		 {
		 return;
		 }
		// The ledger is the one whose date range holds the date, taking the lowest id.
		SqlSetCommand(@"select extract(year from :d::date)::smallint,extract(month from :d::date)::smallint,(select ksiegi from ksiegi where :d::date between data_od and data_do  order by id limit 1)");
		SqlAddParameter("d",data);
		SqlOpenQuery();
		Object [] ret = ReadSelect();
		p_rokKal= ToInt(ret[0]);
		p_mcKal = ToInt(ret[1]);
		_ksiegi = ToInt(ret[2]);
		SqlSetCommand(@" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
		SqlAddParameter("_rok",p_rokKal);
		SqlAddParameter("_mc",p_mcKal);
		SqlAddParameter("_ksiegi",_ksiegi);
		SqlOpenQuery();
		TROK =(object[])ReadSelect();
		if(IsEmpty(TROK[0]))
		{
			ShowM("Wybrany miesiąc jest z innych ksiąg niż aktualnie wybrany","Komunikat",0,2);
			return;
		}

		// PRO00 always prints at level 1, without the bm print.
		KK02_drukbm=false;
		KK02_pkumul=1;
		KK02_zlecenie="";
		poziom_kalk=1;
		dru_kalkbm=false;
		if(IsEmpty(PR[0])) return;
		// The order code comes from the project's year, register and padded number.
		SqlSetCommand(@"select '.'||substring(p.rok_kal::text,4,1)||rej.rejestr||lpad(p.nr_projekt::text,4,'0')||p.nr_projekt2  from produkcja.projekt p left join  produkcja.projekt_rejestr rej on rej.id=p.id_projekt_rejestr where p.id=:id ");
		SqlAddParameterT<long>("id",PR[0]);
		SqlOpenQuery();
		zlecenie=ReadSelect()[0];
      
		}
		}
		tq0=Tabl();
		tq1=Tabl();
		tq2=Tabl();
		c=",";
		k_pop=-1;
		zle_old="<><>";
		zle_new="";
		zle_dru="";
		j=0;
		startuj=true;
		dru_zero =false;
		dru_page =false;  
		RunAlgor(raportShort, 90);
		// Index 1 of each array gives the level 1 flag.
		dru_pageT = KALK[10];
		dru_zeroT = KALK[11];
		dru_page = ToBool(dru_pageT[1]);
		dru_zero = ToBool(dru_zeroT[1]);
		b_pa=KALK[12];
		dl_napis = KALK[13];   
		RunAlgor(raportShort, 89);
		
		if(pn=="KK02")
		{  
		if(b_opis)
		 {
		 k =ShowM("Czy drukować opisy kalkulacji ?","Kalkulacje",4,1);
		 // Any answer other than 6 turns off description printing.
		 if((k!=6))
		 b_opis =false;     
		 
		 }
		}

		TOrder=Tabl(3);
		TKumul=Tabl(KALK[1]);
		brak_rekordow=true;
		SqlSorti("t1",TOrder,TKumul);
		if(brak_rekordow) return;
		A71();

}}}
