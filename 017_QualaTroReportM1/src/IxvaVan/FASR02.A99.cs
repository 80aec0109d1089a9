/*
 * Sets a block of shared default fields and then passes them to one WARS call per filter input of
 * the FASR02 report. Each call carries a control kind, a field name repeated three times, a label
 * and colours. Combo inputs also pass an SQL query as their choice list. The calls cover
 * contractor, invoice, date, discount, VAT and payment fields. ComboRokMc and ComboRokMc2 run once
 * at the end, after every WARS call.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan

{
	public partial class FASR02 : ReportBase
    {
        public void A99()
        {
            // These defaults must be assigned before the WARS calls, because each call reads their
            // current values as arguments.
            choiceList = "";
            dropDownStyle = MyDropDownStyle.DropDown;
            maskEdit = "";
            // Only the five MonthCalendar calls pass widocznosc. The other calls pass 1 or 3 as
            // literals, so changing this value affects the date inputs alone.
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Each colour is a string of three numbers separated by semicolons.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle =MyFillStyle.HorizontalLinear;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // This call passes the literal "=" and 1 where most later calls pass oper and equal,
            // and 1 where the date calls pass widocznosc.
            WARS ("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit, "blok_raport", "blok_raport", "blok_raport", 1, "Drukować bez pomijanych rejestrów", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
		    WARS("TextBox",maxLength,numLength,dotLength,"",dropDownStyle,maskEdit, "nip", "nip", "nip",1,"NIP kontrahenta", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		    WARS("TextBox",maxLength,numLength,dotLength,"",dropDownStyle,maskEdit, "naz_kon", "naz_kon", "naz_kon",1,"Skrót kontrahenta", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // The query returns kods as v, and kods joined to opis with " - " as both k and o, for
            // the KATPRIOR dictionary, sorted by kods. Coalesce keeps the text from being null
            // when opis is null, so a code A with no description gives "A - ".
            sel_kontr_kat = "select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k,p.kods||' - '||coalesce(p.opis,'')  as o from firma_slownik s\r\n            \t\t\t\tleft join firma_slownik_poz p on s.id=p.id_firma_slownik\r\n            \t\t\t\twhere s.kods='KATPRIOR' order by p.kods";
		    // ComboBox calls pass "C" in place of maskEdit, and an SQL query whose columns are
		    // aliased v and k as the choice list.
		    WARS("ComboBox",maxLength,numLength,dotLength, sel_kontr_kat, dropDownStyle,"C", "kat", "kat", "kat",1,"Kategoria kontrahenta", foreColor, backColor1, backColor2, gradientStyle,"", equal,lessThen,greaterThen);

    		WARS("MonthCalendar",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "d_dowodu", "d_dowodu", "d_dowodu",widocznosc,"Data faktury   (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("MonthCalendar",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "term_p", "term_p", "term_p",widocznosc,"Termin płatności (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);

		    WARS("MonthCalendar",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "d_sprzedazy", "d_sprzedazy", "d_sprzedazy",widocznosc,"Data sprzedaży  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);
		    WARS("MonthCalendar",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "d_vat", "d_vat", "d_vat",widocznosc,"Data VAT  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);
		    WARS("MonthCalendar",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "data", "data", "data",widocznosc,"Data dowodu magazynowgo (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle,oper,equal,lessThen,greaterThen);

			WARS("Currency",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "pr_rabatu", "pr_rabatu", "pr_rabatu", 3,"Procent rabatu", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		    WARS("ComboBox",maxLength,numLength,dotLength, "select st_vat as v, st_vat as k from sl_vat order by k", dropDownStyle,"C", "st_vat", "st_vat", "st_vat", 3,"Stawka vat", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		    WARS("Currency",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "nr_faktury", "nr_faktury", "nr_faktury",3,"Nr faktury", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		    WARS("Currency",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "numer", "numer", "numer", 3, "Nr dowodu", foreColor,backColor1,backColor2, gradientStyle,"", equal,lessThen,greaterThen);
            // DISTINCT ON (wartosc) is PostgreSQL syntax. It keeps one row for each wartosc among
            // the RODZFAKT entries, so a repeated value appears only once.
            WARS("ComboBox",maxLength,numLength,dotLength, "select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT' ", dropDownStyle,"C", "rodzaj", "rodzaj", "rodzaj",1,"Rodzaj faktury", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		    WARS("ComboBox",maxLength,numLength,dotLength, "select spzap as v, opis as k from mg_spzap", dropDownStyle,"C", "spzap", "spzap", "spzap",1,"Sposób płatności", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
			WARS("Currency",maxLength,numLength,dotLength, choiceList, dropDownStyle,maskEdit, "nr_paragonu", "nr_paragonu", "nr_paragonu",3,"Numer paragonu", foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		// These two calls come after every WARS call, so they run once the full list of inputs has
		// been passed.
		ComboRokMc(true);ComboRokMc2(true,1);
        }
    }
}
