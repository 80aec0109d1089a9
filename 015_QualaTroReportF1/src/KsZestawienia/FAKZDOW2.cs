/*
 * Builds a printed list of purchase invoices together with the warehouse documents linked to them,
 * for the year in rokKalc and the value in ksiegic. A00 drives a run. It first derives bmc_fzpz
 * from mc_fzpz, then calls the query step (A90) and the heading step (A91) by number, resets the
 * totals and walks the result rows through t. A01 prints one row and adds its two amounts both to
 * the grand totals (r_fz, r_mg) and to the current run's totals (s_fz, s_mg). A02 closes a run of
 * rows: it prints a subtotal and resets s_fz, s_mg, il and lp_new. A99 declares the selection
 * fields offered to the user, and Init declares the column formats and page layout that every
 * printed row style relies on.
 */
using System;


namespace QualaTro.Report.F1.KsZestawienia
{
	/// <summary>
	/// The query joins each invoice to every one of its dekret_mg_fz links, so one invoice can
	/// yield several rows. The printing logic shows the invoice columns once per run of rows and
	/// repeats only the warehouse document columns.
	/// </summary>
	public class FAKZDOW2 : QualaTro.Algor.ReportBase
	{
	/// <summary>
	/// Set in A00 before the query runs and bound in A90 as the SQL boolean :bmc_fzpz. True keeps
	/// every row; false keeps only rows whose invoice month differs from the warehouse document
	/// month.
	/// </summary>
	private dynamic bmc_fzpz;
	/// <summary>
	/// Prepares and opens the report query. It reads rokKalc, ksiegic, bmc_fzpz and WarSelekt, so
	/// all of them must be set before it is called.
	/// </summary>
	public void A90() {
		// The fz2 subquery marks an invoice 'T' only when the sum of its roz_pz positions equals
		// both the summed netto_fz and the summed netto_mg of its linked documents. Each of those
		// falls back first to the document's own value and then to 0. A document's value is the
		// sum of round(ilosc*cena0,2), negated where opera='2': positions 10×12.345 and, with
		// opera '2', 2×12.345 give 123.45−24.69=98.76. The inner joins drop invoices with no
		// roz_pz positions or no dekret_mg_fz link. Rows whose anul flag is set are excluded.
		s1=
			@"
            select lpad(fz.lp_fak::text,10,' '), fz.d_wplywu, fz.nr_dowodu, fz.rok_kal, fz.mc_kal, sd.sd, fz.ndowo, fp.k_netto, fz2.rozliczenie,
                   dw.rok_kal,dw.mc_kal, mag.magazyn, velsavik.typdo, dw.numer, coalesce(mgf.netto_mg,dp.netto_pz,0) as netto_pz, coalesce(mgf.netto_fz,dp.netto_pz,0) as netto_fz
            from ks_faz fz
            join (
                   select fz.id, case when coalesce(fp.k_netto,0.0)=coalesce(mgf.netto_pz,0.0) and coalesce(fp.k_netto,0.0)=coalesce(mgf.netto_fz,0.0) then 'T' else 'N' end as rozliczenie
                   from ks_faz fz
                   left join ( select id_ks_faz, sum(k_netto) as k_netto from ks_faz_poz fp where roz_pz group by id_ks_faz ) fp on fp.id_ks_faz=fz.id
                   left join (
                               select mgf.id_ks_faz, sum(coalesce(mgf.netto_fz,dp.netto_pz,0.0)) as netto_fz, sum(coalesce(mgf.netto_mg,dp.netto_pz,0.0)) as netto_pz, sum(coalesce(mgf.netto_mg3,dp.netto_pz3,0.0)) as netto_pz3
                               from dekret_mg_fz mgf
                               join mg_velsavik        dw on dw.id=mgf.id_mg_velsavik
                               join ( select id_mg_velsavik, sum(round(case when opera='2' then -ilosc*cena0 else ilosc*cena0 end,2)) as netto_pz,  sum(round(case when opera='2' then -ilosc*cena3 else ilosc*cena3 end,2)) as netto_pz3 from mg_velsavik_pozycje group by id_mg_velsavik ) dp on dp.id_mg_velsavik=dw.id
                               group by mgf.id_ks_faz
                             ) mgf on mgf.id_ks_faz=fz.id
                   where fz.rok_kal=:rokKalc
                 ) fz2 on fz2.id=fz.id
                 join ( select id_ks_faz, sum(k_netto) as k_netto from ks_faz_poz fp where roz_pz group by id_ks_faz ) fp on fp.id_ks_faz=fz.id
                 join dekret_mg_fz mgf on mgf.id_ks_faz=fz.id
                 join mg_velsavik dw on dw.id=mgf.id_mg_velsavik
            left join ( select id_mg_velsavik, sum(round(case when opera='2' then -ilosc*cena0 else ilosc*cena0 end,2)) as netto_pz,
                                          sum(round(case when opera='2' then -ilosc*cena3 else ilosc*cena3 end,2)) as netto_pz3
                        from mg_velsavik_pozycje
            			   where id_mg_velsavik in (select id_mg_velsavik from dekret_mg_fz )
                        group by id_mg_velsavik ) dp on dp.id_mg_velsavik=dw.id
              join mg_magazyny mag ON mag.id=dw.id_mg_magazyny
              join mg_dowody velsavik on velsavik.id=dw.id_mg_dowody
              join ks_rejestry rej ON fz.id_ks_rejestry = rej.id
              join sl_sd sd ON fz.id_sl_sd = sd.id
            WHERE  not fz.anul and
                   fz.rok_kal=:rokKalc and fz.ksiegi=:ksiegic
                   and (:bmc_fzpz or (fz.rok_kal, fz.mc_kal)<>(dw.rok_kal,dw.mc_kal))
                   and true
            order by fz.lp_fak
                          ";
		// Column 0 is lp_fak left-padded with spaces to 10 characters of text, so text order
		// matches number order. For example, "         9" sorts before "        10" because a
		// space precedes '1', while unpadded "10" would come before "9".
		TOrder=Tabl(new object[]{0});
		TKumul=Tabl(new object[]{10,0});
		// Replace is case-sensitive and acts on every "WHERE". Only the outer query uses
		// uppercase, so only that clause receives the filter. For example, WarSelekt "sd.sd='FZ'"
		// yields "WHERE sd.sd='FZ' AND  not fz.anul ...". Any uppercase WHERE added inside a
		// subquery would receive the same filter.
		if (WarSelekt!="") s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");
		SqlSetCommand((s1));
		// Parameters bind by name, and :rokKalc appears both in the fz2 subquery and in the outer
		// WHERE, so the two year filters always get the same value.
		SqlAddParameter("rokKalc",rokKalc);
		SqlAddParameter("ksiegic",ksiegic);
		// bmc_fzpz must already hold a boolean from A00. When it is true, the OR makes the month
		// comparison irrelevant.
		SqlAddParameter("bmc_fzpz",bmc_fzpz);

		SqlOpenQuery(0);
	} // A90
	/// <summary>
	/// Sets the report title and flags, runs NAGLOWEK0, then prints the two heading rows.
	/// </summary>
	public void A91() {
		raport_strona=true;
		raport_move=true;
		raport_nazwa=@"Zestawienie faktur zakupu i velsavik.magazynowych v.2";
		raport_nazwa_rm1=@"";
		raport_nazwa_rm2=@"";
		raport_selekcja=true;
		RunAlgor("NAGLOWEK0",0);
		// Each heading row gives sixteen labels after the style name, matching in number the
		// sixteen Rtf formats declared for p21 and p22 in Init. The last two Netto columns sit
		// over t[14] (PZ value) and t[15] (value as settled against the invoice), in the order A01
		// prints them.
		DruP(new[]{"p21","Lp fak","Data","Nr","Rok","Mc","Sd","Nd","Netto","Roz.","Rok","Mc","Mg","Typ","Nr","Netto","Netto"});
		DruP(new[]{"p22","zakupu","wpływu","dowodu","FZ","FZ","  ","  ","faktury","","velsavik.","velsavik.","  ","velsavik.","  "," PZ  ","rozl.FZ"});
	} // A91
	/// <summary>
	/// Runs the whole report. The month flag is derived first, then the query and headings are
	/// prepared, the totals are reset, the rows are walked, and the grand total is printed last.
	/// </summary>
	public void A00() {
		// mc_fzpz "T" gives false, so the query keeps only rows where the invoice and document
		// months differ. An empty value, "N" or anything else gives true, which keeps all rows.
		// This must come before the call to the query step, which binds the value.
		bmc_fzpz=IsEmpty(mc_fzpz)||mc_fzpz!="T";
		selekcja=true;
		// The numbers 90 and 91 match the method names A90 (query) and A91 (headings).
		RunAlgor(raportShort,90);
		Header(raportShort,91);
		// The totals are reset on every run so a repeated run does not carry sums over. r_fz and
		// r_mg cover the whole report; s_fz and s_mg cover only the current run of rows.
		r_fz=0M; r_mg=0M;
		s_fz=0M; s_mg=0M;
		il=0;
		// Starting with lp_new true makes the first printed row show the invoice columns.
		lp_new=true;
		SqlSorti("t",TOrder,TKumul);
		LineMove(1,2);
		// The grand total goes under the Typ column as "RAZEM", with r_mg and r_fz under the two
		// closing Netto columns. If no rows came back, both print as zero.
		DruP("p02","","","","","","","","","","","","","RAZEM","",r_mg,r_fz);
	} // A00
	/// <summary>
	/// Prints the current row held in t and adds its amounts to both pairs of totals.
	/// </summary>
	public void A01() {
		// Only the first row after a reset of lp_new shows the invoice columns t[0]..t[8]. Later
		// rows leave those nine cells empty and show only the warehouse document columns
		// t[9]..t[15].
		if (lp_new==true){
		DruP("p01",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13],t[14],t[15]);
		}
		else{
		DruP("p01","","","","","","","","","",t[9],t[10],t[11],t[12],t[13],t[14],t[15]);
		}
		lp_new=false;
		// t[15] is netto_fz and t[14] is netto_pz. The query coalesces both to 0, so
		// Convert.ToDecimal always receives a number. The same amount feeds both the grand total
		// and the run total.
		r_fz+=Convert.ToDecimal(t[15]);
		r_mg+=Convert.ToDecimal(t[14]);
		s_fz+=Convert.ToDecimal(t[15]);
		s_mg+=Convert.ToDecimal(t[14]);
		// il counts the rows of the current run; A02 reads it to decide whether a subtotal is
		// worth printing.
		il+=1;
	} // A01
	/// <summary>
	/// Closes a run of rows and prepares the state for the next one.
	/// </summary>
	public void A02() {
		// With two or more rows, a "razem" subtotal is printed; for example, rows of 600.00 and
		// 400.00 give 1000.00. With a single row the subtotal would only repeat that row, so a
		// blank p02 line is printed instead after LineMove(-1,"p01").
		if (il>1)
			DruP("p02","","","","","","","","","","","","","razem","",s_mg,s_fz);
		else
			{
			   LineMove(-1,"p01");
			   DruP(new[]{"p02","","","","","","","","","","","","","","","",""});
			}
			// These resets must happen after each run. Without them the next invoice's first row
			// would print with blank invoice columns, and its subtotal would include the previous
			// run's amounts.
			lp_new=true;
			il=0;
			s_fz=0M;
			s_mg=0M;
	} // A02
	/// <summary>
	/// Declares the selection fields shown to the user, one WARS call per field.
	/// </summary>
	public void A99() {
		// These shared settings are passed unchanged to every WARS call below; the calls differ
		// mainly in field expression, label and input type.
		choiceList=""; dropDownStyle=0; maskEdit="";
		widocznosc=3; varName="rej"; fieldName="rej.rejestr"; parName="naz";
		maxLength=100; numLength=10; dotLength=0; foreColor="0;0;0";
		backColor1="230;232;222"; backColor2="237;235;224"; gradientStyle=0;
		oper=""; equal=""; lessThen=""; greaterThen="";
		// The field expressions name columns by the aliases used in the query in A90.
		// fz2.rozliczenie is the T/N flag that the fz2 subquery computes.
		WARS("TextBox",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
			"fz2.rozliczenie","fz2.rozliczenie","fz2.rozliczenie",widocznosc, "Rozliczone : Faktury - PZ T/N",foreColor, backColor1,backColor2,gradientStyle,
			oper, equal, lessThen, greaterThen);

	// The numeric columns fz.mc_kal, dw.rok_kal and dw.mc_kal use the "Currency" input type, while
	// the text columns use "TextBox".
	WARS("Currency",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
		"fz.mc_kal","fz.mc_kal","fz.mc_kal",widocznosc, "Faktura zakupu : Mc",foreColor, backColor1,backColor2,gradientStyle,
		oper, equal, lessThen, greaterThen);

  		WARS("TextBox",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
  		"sd.sd","sd.sd","sd.sd",widocznosc, "Symbol dowodu",foreColor, backColor1,backColor2,gradientStyle,
  		oper, equal, lessThen, greaterThen);

   		WARS("Currency",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
   		"dw.rok_kal","dw.rok_kal","dw.rok_kal",widocznosc, "Dok.magazynowy :Rok",foreColor, backColor1,backColor2,gradientStyle,
   		oper, equal, lessThen, greaterThen);

  		WARS("Currency",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
  		"dw.mc_kal","dw.mc_kal","dw.mc_kal",widocznosc, "Dok.magazynowy : Mc",foreColor, backColor1,backColor2,gradientStyle,
  		oper, equal, lessThen, greaterThen);

  		WARS("TextBox",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
  		"mag.magazyn","mag.magazyn","mag.magazyn",widocznosc, "Magazyn",foreColor, backColor1,backColor2,gradientStyle,
  		oper, equal, lessThen, greaterThen);

  		WARS("TextBox",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
  		"velsavik.typdo","velsavik.typdo","velsavik.typdo",widocznosc, "Typ dowodu",foreColor, backColor1,backColor2,gradientStyle,
  		oper, equal, lessThen, greaterThen);

  		// Unlike the other entries, this one names no query column: its second field argument is
  		// empty. Its name matches the mc_fzpz variable that A00 reads, where "T" restricts rows to
  		// differing months. It passes "=" and "N" where the other calls pass empty strings.
  		WARS("TextBox",maxLength,numLength,dotLength,choiceList, dropDownStyle,maskEdit,
  		"mc_fzpz","","mc_fzpz",widocznosc, "Tylko różne miesiące FZ i PZ    T/N",foreColor, backColor1,backColor2,gradientStyle,
  		"=", "N", lessThen, greaterThen);

		ComboRok(true);
	} // A99

