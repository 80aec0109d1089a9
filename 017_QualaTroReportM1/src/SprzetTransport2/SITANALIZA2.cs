/*
 * Builds a per-vehicle summary of costs and sales from the sit_analiza database function, either
 * for the month or cumulatively. A99 declares the filter controls whose choices feed WarSelekt,
 * wersja and syntet. A00 runs the report: it resets the totals, picks the period label, runs the
 * 90 and 91 steps, then walks the query rows through SqlSorti. A01 handles one row and adds it to
 * the current vehicle's cost or sales total. A02 prints that vehicle's summary and adds it to the
 * report totals, so lp, sumk, sums and t1 are shared between them. Init defines the row styles
 * that DruP and DTVDru print with.
 */
using System;
using QualaTro.Algor;
using static System.Drawing.KnownColor;
using static QualaTro.Algor.Fonts;
namespace QualaTro.Report.M1.SprzetTransport2
{
// ============================================================
public class SITANALIZA2 : ReportBase
{
	/// <summary>
	/// napis is the period label shown in the header. sums collects one vehicle's sales. sumk_1 and
	/// sums_1 accumulate costs and sales across all vehicles. wynik holds sales minus costs for the
	/// total printed last.
	/// </summary>
	dynamic napis,sumk_1,sums,sums_1,wynik;
	//-----------------------------------------------------------------------
	public void A90()
	{
		// Company details are read into TFirma first, because command slot 0 is reused by the main
		// query below.
		SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ",0);
		SqlOpenQuery(0);TFirma=ReadSelect(0);
		// Sums the monthly (wart_mc) and cumulative (wart_nar) values per vehicle and operation
		// code, and coalesce turns an empty sum into 0. sit_analiza returns records, so the column
		// list after x names and types them. srt pads nr_boczny with zeros and maps opera S to Z,
		// so a vehicle's sales row sorts after any of its codes below Z. For example, side number
		// 12 with S gives 0000000012Z. A01 reads the columns by position: t[3] opera, t[4]
		// monthly, t[5] cumulative.
		s1=@"
            select lpad(su.nr_boczny,10,' ') as nr_boczny, su.nr_rejestracyjny,
                   su.opis,
            	  x.opera,
                   coalesce(sum(wart_mc),0)  as a_wart_mc,
                   coalesce(sum(wart_nar),0) as w_wart_nar,
            	  lpad(su.nr_boczny,10,'0')||case when x.opera='S'  then 'Z' else x.opera end  as srt
            from sit_analiza(:roka::smallint,:mca::smallint)
                 x( id_zallelor_slurz     bigint, id_zallelor_karty_drogowe bigint,  id_mg_velsavik        bigint, id_st_stewi      bigint,
                    opera character varying, indek character varying,      nazwa character varying, jmiar character varying,
                    ilosc_mc numeric,        wart_mc numeric,              ilosc_nar numeric,       wart_nar numeric         )
            left join zallelor_slurz su on su.id=x.id_zallelor_slurz
            WHERE true
            group by  su.nr_boczny, su.opis, su.nr_rejestracyjny,x.opera
            order by srt
            	        ";
		TOrder=Tabl(6);
		TKumul=Tabl(10);
		// Filter conditions are spliced in after the single WHERE. For example, WarSelekt su.id=5
		// yields WHERE su.id=5 AND true; the placeholder WHERE true gives the replacement a
		// target.
		if (WarSelekt!="") { s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND "); };
		SqlSetCommand(s1); 
		// Year and month are bound by name and cast to smallint inside the query text.
		SqlAddParameter("roka",roka);
		SqlAddParameter("mca",mca);
		SqlOpenQuery(0);
	}
	//-----------------------------------------------------------------------
	public void A91()
	{
		raport_strona=true;
		raport_move=true;
		raport_nazwa="Zestawienie kosztów i sprzedaży SiT v.2";
		// Uses napis, so A00 must set it before calling Header; the chosen month and year are
		// appended.
		raport_nazwa_rm1 =  napis + "  " + MiesiacRok(mcKala, rokKala);
		raport_nazwa_rm2 =  "";
		raport_selekcja=true;
		RunAlgor("NAGLOWEK0", 0);
		// The two heading rows label the seven columns that p01, p02, p11 and p12 print: side
		// number, registration, description, operation, costs, sales, result.
		DruP("p21","Nr","Nr           ","Marka","O","Koszty","","");
		DruP("p22","boczny","rejestracyjny","     ","","      ","Sprzedaż","Wynik        ");
	}
	//-----------------------------------------------------------------------

	public void A00()
	{

				// Every accumulator starts at zero, so totals from an earlier run are not carried
				// over.
				lp = 0;sums = 0;sumk = 0;sumk_1 = 0;sums_1 = 0;
				// An unset version defaults to 1 (monthly) and an unset synthetic flag to false. 1
				// and 2 are the values offered by the sel_mm combo in A99.
				wersja = (IsEmpty(wersja))?1:wersja;
				syntet = (IsEmpty(syntet))?false:syntet;
				if (wersja == 1) {napis = "Miesiecznie";}
				else {napis = "Narastająco";}
				selekcja = true;
				// The query and the header must be set up before SqlSorti walks the rows.
				RunAlgor(raportShort,90);
				Header(raportShort,91);
				SqlSorti("t",TOrder,TKumul);
				tm=Tabl(-1,-1,-1,1,2,-1,-1);
				// After all vehicles, the costs collected by DTVAdd under each operation code are
				// printed as a p11 block, then the collection is removed.
				DTVDru("A","p11","tm");
				DTVRemove("A");
				// The grand result uses the report-wide totals built by A02. For example, sales
				// 5000 and costs 3200 give 1800.
				wynik = sums_1  - sumk_1;
				DruP("p12","","","Razem","=",sumk_1,sums_1,wynik);
	}
	//-----------------------------------------------------------------------
	public void A01()
	{
		// Any version other than 1 uses the cumulative column.
		if (wersja == 1) { kw = t[4]; } else  { kw = t[5]; };
		lp += 1;
		// Rows whose opera is S count as sales. Every other code is a cost and also goes into the
		// DTV collection for the breakdown printed by A00.
		if (t[3] != "S")
		{   if (!syntet)
			{
				// lp counts rows within the current vehicle, so only its first row shows side
				// number, registration and description. In synthetic mode no detail row prints at
				// all.
				if (lp==1)
				{  DruP("p01",t[0],t[1],t[2],t[3],kw,"",""); }
				else 
				{  DruP("p01","","","",t[3],kw,"",""); };
			} 
			sumk = sumk + kw;
			DTVAdd("A",t[3],kw);
		}
		else 
		{
			sums = sums + kw;
		};
		// Keeps the last row in t1 so A02 can print the vehicle's identifiers in synthetic mode,
		// where no detail row showed them.
		t1 = TablCopy(t);
	}
	//-----------------------------------------------------------------------
	public void A02()
	{
		// The per-vehicle result is sales minus costs. For example, costs 1200 and 300 with sales
		// 2000 give 500. A vehicle with no S row shows minus its costs.
		wynik = sums - sumk;
		if (!syntet)
			DruP("p02","","","","=",sumk,sums,wynik);
		else
			DruP("p02",t1[0],t1[1],t1[2],"=",sumk,sums,wynik);

		// Vehicle totals are added to the report totals before the reset. Clearing lp makes the
		// next vehicle's first row print its identifiers again.
		sumk_1 = sumk_1+sumk;
		sums_1 = sums_1+sums;
		lp = 0;sumk = 0;sums = 0;
	}
	//-----------------------------------------------------------------------
	public void A99()
	{

		// Shared settings for the controls below. Each WARS call takes their values at the time of
		// the call, so a change here affects every later call.
		choiceList="";dropDownStyle=0;maskEdit="";
		widocznosc=3;varName="rej";fieldName="rej.rejestr";parName="naz";maxLength=100;numLength=10;dotLength=0;
		foreColor="0;0;0";backColor1="230;232;222";backColor2="237;235;224";gradientStyle=0;
		oper="";equal="";lessThen="";greaterThen="";
		sel_sit =  " select id as v, nr_boczny as k,opis as o from zallelor_slurz "+
		                  "       order by k ";
		string sel_rej =  " select id as v, nr_rejestracyjny as k,opis as o from zallelor_slurz "+
		                  "       order by k ";
		// The values 1 and 2 become wersja, matching the monthly test in A00 and A01.
		string sel_mm =	 " select 1 as v, '1  Miesięcznie' as k "+
						 " union select 2 as v, '2  Narastająco' as k "+
						 " order by v ";
		// Department and equipment-group choices come from the PKPDZIAL and PKPGRUPA dictionaries.
		// They display code and description but return the code.
		sel_dzial = "select p.kods as v,p.kods||' - '||p.opis as k "+
					" from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik "+
					" where s.kods='PKPDZIAL' order by p.kods";
		sel_urz   = "select p.kods as v,p.kods||' - '||p.opis as k "+
					" from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik "+
					" where s.kods='PKPGRUPA' order by p.kods";


		// Each filter's field name is the column that ends up in WarSelekt; those prefixed with su
		// refer to the zallelor_slurz alias in the main query.
		WARS("ComboBox",maxLength,numLength,dotLength,sel_sit,dropDownStyle,"C","id_zallelor_slurz","id_zallelor_slurz","id_zallelor_slurz",widocznosc,"SiT",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		WARS("ComboBox",maxLength,numLength,dotLength,sel_rej,dropDownStyle,"C","su.id","su.id","su.id",widocznosc,"Nr rejestracyjny",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		WARS("ComboBox",maxLength,numLength,dotLength,sel_dzial,dropDownStyle,"C","grupa_dzial","su.grupa_dzial","id_zallelor_karty_grupy",widocznosc,"Dział",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		WARS("ComboBox",maxLength,numLength,dotLength,sel_urz ,1,"C","grupa_urz","su.grupa_urz","id_zallelor_karty_grupy",widocznosc,"Grupa urządzeń",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

		// The last two controls have empty column names and set wersja and syntet instead of a
		// filter condition.
		WARS("ComboBox",maxLength,numLength,dotLength,sel_mm,1,maskEdit,"wersja","","",widocznosc,"Wersja raportu",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"syntet","","",widocznosc,"Raport syntetyczny (tylko sumy)",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		ComboRokMc(true);
	}
	//-----------------------------------------------------------------------
	public override void Init()
	{

// podst zestawienia  
		Rtf("x00","37X",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("x00","5X",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("x00","43X",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("x01","37X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("x01","5X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("x01","43X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("x02","37X",Fonts.Arial9,Alignment.right,true,Black,Black,White);
		Rtf("x02","5X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("x02","43X",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("x03","37X",Fonts.Arial9,Alignment.right,true,Black,Black,White);
		Rtf("x03","5X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("x03","43X",Fonts.Arial9,Alignment.right,true,Black,Black,White);
		Rtf("x04","37X",Fonts.Arial9,Alignment.right,false,Black,Black,White);
		Rtf("x04","5X",Fonts.Arial9,Alignment.center_h,false,Black,Black,White);
		Rtf("x04","43X",Fonts.Arial9,Alignment.center_h,false,Black,Black,White);

// zestawienie  
		Rtf("p00","6X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p00","19X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p00","19X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p00","2X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p00","10X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p00","10X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p00","11X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);

		Rtf("p21","6X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p21","19X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p21","19X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p21","2X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p21","7X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p21","7X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p21","7X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);

		Rtf("p22","6X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p22","19X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p22","19X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p22","2X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p22","7X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p22","7X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p22","7X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);

		// Each Rtf call appends one column to the named row style, so p01 has seven columns,
		// matching the seven values DruP passes.
		Rtf("p01","6X",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("p01","17Z",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("p01","17Z",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);

		Rtf("p01","2X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		// The format has three sections: positive, negative, and a single space for zero, so zero
		// amounts print blank.
		Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right,true,Black,Black,White);
		Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right,true,Black,Black,White);
		Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right,true,Black,Black,White);

		Rtf("p02","6X",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("p02","17Z",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);
		Rtf("p02","17Z",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);

		Rtf("p02","2X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		// Vehicle summary amounts use the bold font, unlike the detail rows.
		Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right,true,Black,Black,White);
		Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right,true,Black,Black,White);
		Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right,true,Black,Black,White);

		Rtf("p11","6X",Fonts.Arial9,Alignment.center_h,false,Black,Black,White);
		Rtf("p11","17Z",Fonts.Arial9,Alignment.center_h,false,Black,Black,White);
		Rtf("p11","17Z",Fonts.Arial9,Alignment.center_h,true,Black,Black,White);

		Rtf("p11","2X",Fonts.Arial9,Alignment.justify,true,Black,Black,White);
		Rtf("p11","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right,true,Black,Black,White);
		Rtf("p11","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right,true,Black,Black,White);
		Rtf("p11","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right,true,Black,Black,White);

		Rtf("p12","6X",Fonts.Arial9Bold,Alignment.center_h,false,Black,Black,White);
		Rtf("p12","24X",Fonts.Arial9Bold,Alignment.center_h,false,Black,Black,White);
		Rtf("p12","24X",Fonts.Arial9Bold,Alignment.center_h,true,Black,Black,White);

		Rtf("p12","2X",Fonts.Arial9Bold,Alignment.justify,true,Black,Black,White);
		Rtf("p12","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right,true,Black,Black,White);
		Rtf("p12","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right,true,Black,Black,White);
		Rtf("p12","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right,true,Black,Black,White);

		MarginesInit(1,5,5,2);
		Orientacja(false);
		Skala(100,100);
		SeparatorBeforeFirstColumn("x04",false);

		//                            col toP botP  lG rG   font     kolor
		FormatRow( "x01", 4, 0, 5, 4, 2, CourierNew12,Black);
		TopBorder( "x01", 0, 3, 1,4, Black);
		BottomBorder("x01", 0, 3, 1,2, 0, Black);
		FormatRow( "x02", 0, 0, 5, 0, 0, CourierNew12,Black);
		FormatRow( "x03", 0, 0, 5, 0, 0, CourierNew12,Black);
		FormatRow( "x04", 1, 0, 5, 0, 2, CourierNew12,Black);
		BottomBorder("x04", 0, 3, 1,2, 0, Black);

		FormatRow( "p21", 2, 0, 0, 0, 2, CourierNew12,Black);
		FormatRow( "p22", 1, 0, 0, 0, 2, CourierNew12,Black);
		FormatRow( "p01", 1, 0, 0, 0, 2, CourierNew12,Black);
		FormatRow( "p02", 1, 0, 0, 0, 2, CourierNew12,Black);
		FormatRow( "p11", 1, 0, 0, 0, 2, CourierNew12,Black);
		FormatRow( "p12", 1, 0, 0, 2, 2, CourierNew12,Black);

		TopBorder("p21", 0, 7, 0,2, Black);
		BottomBorder("p21", 0, 7, 0,2,0, Black);
		TopBorder("p22", 0, 7, 0,2, Black);
		BottomBorder("p22", 0, 7, 0,2,0, Black);
		TopBorder("p01", 0, 7, 0,2, Black);
		BottomBorder("p01", 0, 7, 0,2,15, Black);
		TopBorder("p02", 0, 7, 0,2, Black);
		BottomBorder("p02", 0, 7, 1,2,0, Black);
		TopBorder("p11", 3, 7, 0,2, Black);
		BottomBorder("p11", 3, 7, 0,2,0, Black);
		TopBorder("p12", 3, 7, 2,2, Black);
		BottomBorder("p12", 0, 7, 2,2,0, Black);
	}
	//-----------------------------------------------------------------------
}	// end of class
// ============================================================
}
