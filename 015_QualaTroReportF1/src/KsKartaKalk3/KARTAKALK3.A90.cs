/*
 * Prepares the data for a cost-calculation card report. The method loads the company header and
 * the definition of calculation nrkalk, reads the column list to print, and asks the PEC firm for
 * an option. It then runs the database procedure kalkulacje.init, builds temp_kalk_tmp3 from it
 * and reads print-line numbers and column names. Finally it opens the filtered main query over
 * that temp table and does not read its rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk3
{
public partial class KARTAKALK3 : ReportBase 
{
	public void A90()
	{
				SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
		SqlOpenQuery(); TFirma = ReadSelect();
		// The substring keeps the leading run of digits, commas and capitals of konta. Each array
		// starts with false, so indexes 1 to 6 line up with kumul1 to kumul6.
		SqlSetCommand(
		@" SELECT nazwa,kumul1,kumul2,kumul3,kumul4,kumul5,kumul6,konta,substring(konta from '^[0-9,A-Z]*'),id,array[false,dru_page1,dru_page2,dru_page3,dru_page4,dru_page5,dru_page6] as dru_page,array[false,dru_zero1,dru_zero2,dru_zero3,dru_zero4,dru_zero5,dru_zero6] as dru_zero, coalesce(dru_pa,false) as druk_pa, coalesce(dl_napis,45::int) as dl_napis, coalesce(dru_kolum,'1,4,5,6'::text) as kolumny, id_ks_kalk_opis_poziom    from ks_kalk_dekl where nrkal=:nrkalkulacji  ");
		SqlAddParameter("nrkalkulacji",nrkalk);
		SqlOpenQuery(); 
		KALK = ReadSelect();
		// A default row with one value for each of the 16 selected columns; index 14 holds the
		// kolumny text and index 9 the definition id.
		KALKC = Tabl("",0,0,0,0,0,0,"","",0,"","",false,0,"",0);
		KALK = CoalesceT(KALK,KALKC);
		RunAlgor(raportShort,81);
		b_pyt_og = false;
		// With the default '1,4,5,6', TKol becomes the integers 1, 4, 5 and 6.
		TKolcc = SplitToTabl(ReplaceA(KALK[14]),c);
		TKol = Tabl();
		i=0;
		foreach (var j in TKolcc)
		{		
		    TKol = TablAdd(TKol,ToInt(Trim(TKolcc[i])));			
    	         i=i+1;
		    if ((j=="7") || (j=="1")) 
		    { b_pyt_og = true; }
		}
		b_pyt_og = false;
        opcja=0;		
		if (idfirm == "PEC" )
		  {
			opcja = MyInputBox("Currency", "Podaj opcje wyróżnika 0..9 dla analityk konta ","0","");
		  	// Cancel or an empty answer falls back to option 0.
		  	if ((opcja=="Cancel") || (IsEmpty(opcja))) 
			    { opcja="0"; 
				}
			opcja = ToInt(opcja);
	 	   }
		s_poz =
		 	" select kolum,nazwa,druki from ks_kalk_poz where id_ks_kalk_dekl=:id_ks_kalk_dekl and bloka=false "+
			" group by kolum,nazwa,druki order by kolum ";
		SqlSetCommand(s_poz);
		SqlAddParameter("id_ks_kalk_dekl",KALK[9]);
		SqlOpenQuery();
		TOrder = Tabl(0);
		TKumul = Tabl(0);
		k_max = -1;
		SqlSorti("tq",TOrder,TKumul,31);
				// init must run before create_kalk_tmp3, because every later query reads
				// temp_kalk_tmp3.
				s_kalk = " select kalkulacje.init(:_rok::int2, :mies::int2, :nrkal::int2,:_ksiegi::int2,:zlecenie::varchar, :opcja::integer ) ";
		SqlSetCommand(s_kalk );
		SqlAddParameter("_rok",TROK[1]);
		SqlAddParameter("mies",TROK[0]);
		SqlAddParameter("nrkal",nrkalk);
		SqlAddParameter("_ksiegi",_ksiegi);
		SqlAddParameterT<string>("zlecenie",zlecenie);
		SqlAddParameterT<int>("opcja",opcja);
		SqlOpenDml();
		SqlSetCommand(@"select kalkulacje.create_kalk_tmp3();");
		SqlOpenDml();
		s0 = " select ARRAY( select distinct drukf::int as lp from  temp_kalk_tmp3 a order by  drukf::int ) as LP ";
		SqlSetCommand(s0);
		SqlOpenQuery();   TLP = ReadSelect()[0];
		lp_max = 0;
		// lp_max ends as the number of distinct drukf values.
		foreach (var p in TLP)
		{   lp_max = lp_max + 1; }
		lp = lp_max;
		   TA0 = Tabl(); 
	 	 s1 = " select distinct kol,nazw from  temp_kalk_tmp3 a order by kol ";
		SqlSetCommand(s1);
		dynamic x0;
		SqlOpenQuery();   while (SqlRead(out x0) ) 
		{   TA0 = TablAdd(TA0,x0[1]);
		}
		s1=
                  @"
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
                  from  temp_kalk_tmp3 a
                  ";
		if (b_pyt_og)
		{	s2 = "WHERE (kwo1<>0.00 or kwo2<>0.00 or kwo3<>0.00 or kwo4<>0.00 ) ";		}
		    else
		{   s2 = " join ( select zle from  temp_kalk_tmp3 group by zle ) as x on x.zle=a.zle   WHERE (kwo1<>0.00 or kwo2<>0.00      or kwo3<>0.00             or kwo4<>0.00 ) ";    	}
					
            // The match is a regular expression anchored at the start, so zlecenie works as a
            // prefix.
            if (zlecenie!="" )
     		    { s2 = s2+" and a.zle ~ ('^' || :zlecenie) ";    }
           if (dru_kalkbm)
     		    { s2 = s2+" and zeromc='T' ";    }

            // Appending 'x' makes strpos return the length plus one for orders without an 'x'.
            // With KALK[3]=4, '12x5' passes (3≤5) but '123456' is dropped (7>5).
            if (poziom_kalk>1 && (poziom_kalk<=6))
               {  s2 = s2+" and strpos(a.zle||'x','x')<="+ToString(KALK[poziom_kalk]+1)+"  "; }			

		// false sorts before true, so orders that contain capitals come before all-lowercase ones.
		s3 = "order by lower(a.zle)=a.zle,a.zle,kol  ";
		s10 = s1+s2+s3;
		SqlSetCommand(s10);
		if (zlecenie!="" )
		    { SqlAddParameterT<string>("zlecenie",zlecenie); }
		SqlOpenQuery();	
	}
	
	
}
}