	/// <summary>
	/// Declares a format for each column of each row style, then the margins, orientation, scale,
	/// row spacing and borders.
	/// </summary>
	public override void Init() {
		// Init - Formats
		Rtf("x00","37X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x00","5X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x00","43X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x01","37X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x01","5X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x01","43X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x02","37X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x02","5X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x02","43X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x03","37X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x03","5X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x03","43X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x04","37X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x04","5X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("x04","43X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		// p00, p21, p22, p01 and p02 each get sixteen formats, matching in number the sixteen
		// values that DruP receives after the style name for those rows.
		Rtf("p00","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","11X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","2X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p00","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","11X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","2X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p21","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","11X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","2X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p22","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		// Most p01 formats are text widths. The second is a date format for d_wplywu, and the
		// "##### ##0.00" amount format is used for k_netto, netto_pz and netto_fz.
		Rtf("p01","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","Add.MM.yyyy",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","13Z",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","4X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","3X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","3X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","4X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","##### ##0.00",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","2X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","3X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","4X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","4X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","##### ##0.00",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p01","##### ##0.00",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		// Most p02 cells hold empty strings or labels. The amount format sits at the positions
		// where A00 and A02 place the totals and subtotals, plus the k_netto position.
		Rtf("p02","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","9X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","11X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","4X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","##### ##0.00",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","2X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","3X" ,QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","3X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","4X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","4X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Left,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","##### ##0.00",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
		Rtf("p02","##### ##0.00",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Right,true ,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);

		// Init - Other
		MarginesInit(1,5,5,2);
		Orientacja(false);
		Skala(100,100);
		SeparatorBeforeFirstColumn ("x04",false);
		FormatRow("x01",4,0,5,4,2,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
		TopBorder("x01",0,3,1,4,System.Drawing.KnownColor.Black);
		BottomBorder("x01",0,3,1,2,0,System.Drawing.KnownColor.Black);
		FormatRow("x02",0,0,5,0,0,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black );
		FormatRow("x03",0,0,5,0,0,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black );
		FormatRow("x04",1,0,5,0,2,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
		BottomBorder("x04",0,3,1,2,0,System.Drawing.KnownColor.Black);
		// The row spacing for the heading rows p21 and p22 is set separately from the data row p01
		// and the total row p02.
		FormatRow("p21",2,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
		FormatRow("p22",1,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
		FormatRow("p01",1,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
		FormatRow("p02",1,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
		// Every row style used in the body gets both a top border and a bottom border.
		TopBorder("p21",0,16,0,2,System.Drawing.KnownColor.Black);
		BottomBorder("p21",0,16,0,2,0,System.Drawing.KnownColor.Black);
		TopBorder("p22",0,16,0,2,System.Drawing.KnownColor.Black);
		BottomBorder("p22",0,16,0,2,0,System.Drawing.KnownColor.Black);
		TopBorder("p01",0,16,0,2,System.Drawing.KnownColor.Black);
		BottomBorder("p01",0,16,0,2,15,System.Drawing.KnownColor.Black);
		TopBorder("p02",0,16,2,2,System.Drawing.KnownColor.Black);
		BottomBorder("p02",0,16,2,2,0,System.Drawing.KnownColor.Black);
	} // Init
		/// <summary>
		/// The constructor sets no state; A00 resets the totals and flags at the start of each run.
		/// </summary>
		public FAKZDOW2(){}
	}
}
