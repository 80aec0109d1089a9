/*
 * Builds a stock report's parameter form and its data query. A99 fills shared style and size
 * fields, then passes them to WARS twice to add a currency field and an "indek" text box, and
 * finishes with ComboRokMc(true). A90 builds one SQL text that sums, per stock item, an opening
 * balance and several movement columns up to the chosen month. It then adds the optional WarSelekt
 * filter, binds the year, ledger and month values, and opens the query.
 */
using System;

namespace QualaTro.Report.M1.MgG01 {
  public partial class MGZESWIND : Algor.ReportBase {

    // --------------------------------------------------------------------
    // Funkcja generuje formularz raportu
    // --------------------------------------------------------------------
    public void A99() {
      // These fields are shared state that both WARS calls below read, so any change here affects
      // both controls.
      choiceList = ""; // lista wyboru
      dropDownStyle = 0; // sterowanie stylem combo
      maskEdit = ""; // maska edycji
      widocznosc = 3; // widoczność
      varName = "rej"; // nazwa zmiennej
      fieldName = "rej.rejestr"; // nazwa pola
      parName = "naz"; // nazwa parametru
      maxLength = 100;
      numLength = 10; // szerokość kontrolki dla pól numerycznych i combo(wykorzystywane przy generowaniu textboxa i listboxa)
      dotLength = 0; // długość cz. dziesiętnej w przypadku pola numerycznego
      foreColor = "0;0;0"; // kolor czcionki
      backColor1 = "230;232;222"; // kolor taśmy lewej
      backColor2 = "237;235;224"; // kolor taśmy prawej
      gradientStyle = 0; // styl gradientu taśmy
      oper = ""; // lista operatorów
      equal = "";
      lessThen = "";
      greaterThen = "";
      // Arguments are positional, in the order listed beside the second call, so "kum1" is the
      // variable name and the field and parameter names are left empty.
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "kum1", "", "", widocznosc,
            "Kumulacja I", foreColor, backColor1, backColor2, gradientStyle,
            oper, equal, lessThen, greaterThen);
      WARS("TextBox", // ParamType,
            maxLength, numLength, dotLength, // maxLength, numLength, dotLength,
            choiceList, dropDownStyle, maskEdit, // choiceList, dropDownStyle, maskEdit,
            "indek", "indek", "indek", // varName, fieldName, parName,
            widocznosc, // widocznosc,
            "Indeks", foreColor, backColor1, backColor2, gradientStyle, // text, foreColor, backColor1, backColor2, gradientStyle,
            oper, equal, lessThen, greaterThen); //oper, equal, lessThen, greaterThen
      ComboRokMc(true);
    }

