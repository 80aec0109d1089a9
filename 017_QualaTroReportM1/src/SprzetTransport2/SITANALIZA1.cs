/*
 * Builds a report of month and cumulative quantities and values per nr_boczny from sit_analiza for
 * a chosen year and month. A00 runs it: it calls RunAlgor and Header with 90 and 91, which match
 * A90 (the queries) and A91 (title and headings), then zeroes the totals and calls SqlSorti over
 * the rows in t. A01 reads the current row from t, prints it unless syntet is set, and adds its
 * amounts to an S or K bucket, remembering its nr_boczny in n_sit. A02 prints that group's S and K
 * subtotals and clears them. A99 declares the filter controls, and Init defines the row layouts
 * DruP prints into.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2 {
	public class SITANALIZA1 : ReportBase {
		public void A90() {
			// Loads the company header fields into TFirma before the main query is prepared.
			SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
			SqlOpenQuery();TFirma=(object[])ReadSelect();

			// Result columns by index, as A01 reads them from t: 0 nr_boczny, 1 opis, 2
			// nr_rejestracyjny, 3 opera, 4 indek, 5 nazwa, 6 jmiar, 7 ilosc_mc, 8 wart_mc, 9
			// ilosc_nar, 10 wart_nar. The amounts are coalesced to 0 so the sums in A01 never add
			// a null. nr_boczny is padded with spaces for display but sorted zero-padded, so "42"
			// shows as eight spaces plus 42 and sorts as 0000000042. Rows are ordered by indek
			// within an opera only when opera matches S, W or O. A filter in WarSelekt replaces
			// "WHERE true" with "WHERE <filter> AND true".
			s1=@"
            select lpad(su.nr_boczny,10,' ') as nr_boczny,
                   su.opis, su.nr_rejestracyjny,
                   x.opera, x.indek, x.nazwa, x.jmiar,
                   coalesce(ilosc_mc,0) as ilosc_mc, coalesce(wart_mc,0) as wart_mc,
            	  coalesce(ilosc_nar,0) as ilosc_nar, coalesce(wart_nar,0) as wart_nar
            from sit_analiza(:roka::smallint, :mca::smallint)
                 x( id_zallelor_slurz     bigint, id_zallelor_karty_drogowe bigint,  id_mg_velsavik        bigint, id_st_stewi      bigint,
                    opera character varying, indek character varying,      nazwa character varying, jmiar character varying,
                    ilosc_mc numeric,        wart_mc numeric,              ilosc_nar numeric,       wart_nar numeric         )
            left join zallelor_slurz su on su.id=x.id_zallelor_slurz
            WHERE true
            order by lpad(nr_boczny,10,'0'),opera,case when opera~'S|W|O' then indek else '' end
            	        ";TOrder=Tabl(0);TKumul=Tabl(10,0);if (WarSelekt!="") { s1=Replace(s1,"WHERE","WHERE "+WarSelekt+" AND "); };
			// roka and mca are cast to smallint in the SQL call to sit_analiza.
			SqlSetCommand(s1);
			SqlAddParameter("roka", roka);
			SqlAddParameter("mca", mca);
			SqlOpenQuery();}

		public void A91() {
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Zestawienie kosztów i sprzedaży SiT  v.1";
			raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2="";
			raport_selekcja=true;
			RunAlgor("NAGLOWEK0",0);
			// Both heading rows pass ten cells, one per column defined for p21 and p22 in Init.
			DruP("p21", "Nr", "Marka", "O", "Indeks", "Nazwa", "Jm", "Ilość", "Wartość", "Ilość  ", "Wartość");
			DruP("p22", "boczny", "     ", " ", "      ", "     ", "  ", "  mc ", "   mc  ", "narast.", "narast.");}

		/// <summary>
		/// Running totals: i_ sums quantities (t[7], t[9]) and w_ sums values (t[8], t[10]). mc
		/// holds month amounts and rr holds cumulative amounts. Suffix 1 is the current nr_boczny
		/// subtotal, which A02 clears, and suffix 2 is the grand total. k and s split rows by
		/// opera.
		/// </summary>
		dynamic i_mc1k;
		dynamic w_mc1k;
		dynamic i_rr1k;
		dynamic w_rr1k;
		dynamic i_mc2k;
		dynamic w_mc2k;
		dynamic i_rr2k;
		dynamic w_rr2k;
		dynamic i_mc1s;
		dynamic w_mc1s;
		dynamic i_rr1s;
		dynamic w_rr1s;
		dynamic i_mc2s;
		dynamic w_mc2s;
		dynamic i_rr2s;
		dynamic w_rr2s;

		public void A00() {
			// syntet falls back to false when the variable is unset, and Coalesce also turns a
			// null value into false, so A01 can compare it with false.
			syntet=IsVarNoEmpty("syntet")?syntet:false;
			syntet=Coalesce(syntet,false);
			selekcja=true;
			RunAlgor(raportShort,90);
			Header(raportShort,91);
			n_sit="";
			// Totals start as decimal zero, so the dynamic additions in A01 add the numeric query
			// values to a decimal.
			i_mc1k=0m;
			w_mc1k=0m;
			i_rr1k=0m;
			w_rr1k=0m;
			i_mc2k=0m;
			w_mc2k=0m;
			i_rr2k=0m;
			w_rr2k=0m;
			i_mc1s=0m;
			w_mc1s=0m;
			i_rr1s=0m;
			w_rr1s=0m;
			i_mc2s=0m;
			w_mc2s=0m;
			i_rr2s=0m;
			w_rr2s=0m;
			// Rows are read in the order given by A90's ORDER BY; A01 and A02 rely on the current
			// row being in t and on n_sit.
			SqlSorti("t", TOrder, TKumul);
			// The grand totals are printed after SqlSorti returns, using the same p02/p12 layouts
			// as the subtotals but labelled Razem.
			DruP("p02", "Razem", "", "K", "", "", "", i_mc2k, w_mc2k, i_rr2k, w_rr2k);
			DruP("p12", "", "", "S", "", "", "", i_mc2s, w_mc2s, i_rr2s, w_rr2s);}

		public void A01() {
			if (syntet==false) {
				// Column 2 (nr_rejestracyjny) is not printed; the ten values match the ten p01
				// columns in Init.
				DruP("p01", t[0], t[1], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10]);
				};
			// Only opera "S" goes to the s totals; any other opera, including null, goes to k.
			// Each amount is added to both the subtotal and the grand total.
			if (t[3]=="S") {
				i_mc1s=i_mc1s+t[7];
				w_mc1s=w_mc1s+t[8];
				i_rr1s=i_rr1s+t[9];
				w_rr1s=w_rr1s+t[10];
				i_mc2s=i_mc2s+t[7];
				w_mc2s=w_mc2s+t[8];
				i_rr2s=i_rr2s+t[9];
				w_rr2s=w_rr2s+t[10];
				}
			else {
				i_mc1k=i_mc1k+t[7];
				w_mc1k=w_mc1k+t[8];
				i_rr1k=i_rr1k+t[9];
				w_rr1k=w_rr1k+t[10];
				i_mc2k=i_mc2k+t[7];
				w_mc2k=w_mc2k+t[8];
				i_rr2k=i_rr2k+t[9];
				w_rr2k=w_rr2k+t[10];
				};
			// n_sit holds the last row's nr_boczny, so A02 labels the subtotals it prints with it.
			n_sit=t[0];}

		public void A02() {
			// Each group always prints both a K and an S line, even if one of them summed nothing.
			DruP("p02", n_sit, "", "K", "", "", "", i_mc1k, w_mc1k, i_rr1k, w_rr1k);
			DruP("p12", n_sit, "", "S", "", "", "", i_mc1s, w_mc1s, i_rr1s, w_rr1s);
			// Only the suffix 1 totals are cleared, so the next group starts from zero while the
			// grand totals keep growing.
			i_mc1k=0m;
			w_mc1k=0m;
			i_rr1k=0m;
			w_rr1k=0m;
			i_mc1s=0m;
			w_mc1s=0m;
			i_rr1s=0m;
			w_rr1s=0m;}

		public void A99() {
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			widocznosc=3;
			varName="rej";
			fieldName="rej.rejestr";
			parName="naz";
			maxLength=100;
			numLength=10;
			dotLength=0;
			foreColor="0;0;0";
			backColor1="230;232;222";
			backColor2="237;235;224";
			gradientStyle=0;
			oper="";
			equal="";
			lessThen="";
			greaterThen="";
			// Lookup queries for the combo boxes return v as the stored value and k as the shown
			// text; sel_sit also returns opis as o.
			sel_sit="select id as v, nr_boczny as k,opis as o from zallelor_slurz       order by k";
			sel_dzial="select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
			sel_urz="select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";
			// The Dział and Grupa urządzeń filters use su.grupa_dzial and su.grupa_urz, which work
			// because A90 joins zallelor_slurz under the alias su.
			WARS("ComboBox", maxLength, numLength, dotLength, sel_sit, dropDownStyle, maskEdit, "id_zallelor_slurz", "id_zallelor_slurz", "id_zallelor_slurz", widocznosc, "SiT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, "C", "grupa_dzial", "su.grupa_dzial", "id_zallelor_karty_grupy", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("ComboBox", maxLength, numLength, dotLength, sel_urz, dropDownStyle, "C", "grupa_urz", "su.grupa_urz", "id_zallelor_karty_grupy", widocznosc, "Grupa urządzeń", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// syntet has no field names, so it sets a variable that A00 reads.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "syntet", "", "", widocznosc, "Raport syntetyczny (tylko sumy)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek", "indek", "indek", widocznosc, "Indeks", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			ComboRokMc(true);}

		public override void Init() { 
			// Each Rtf call adds one column to the named row layout, in order; nX is a width, and
			// the DruP calls must pass one value per column.
			Rtf("x00", "37X",Fonts.Arial9,Alignment.left);
			Rtf("x00", "5X",Fonts.Arial9,Alignment.left);
			Rtf("x00", "43X",Fonts.Arial9,Alignment.left);
			Rtf("x01", "37X",Fonts.Arial9,Alignment.center);
			Rtf("x01", "5X",Fonts.Arial9,Alignment.center);
			Rtf("x01", "43X",Fonts.Arial9,Alignment.center);
			Rtf("x02", "37X",Fonts.Arial9,Alignment.right);
			Rtf("x02", "5X",Fonts.Arial9,Alignment.center);
			Rtf("x02", "43X",Fonts.Arial9,Alignment.left);
			Rtf("x03", "37X",Fonts.Arial9,Alignment.right);
			Rtf("x03", "5X",Fonts.Arial9,Alignment.center);
			Rtf("x03", "43X",Fonts.Arial9,Alignment.right);
			Rtf("x04", "37X",Fonts.Arial9,Alignment.right,false);
			Rtf("x04", "5X",Fonts.Arial9,Alignment.left,false);
			Rtf("x04", "43X",Fonts.Arial9,Alignment.left,false);
			Rtf("p00", "6X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "13X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "3X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "11X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "21X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "4X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "9X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "9X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "9X",Fonts.Arial8,Alignment.center);
			Rtf("p00", "11X",Fonts.Arial8,Alignment.center);
			Rtf("p21", "6X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "21X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "3X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "11X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "26X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "5X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "4X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "6X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "4X",Fonts.Arial9,Alignment.center);
			Rtf("p21", "6X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "6X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "21X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "3X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "11X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "26X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "5X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "4X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "6X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "4X",Fonts.Arial9,Alignment.center);
			Rtf("p22", "6X",Fonts.Arial9,Alignment.center);
			Rtf("p01", "6X",Fonts.Arial9,Alignment.left);
			Rtf("p01", "13Z",Fonts.Arial9,Alignment.left);
			Rtf("p01", "3X",Fonts.Arial9,Alignment.center);
			Rtf("p01", "11X",Fonts.Arial9,Alignment.left);
			Rtf("p01", "19Z",Fonts.Arial9,Alignment.left);
			Rtf("p01", "5X",Fonts.Arial9,Alignment.left);
			// The custom numeric format has a positive section, a negative section and a zero
			// section. The zero section is a single space, so a zero amount prints blank.
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.right);
			Rtf("p02", "6X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p02", "21X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p02", "3X",Fonts.Arial9Bold,Alignment.center);
			Rtf("p02", "11X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p02", "26X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p02", "5X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			Rtf("p12", "6X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p12", "21X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p12", "3X",Fonts.Arial9Bold,Alignment.center);
			Rtf("p12", "11X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p12", "26X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p12", "5X",Fonts.Arial9Bold,Alignment.left);
			Rtf("p12", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			Rtf("p12", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			Rtf("p12", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			Rtf("p12", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9Bold,Alignment.right);
			// Page setup and row spacing follow the column definitions; the border calls set the
			// lines above and below heading, detail and total rows.
			MarginesInit(1, 5, 5, 2);
			Orientacja(false);
			Skala(100, 100);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12);
			TopBorder("x01", 0, 3, 1, 4);
			BottomBorder("x01", 0, 3, 1, 2, 0);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12);
			BottomBorder("x04", 0, 3, 1, 2, 0);
			FormatRow("p21", 2, 0, 0, 0, 2, Fonts.CourierNew12);
			FormatRow("p22", 1, 0, 0, 0, 2, Fonts.CourierNew12);
			FormatRow("p01", 1, 0, 0, 0, 2, Fonts.CourierNew12);
			FormatRow("p02", 0, 0, 0, 1, 1, Fonts.CourierNew12);
			FormatRow("p12", 1, 0, 0, 2, 2, Fonts.CourierNew12);
			TopBorder("p21", 0, 10, 0, 2);
			BottomBorder("p21", 0, 10, 0, 2, 0);
			TopBorder("p22", 0, 10, 0, 2);
			BottomBorder("p22", 0, 10, 0, 2, 0);
			TopBorder("p01", 0, 10, 0, 2);
			BottomBorder("p01", 0, 10, 0, 2, 15);
			TopBorder("p02", 0, 10, 1, 1);
			BottomBorder("p02", 0, 10, 1, 1, 0);
			TopBorder("p12", 0, 10, 2, 2);
			BottomBorder("p12", 0, 10, 2, 2, 0);
		
		}
	}
}
