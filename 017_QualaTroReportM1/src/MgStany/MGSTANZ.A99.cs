/*
 * Builds the parameter form for a stock report. Shared style values and today's date are set
 * first. Then WARS is called once per field, each call passing a control kind, a lookup query
 * where one is needed, field names, a label and the shared styling. Two extra fields are added
 * only for certain firm ids, and ComboRokMc and ComboRokMc2 run last.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgStany
{
    public partial class MGSTANZ : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            // These locals are passed unchanged to most WARS calls below; widocznosc (3) reaches
            // only the date field, while the other fields pass a literal 1.
            choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc = 3;
            varName = "sli"; fieldName = "indek"; parName = "kkk"; maxLength = 100; numLength = 10; dotLength = 0;
            foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0;
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // Today's date as yyyy-MM-dd becomes the default value of the date field further down.
            d = DataNowS("yyyy-MM-dd");
            // The firm id read here decides whether the reference-number and available-only fields
            // appear.
            idf = IdFirm();

            // The sort choice is an integer code whose meanings are spelled out in its label: 1
            // index, 2 name, 3 quantity, 4 value, 5 location.
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_sort", "", "", 1, "Sort : Indeks=1, Nazwa=2, Ilość=3, Wartość=4,lokalizacja=5", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The query returns each warehouse code as the value and the code plus name as the
            // text; coalesce keeps a missing name from turning the SQL concatenation into null.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "sln.nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS(this, "ComboBox", maxLength, numLength, dotLength, " select distinct jmiar as v,jmiar as k from mg_jmiar order by k ", dropDownStyle, maskEdit, "jmiar", "jmiar", "jmiar", 1, "Jednostka miary", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // drukwmc is reset to false before the firm check, so other firms keep false.
            drukwmc = false;
            // The firm id is looked up in the comma-separated list "DEM,WELBELOR".
            if (Contains("DEM,WELBELOR", idf))
            {

                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek_eto", "sln.indek_eto", "indek_eto", 1, "Numer referencji", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
                
                // This checkbox passes "=" with a default of 0, unlike the later checkboxes, which
                // pass empty strings.
                WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "drukwmc", "", "", 1, "Tylko dostępne indeksy", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            }       

            WARS(this, "ComboBox", maxLength, numLength, dotLength, " select id as v, kods as k from mg_grupy order by k ", dropDownStyle, maskEdit, "grp.id", "grp.id", "grp.id", 1, "Kod grupy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            // With "<=" and today's date, the report by default covers documents up to and
            // including today.
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data dowodu ( <= RRRR-MM-DD )", foreColor, backColor1, backColor2, gradientStyle, "<=", d, lessThen, greaterThen);

            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "szczegolowo", "", "", 1, "Drukować wszystkie ceny dostaw", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
            
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "seryjne", "", "", 1, "Drukować wg nr seryjnych", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);


            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "stanyujemne", "", "", 1, "Indeksy tylko z ujemnym stanem", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);

            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zerowe", "", "", 1, "Tylko indeksy z zerowym stanem", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);

            // The text is miejsce, plus " - opis" when opis is not null. When miejsce is empty it
            // is regal-sektor-polka, with empty parts for nulls: for example A, null, 3 gives
            // "A--3".
            s_lokal="select id as v, case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))	else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'') end as k from mg_lokalizacja order by k";
            WARS(this, "ComboBox", maxLength, numLength, dotLength, s_lokal, dropDownStyle, maskEdit, "lok.id", "lok.id", "lok.id", 1, "Lokalizacja", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            ComboRokMc(true);
            ComboRokMc2(true);
        }

    }
}
