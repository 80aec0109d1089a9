/*
 * Loads the calculation definition from ks_kalk_dekl for nrkalk and splits its name and column
 * list into per-column fields. It then decides whether calculations absent this year are printed,
 * asking the user on report KK02, and for firm PEC asks for an analytic option. Next it runs
 * kalkulacje.init and create_kalk_tmp3 on the server to fill temp_kalk_tmp3. Finally it opens in
 * slot 0 a filtered, ordered query over that table, with every step sharing state through class
 * fields.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsKartaKalk2
{
    public partial class KARTAKALK2 : ReportBase
    {
		public void A90()
		{
		// dru_page and dru_zero begin with false so that index n matches column n (1..6), and
		// kumul1..6 sit at KALK[1..6]. The 16 selected values are read by position later: 9 is id
		// and 14 is kolumny, which defaults to '1,4,5,6'.
		SqlSetCommand(@" SELECT nazwa,kumul1,kumul2,kumul3,kumul4,kumul5,kumul6,konta,substring(konta from '^[0-9,A-Z]*'),id,array[false,dru_page1,dru_page2,dru_page3,dru_page4,dru_page5,dru_page6] as dru_page,array[false,dru_zero1,dru_zero2,dru_zero3,dru_zero4,dru_zero5,dru_zero6] as dru_zero, coalesce(dru_pa,false) as druk_pa, coalesce(dl_napis,45::int) as dl_napis, coalesce(dru_kolum,'1,4,5,6'::text) as kolumny,id_ks_kalk_opis_pion    from ks_kalk_dekl where nrkal=:nrkalkulacji  ", 0);
		SqlAddParameter("nrkalkulacji", nrkalk);
		SqlOpenQuery(0,null);
		KALK=(object[])ReadSelect(0);
		// When no definition row exists, the method stops here and nothing below is run or set.
		if (!IsSelect) return;
		// KALKC holds one default per selected column in the same order (16 values), and CoalesceT
		// pairs them with KALK by position.
		KALKC=Tabl("",0,0,0,0,0,0,"","",0,"","",false,0,"",0);
		KALK=CoalesceT(KALK,KALKC);
		RunAlgor(raportShort, 81);
		b_pyt_og=false;
		TKolcc=SplitToTabl(ReplaceA(KALK[14]),c);
		// nazwa holds '#'-separated parts, with part 0 as the title and parts 1..6 as column
		// captions. KALK[0] is overwritten with part 0 last, so the captions must be read first.
		tkol1=Split(KALK[0],"#",1);
		tkol2=Split(KALK[0],"#",2);
		tkol3=Split(KALK[0],"#",3);
		tkol4=Split(KALK[0],"#",4);
		tkol5=Split(KALK[0],"#",5);
		tkol6=Split(KALK[0],"#",6);
		KALK[0]=Split(KALK[0],"#",0);
		TKol=Tabl();
		i=0;
		// Converts each listed column to an int in TKol and turns b_pyt_og on when column 1 or 7
		// is listed. For example, the default '1,4,5,6' gives TKol [1,4,5,6] and b_pyt_og true.
		foreach (var by in TKolcc) {
		TKol=TablAdd(TKol,ToInt(Trim(TKolcc[i])));
		i=i+1;
		if (!(by=="7" || by=="1")) continue;//if
		b_pyt_og=true;
		}
		// Only report KK02 asks this question. Any answer other than 6 clears the flag, which
		// narrows the query built at 143.
		if (pn=="KK02" && b_pyt_og) {
		k=ShowM("Czy drukować kalkulacje nie występujące w br ?","Kalkulacje",4,1);
		if (k!=6) {
		b_pyt_og=false;
		}//if
		}//if
		opcja=0;
		if (idfirm=="PEC")
		{
		// Cancel or an empty entry falls back to 0, and every other firm keeps 0. The value is
		// passed to kalkulacje.init as opcja.
		opcja=MyInputBox("Currency","Podaj opcje wyróżnika 0..9 dla analityk konta ","0","");
		if (opcja=="Cancel" || IsEmpty(opcja)){
		opcja="0";
		}//if
		opcja=ToInt(opcja);
		}//if
		// Lists distinct column/name/druki triples for non-blocked positions of this definition,
		// ordered by kolum.
		s_poz=@" select kolum,nazwa,druki from ks_kalk_poz where id_ks_kalk_dekl=:id_ks_kalk_dekl and bloka=false  group by kolum,nazwa,druki order by kolum ";
		SqlSetCommand(s_poz);
		SqlAddParameter("id_ks_kalk_dekl", KALK[9]);
		SqlOpenQuery(0, null);
		TOrder=Tabl(0);
		TKumul=Tabl(0);
		k_max=-1;
		SqlSorti("tq", TOrder, TKumul, 31);
		// init must run before create_kalk_tmp3, since the temporary table it builds is what s1
		// reads. TROK[1] is bound to _rok and TROK[0] to mies.
		s_kalk = @" select kalkulacje.init(:_rok::int2, :mies::int2, :nrkal::int2,:_ksiegi::int2,:zlecenie::varchar, :opcja::integer, :b_pyt_og::boolean ) ";
		SqlSetCommand(s_kalk);
		SqlAddParameter("_rok", TROK[1]);
		SqlAddParameter("mies", TROK[0]);
		SqlAddParameter("nrkal", nrkalk);
		SqlAddParameter("_ksiegi", _ksiegi);
		SqlAddParameterT<string>("zlecenie", zlecenie);
		SqlAddParameterT<int>("opcja", opcja);
		SqlAddParameter("b_pyt_og", b_pyt_og);
		SqlOpenDml();
		SqlSetCommand("select kalkulacje.create_kalk_tmp3();",0);
		SqlOpenDml();
		s1_old = @"
                  select drukf::int,coalesce(anpk,''),nazw,a.zle,nazk,coalesce(druki,1) as druki,
                         array[kwo1,
                               case when proca1>0 then round(kwo1/proca1*100,2) else 0 end,
                               case when procb1>0 then round(kwo1/procb1*100,2) else 0 end,
                               kwo2,
                               case when proca2>0 then round(kwo2/proca2*100,2) else 0 end,
                               case when procb2>0 then round(kwo2/procb2*100,2) else 0 end,
                               kwo3,
                               case when proca3>0 then round(kwo3/proca3*100,2) else 0 end,
                               case when procb3>0 then round(kwo3/procb3*100,2) else 0 end,
                               kwo4,
                               case when proca4>0 then round(kwo4/proca4*100,2) else 0 end,
                               case when procb4>0 then round(kwo4/procb4*100,2) else 0 end
                              ] as kw_proc
                  from  kalkulacje.v_kalk_tmp3 a
                  ";
		// Names containing '%c' show a plain ratio: the amount is divided by proca, or by procb
		// when proca is not positive. Their percentage slots become 0, and the marker is stripped
		// from the name. Other rows keep the amount and show amount/proc*100. For example, kwo1=50
		// and proca1=200 gives 25.00 in slot 2, or 0.25 in slot 1 for a '%c' row. There are three
		// slots for each of amount columns 1..4.
		s1 = @"
                  select drukf::int,coalesce(anpk,''),
                         replace(nazw,'%c','') as nazw,
                         a.zle,nazk,coalesce(druki,1) as druki,
                         array[
                               case when nazw ~'%c' and proca1>0 then round(kwo1/proca1,2)
                                    when nazw ~'%c' and procb1>0 then round(kwo1/procb1,2)
                                    else kwo1
                               end,
                               case when nazw ~'%c' and proca1>0 then 0
                                    when proca1>0 then round(kwo1/proca1*100,2)
                                    else 0
                               end,
                               case when nazw ~'%c' and procb1>0 then 0
                                    when procb1>0 then round(kwo1/procb1*100,2)
                                    else 0
                               end,
                               case when nazw ~'%c' and proca2>0 then round(kwo2/proca2,2)
                                    when nazw ~'%c' and procb2>0 then round(kwo2/procb2,2)
                                    else kwo2
                               end,
                               case when nazw ~'%c' and proca2>0 then 0
                                    when proca2>0 then round(kwo2/proca2*100,2)
                                    else 0
                               end,
                               case when nazw ~'%c' and procb2>0 then 0
                                    when procb2>0 then round(kwo2/procb2*100,2)
                                    else 0
                               end,
                               case when nazw ~'%c' and proca3>0 then round(kwo3/proca3,2)
                                    when nazw ~'%c' and procb3>0 then round(kwo3/procb3,2)
                                    else kwo3
                               end,
                               case when nazw ~'%c' and proca3>0 then 0
                                    when proca3>0 then round(kwo3/proca3*100,2)
                                    else 0
                               end,
                               case when nazw ~'%c' and procb3>0 then 0
                                    when procb3>0 then round(kwo3/procb3*100,2)
                                    else 0
                               end,
                               case when nazw ~'%c' and proca4>0 then round(kwo4/proca4,2)
                                    when nazw ~'%c' and procb4>0 then round(kwo4/procb4,2)
                                    else kwo4
                               end,
                               case when nazw ~'%c' and proca4>0 then 0
                                    when proca4>0 then round(kwo4/proca4*100,2)
                                    else 0
                               end,
                               case when nazw ~'%c' and procb4>0 then 0
                                    when procb4>0 then round(kwo4/procb4*100,2)
                                    else 0
                               end
                              ] as kw_proc
                  from  temp_kalk_tmp3 a
                  ";
		if (b_pyt_og)
		{
		s2 = "WHERE (kwo1<>0.00 or kwo2<>0.00 or kwo3<>0.00 or kwo4<>0.00 ) ";
		}//if
		else
		{
		// Without the flag, only orders whose kwo2 sum over the whole temporary table is nonzero
		// are kept.
		s2 = @" join ( select zle from  temp_kalk_tmp3 group by zle having sum(kwo2)<>0.0 ) as x on x.zle=a.zle   WHERE (kwo1<>0.00 or kwo2<>0.00      or kwo3<>0.00             or kwo4<>0.00 ) ";
		}//else
		if (zlecenie!="")
		{
		// Matches orders starting with the given text. The parameter is bound at 168 under the
		// same condition, so both must change together.
		s2 = s2 + " and a.zle ~ ('^' || :zlecenie::varchar) ";
		}//if
		if (dru_kalkbm)
		{
		s2 = s2 + " and zeromc='T' ";
		}//if
		if (poziom_kalk>1 & (poziom_kalk<=6))
		{
		// strpos gives the position of the first 'x' in zle, or length+1 when there is none. With
		// kumul2=3, 'ABC' gives 4≤4 and is kept, while 'ABCD' gives 5 and is dropped.
		s2 =s2+" and strpos(a.zle||'x','x')<="+ToString(KALK[poziom_kalk]+1)+"  ";
		}//if
		// lower(zle)=zle is false for codes with uppercase letters, so those sort first.
		s3 = "order by lower(a.zle)=a.zle,a.zle,kol  ";
		s10 = s1 + s2 + s3;
		SqlSetCommand(s10);
		if (zlecenie!="")
		{
		SqlAddParameterT<string>("zlecenie", zlecenie);
		}//if
		SqlOpenQuery(0,null);
		}
	}
}
