/*
 * Prints a register of contracts as a 15-column table, with each contract followed by its annexes.
 * A00 opens the contract query through A90, asks a question whose answer is kept in k, sets flags
 * for the 15 columns and hands the rows to SqlSorti under the name t. A01 prints one contract from
 * t, optionally adds its note, and then calls A10. A10 opens that contract's annex query and binds
 * it to t1, which A11 prints in the same layout. A91 builds the page heading and the two caption
 * rows, and Init defines every named row style that the DruP and DruY calls refer to.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.ZaMelvetec {

	/// <summary>
	/// The only direct calls inside this class are A00 to A90 and A01 to A10. Every other numbered
	/// method is entered from outside, and they share inherited fields such as s1, k, t, t1, TOrder
	/// and TKumul.
	/// </summary>
	public class BZS08DRU : ReportBase {

		/// <summary>
		/// Opens the contract query. The two CASE columns summarise the accounting orders linked
		/// through ks_umowy_zlecenie. With one link, they show that order's sub2 or sub3. With
		/// several links, for example three, they show the value from whichever row the database
		/// returns first under limit 1, followed by ' (...)'. With no link, the scalar subquery
		/// yields null.
		/// </summary>
		public void A90() {
			// Every column is read through alias xxx, which this text never declares, so whatever
			// replaces :select must supply it. The left joins keep contracts that lack a
			// contractor person, contractor or currency, leaving those columns null. A missing
			// nazwa2 or nazwa3 is coalesced to an empty string, so a contractor with only nazwa1
			// 'Alfa' shows 'Alfa' followed by two spaces. Rows are ordered by rok, then lporz.
			s1 = @"
    	Select
    		xxx.lporz,
    		xxx.rok,
    		xxx.nr_umowy,
    		xxx.d_umowy,
    		xxx.opis,
    		k.nazwa1||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,''),
    		xxx.d_od,
    		xxx.d_do,
    		kwota_umo,
    		xxx.kwota_umo_n,
    		w.symbw,
    		xxx.kwota_umo_w,
    		xxx.kwota_umo_w_n,
    		case when (select count(1) from ks_umowy_zlecenie where id_ks_umowy=xxx.id) > 1 then
    			(select sub2 from sl_obiekt where id=(select id_sl_obiekt from ks_umowy_zlecenie where id_ks_umowy=xxx.id limit 1))||' (...)'
    			else  (select sub2 from sl_obiekt where id=(select id_sl_obiekt from ks_umowy_zlecenie where id_ks_umowy=xxx.id)) end as zlec_ksiegowe,
    		case when (select count(1) from ks_umowy_zlecenie where id_ks_umowy=xxx.id) > 1 then
    			(select sub3 from sl_obiekt where id=(select id_sl_obiekt from ks_umowy_zlecenie where id_ks_umowy=xxx.id limit 1))||' (...)'
    			 else  (select sub3 from sl_obiekt where id=(select id_sl_obiekt from ks_umowy_zlecenie where id_ks_umowy=xxx.id)) end  as pod_zlec,
    		xxx.osoba,
    		xxx.notka,
    		'' as uwagi,
    		xxx.id
         from :select
    	left join kontr_perso k_p on k_p.id=xxx.id_kontr_perso
    	left join kontr k on k.id = k_p.id_kontr
    	left join ks_waluta w on w.id=xxx.id_ks_waluta order by rok,lporz
    ";
			SqlSetCommand(s1);
			// A00 calls this before its SqlSorti call, so the contract query is already open when
			// it is bound to t.
			SqlOpenQuery();
		}

		/// <summary>
		/// Builds the page heading: report flags and title, the NAGLOWEK1 algorithm, then two
		/// caption rows, p21 and p22. Their texts stack into two-line column headings, for example
		/// 'Data' over 'od' and 'Kwota $$' over 'brutto'.
		/// </summary>
		public void A91() {
			raport_strona = true;
			raport_move=true;
			raport_nazwa="Rejestr umów";
			raport_selekcja=true;
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			// selekcja is cleared only after NAGLOWEK1 has run, so that algorithm still sees the
			// value set before this method.
			RunAlgor("NAGLOWEK1", 0);
			selekcja=false;
			LineMove(1, 5);
			// Each caption call passes the style name and then exactly 15 texts, one for each of
			// the 15 cells Init defines for p21 and p22.
			DruP("p21","Rok","Numer","Data ","Przedmiot umowy","Kontrahent","Data","Data","Kwota ","Kwota","Waluta","Kwota $$","Kwota $$","Zlecenie","Pod-    ","Kierownik");
			DruP("p22","   ","umowy","umowy","               ","          ","od","do  ","brutto","netto","      ","brutto","netto   ","księgowe","zlecenie","         ");
		}

		/// <summary>
		/// Starts the report. It names the report, opens the contract query, sets the header,
		/// stores the user's answer in k, sets the column flags and binds the contract rows to t.
		/// </summary>
		public void A00() {
			raport = "BZS08DRU";
			A90();
			selekcja = true;
			Header(raport, 91);
			// k keeps ShowM's return value for the whole run. A01 and A11 print the
			// additional-description rows only when k equals 6; any other value skips them.
			k = ShowM("Czy drukować opisy dodatkowe?", "Rejestr umów", 4);
			// Each call names a lower- and upper-case column pair, a caption and a flag. Only the
			// currency column p09 and the two foreign amounts p10 and p11 get false; every other
			// column gets true.
			this.ColumnHide("p00,P00", "Rok", true);
			this.ColumnHide("p01,P01", "Numer umowy", true);
			this.ColumnHide("p02,P02", "Data umowy", true);
			this.ColumnHide("p03,P03", "Przedmiot umowy", true);
			this.ColumnHide("p04,P04", "Kontrahent", true);
			this.ColumnHide("p05,P05", "Data od", true);
			this.ColumnHide("p06,P06", "Data do", true);
			this.ColumnHide("p07,P07", "Kwota brutto", true);
			this.ColumnHide("p08,P08", "Kwota netto", true);
			this.ColumnHide("p09,P09", "Waluta", false);
			this.ColumnHide("p10,P10", "Kwota $$ brutto ", false);
			this.ColumnHide("p11,P11", "Kwota $$ netto", false);
			this.ColumnHide("p12,P12", "Zlecenie księgowe", true);
			this.ColumnHide("p13,P13", "Podzlecenie", true);
			this.ColumnHide("p14,P14", "Kierownik", true);
			// Both fields are set to Tabl(0) before SqlSorti binds the open contract query to t.
			// A10 later reassigns these same fields for the annex pass.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}

		/// <summary>
		/// Prints one contract in this order: the p01 row; then, when k is 6 and the note t[16] is
		/// non-empty, an empty u02 row and a u01 row labelled 'Opis dodatkowy:' that holds the
		/// note; then an all-empty p02 row; and finally the annex query through A10.
		/// </summary>
		public void A01() {
			// The indices follow A90's select list: t[1] rok, t[2] nr_umowy, t[3] d_umowy, t[4]
			// opis, t[5] contractor name, t[6] and t[7] dates, t[8] and t[9] amounts, t[10]
			// currency symbol, t[11] and t[12] foreign amounts, t[13] and t[14] order columns,
			// t[15] osoba. t[0], lporz, is not printed.
			DruY("p01", t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[15]);
			if (k == 6) {
				if (!IsEmpty(t[16])) {
					// The same LineMove(-1, "p01") call comes before each extra row printed after
					// p01, here and in A02 and A11.
					LineMove(-1, "p01");
					DruP("u02", "", "", "");
					DruY("u01", "", "Opis dodatkowy:", t[16]);
				}
			}
			// The empty p02 row follows the contract whether or not a note was printed.
			LineMove(-1, "p01");
			DruY("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
			// A10 reads t[18], so it must run while t still holds this contract.
			A10();
		}

		/// <summary>
		/// Prints only the empty separator row, the same LineMove and p02 pair that closes A01 and
		/// A11.
		/// </summary>
		public void A02(){
			LineMove(-1, "p01");
			DruY("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
		}

		/// <summary>
		/// Opens the annex query for the current contract, sorted by annex date, and binds it to t1
		/// with an extra argument of 11. The select mirrors the contract layout: the literal
		/// 'Aneks' fills the year column, and empty strings take the places of the accounting-order
		/// columns.
		/// </summary>
		public void A10() {
			// This overwrites s1, so after the first contract s1 no longer holds A90's query text.
			s1 = @"
    	Select
    		'Aneks',
    		poz.nr_aneksu,
    		poz.d_umowy,
    		poz.opis,
    		poz.d_od,
    		poz.d_do,
    		poz.kwota_an,
    		poz.kwota_an_n,
    		poz.kwota_an_w,
    		poz.kwota_an_w_n,
    		'' as zlec_ksiegowe,
    		'' as pod_zlec,
    		poz.osoba,
    		poz.notka,
    		'' as uwagi
         from ks_umowy_poz poz where id_ks_umowy=:_id_ks_umowy
    	order by d_umowy
    ";
			SqlSetCommand(s1);
			// The name matches :_id_ks_umowy in the text. t[18] is the 19th column of A90's
			// select, xxx.id, so inserting a column before id there would pass a different value
			// here.
			SqlAddParameter("_id_ks_umowy", t[18]);
			SqlOpenQuery();
			// Resets the TOrder and TKumul fields that A00 set for the contract pass, then binds
			// the annex rows to t1.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t1", TOrder, TKumul, 11);
		}

		/// <summary>
		/// Prints one annex in the contract layout. t1[0] is 'Aneks', t1[1] nr_aneksu, t1[2] the
		/// annex date, t1[3] opis, t1[4] and t1[5] dates, t1[6] to t1[9] amounts, t1[10] and t1[11]
		/// empty order columns, t1[12] osoba and t1[13] notka. Two literal empty strings fill the
		/// contractor and currency cells, which annexes lack, so all 15 cells still receive a
		/// value.
		/// </summary>
		public void A11() {
			DruY("p01", t1[0], t1[1], t1[2], t1[3], "", t1[4], t1[5], t1[6], t1[7], "", t1[8], t1[9], t1[10], t1[11], t1[12]);
			if (k == 6) {
				// Same note rule as in A01, but with the label 'Opis dodatkowy aneksu:'.
				if (!IsEmpty(t1[13])) {
					LineMove(-1, "p01");
					DruP("u02", "", "", "");
					DruY("u01", "", "Opis dodatkowy aneksu:", t1[13]);
				}
			}
			LineMove(-1, "p01");
			DruY("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
		}

		public void A99() {
			// Sets only the inherited field x, to 1.
			x = 1;
		}

		#region format
		/// <summary>
		/// Declares every named row style cell by cell. Each Rtf call appends one cell with a size
		/// or format, a font, an alignment, a flag and three colours, so the number of Rtf calls
		/// for a name equals the number of values DruP and DruY must pass for it. Orientation,
		/// separators, FormatRow settings and borders follow.
		/// </summary>
		public override void Init() {
			//--------------------------------
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			//--------------------------------
			Rtf("p00", "5X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "26X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "23X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			//--------------------------------
			Rtf("p21", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "26X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "23X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Rtf("p22", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "26X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "23X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Rtf("p01", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15Y", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "26Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "23Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The format has positive, negative and zero sections separated by semicolons. The
			// zero section is a single space, so a zero amount prints blank, while a negative
			// amount gets a leading minus.
			Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Rtf("p02", "5X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "26Y", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "23Y", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15Y", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Rtf("P00", "5X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "15X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "26X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "23X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			//--------------------------------
			Rtf("P01", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "15Y", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "26Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "23Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "15Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Rtf("u00", "5X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u00", "16X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u00", "109X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u01", "7X", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u01", "16X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u01", "107Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Rtf("U00", "5X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U00", "16X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U00", "109X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U01", "7X", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U01", "16X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U01", "107Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Rtf("u02", "7X", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u02", "16X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u02", "107Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//--------------------------------
			Orientacja(true);
			SeparatorBeforeFirstColumn("x04", false);
			//
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			//
			SeparatorBeforeFirstColumn("p00", false);
			SeparatorBeforeFirstColumn("p02", false);
			SeparatorBeforeFirstColumn("P00", false);
			//
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// The caption rows p21 and p22 differ from the data rows p01, p02 and P01 only in the
			// third border argument, which is 2 instead of 0.
			TopBorder("p21", 0, 15, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 15, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 15, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 15, 2, 2, 0, KnownColor.Black);
			TopBorder("p01", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("p01", 0, 15, 0, 2, 0, KnownColor.Black);
			TopBorder("p02", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("p02", 0, 15, 0, 2, 0, KnownColor.Black);
			//
			FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("P01", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("P01", 0, 15, 0, 2, 0, KnownColor.Black);
			//
			FormatRow("u01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("u01", 0, 3, 0, 2, KnownColor.Black);
			// The u rows' bottom borders pass 15 as the last argument, where the p rows pass 0.
			BottomBorder("u01", 0, 3, 1, 2, 15, KnownColor.Black);
			FormatRow("u02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("u02", 0, 3, 0, 2, KnownColor.Black);
			BottomBorder("u02", 0, 3, 1, 2, 15, KnownColor.Black);
			FormatRow("U01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("U01", 0, 3, 0, 2, KnownColor.Black);
			BottomBorder("U01", 0, 3, 1, 2, 15, KnownColor.Black);
		#endregion
		}

	}
}