			public void A90() {
				// The first union branch keeps only month 0 rows of the monthly card as opening
				// balance; the second spreads document lines by nr_kol_zwa. Because ~ is a regular
				// expression match, a digit anywhere in the code selects a column, while '9' needs
				// an exact match and adds only a negated cena1 value with zero quantity. Codes '4'
				// and '5' share column 4, with '5' negated: ilosc 4 at cena0 2.5 gives 10.00 for
				// '4' and -10.00 for '5'. The month limit applies only to documents. The outer
				// level sums per item, then joins the item and unit to build the label and a sort
				// key padded to 20 characters with '0'.
				s1 = @" select slin1.indek,zzz.*,slin1.nazwa||' - '||jm.jmiar,rpad(slin1.indek,20,'0') as sort
            	from (
            select sum(bo_wartosc) as wartosc_bo,
            	sum(bo_ilosc) as ilosc_bo,
            	sum(wartosc_1) as wartosc_prod,
            	sum(ilosc_1) as ilosc_prod,
            	sum(wartosc_2) as wartosc_zakup,
            	sum(ilosc_2) as ilosc_zakup,
            	sum(wartosc_3) as wartosc_sprzedaz,
            	sum(ilosc_3) as ilosc_sprzedaz,
            	sum(wartosc_4) as wartosc_zuzycie,
            	sum(ilosc_4) as ilosc_zuzycie,
            	sum(wartosc_9) as wartosc_pr,
            	sum(ilosc_9) as ilosc_prz,
                  id_mg_slin
             from (
            	select
            		case when xxx.mc=0 then mc_przychody_wartosc else 0 end as bo_wartosc,
            		case when xxx.mc=0 then mc_przychody_ilosc else 0 end as bo_ilosc,
            		0 as wartosc_1,
            		0 as ilosc_1,
            		0 as wartosc_2,
            		0 as ilosc_2,
            		0 as wartosc_3,
            		0 as ilosc_3,
            		0 as wartosc_4,
            		0 as ilosc_4,
            		0 as wartosc_9,
            		0 as ilosc_9,
            		id_mg_slin
            		from
            		(select  slin.id,slin.indek,kmc.mc,kmc.mc_przychody_wartosc,kmc.mc_przychody_ilosc,kmg.id_mg_slin
            		from mg_slin slin
            		left join mg_kmg kmg on kmg.id_mg_slin=slin.id
            		left join mg_kmg_mc kmc on kmc.id_mg_kmg=kmg.id
            		where rok=:a_rok and ksiegi=:ksiegia
            		) xxx
            union all
            	select
            		0 as bo_wartosc,
            		0 as bo_ilosc,
            		case when velsavik.nr_kol_zwa ~ '1' then round(ilosc*p.cena0,2) else 0 end as wartosc_1,
            		case when velsavik.nr_kol_zwa ~ '1' then ilosc else 0 end as ilosc_1,
            		case when velsavik.nr_kol_zwa ~ '2' then round(ilosc*p.cena0,2) else 0 end as wartosc_2,
            		case when velsavik.nr_kol_zwa ~ '2' then ilosc else 0 end as ilosc_2,
            		case when velsavik.nr_kol_zwa ~ '3' then round(ilosc*p.cena0,2) else 0 end as wartosc_3,
            		case when velsavik.nr_kol_zwa ~ '3' then ilosc else 0 end as ilosc_3,
            		case when velsavik.nr_kol_zwa ~ '4' then round(ilosc*p.cena0,2)
            			when velsavik.nr_kol_zwa ~ '5' then round(-ilosc*p.cena0,2) else 0
            			end
            				as wartosc_4,
            		case when velsavik.nr_kol_zwa ~ '4' then ilosc
            			when velsavik.nr_kol_zwa ~ '5' then -ilosc else 0
            			end as ilosc_4,
            		case when velsavik.nr_kol_zwa='9' then round(-p.cena1,2) else 0 end as wartosc_9 /* DOK PRZ */,
            		case when velsavik.nr_kol_zwa='9' then 0 else 0 end as ilosc_9,
            		id_mg_slin
            	from mg_velsavik_pozycje p
            	left join mg_velsavik d on d.id=p.id_mg_velsavik
            	left join mg_dowody velsavik on velsavik.id=d.id_mg_dowody
            	left join mg_slin slin on slin.id=p.id_mg_slin
            	where  velsavik.nr_kol_zwa is not null and d.rok=:a_rok and d.ksiegi=:ksiegia and d.mc<=:a_mc ) yyy group by id_mg_slin ) zzz
            left join mg_slin slin1 on slin1.id = zzz.id_mg_slin
            left join mg_jmiar jm on jm.id=slin1.id_mg_jmiar
            WHERE true
            order by indek
            ";
				// Replace is case sensitive, so only the upper case "WHERE true" line matches and
				// the lower case subquery filters stay untouched. For example, a WarSelekt of
				// "indek like 'A%'" gives "WHERE indek like 'A%' AND  true". An empty WarSelekt
				// leaves "WHERE true", which filters nothing.
				if (WarSelekt != "") s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
				h1 = s1;
        SqlSetCommand(h1);
        // Each name matches a placeholder in the SQL text. a_rok and ksiegia are used in both
        // union branches, and a_mc only limits the document branch.
        SqlAddParameter("a_rok",rokKala);
        SqlAddParameter("ksiegia",ksiegia);
        SqlAddParameter("a_mc",mcKala);
				SqlOpenQuery(0, null);
			}
			
	}
}
