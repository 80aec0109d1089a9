/*
 * Prints one severance-payment request letter per employee in ka_perso, addressed from HR to the
 * finance department. A99 declares the input fields, named nr_prac, nazwisko, wysokosc, datap,
 * sort, prac and pieczec, the same names the other methods read. A00 fills defaults, resets the
 * counter lp, runs steps 90 and 91 and then calls SqlSorti. A90 builds and opens the query, and
 * A91 draws the page header. For each row, A01 draws the letter and A02 counts it, and that count
 * drives the page breaks in A01.
 */
namespace QualaTro.Report.H1.HrOdprawy {
    public class ODINNA : QualaTro.Algor.ReportBase {
        /// <summary>
        /// Builds the query, adds any user selection, then binds :datap and opens it; the parameter
        /// can only be added after SqlSetCommand and before SqlOpenQuery, as the existing comments
        /// mark.
        /// </summary>
        public void A90() {
            #pragma warning disable CS0219
            #pragma warning disable CS0168
            #pragma warning disable CS1591

            // Besides name and number, each row gets a signature from kadry.sygnatura, built from
            // the signature of group ODINNA, the employee number and the year taken from :datap,
            // passed as int2.
            s1 = @"SELECT
            			nr_prac,
            			nazwisko,
            			imie,
            			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ODINNA')::varchar,(nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			sortuj
            	FROM ka_perso
            	WHERE prac is not null
            	ORDER BY sort";

            // Every branch must yield the alias sort, which ORDER BY sort refers to. Only "E"
            // orders by employee number; empty, "N" and any other value order by surname, then
            // first name. Both keys are 120 characters: surname padded right to 60 plus first name
            // padded left to 60, or the number as text padded right to 120, so 7 becomes '7' and
            // 119 spaces.
            if(IsEmpty(sort)) {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
            } else if(sort == "E") {
                s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,120) as sort");
            } else if(sort == "N") {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
            } else {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
            }

            if (WarSelekt != "") { // jesli selekcja jest zdefiniowna
                s1 = Replace(s1, "WHERE", "WHERE "+WarSelekt+" AND "); // wstaw ja do podstawowej
            }

            SqlSetCommand(s1); // od tego czasu

            SqlAddParameter("datap", datap);

            SqlOpenQuery(); // do tego czasu ustalona zostaje komenda SQL z jej parametrami !!
        }
        public void A91() {
            #pragma warning disable CS0219
            #pragma warning disable CS0168
            #pragma warning disable CS1591

            // An empty stamp choice counts as yes, so header variant 0 is the default and an
            // unchecked box gives variant 1.
            if(IsEmpty(this.pieczec)) {
                this.pieczec=true;
            }
            raport_wydruk = datap;

            if(this.pieczec) {
                RunAlgor("NAGLOWEKKADR",0);
            } else {
                RunAlgor("NAGLOWEKKADR",1);
            }

            // The addressee block is drawn at fixed positions as part of the header.
            this.Draw("STR","Dział Finansowo-Księgowy","Verdana",14,1,0,0,0,70,30,0);
            this.Draw("STR","W/m","Verdana",14,1,0,0,0,100,35,0);
        }
        public void A00() {
            #pragma warning disable CS0219
            #pragma warning disable CS0168
            #pragma warning disable CS1591

            // A letter date left empty becomes today, and an empty months value is printed in the
            // letter as "NIE WYBRANO".
            if(IsEmpty(this.datap)) {
                this.datap=DataNowD();
            }
            if(IsEmpty(this.wysokosc)) {
                this.wysokosc="NIE WYBRANO";
            }
            // lp must start at zero so the first letter in A01 gets no page break.
            lp = 0; // zerowanie licznika porządkowego
            selekcja=true;

            RunAlgor(raportShort,90);
            Header(raportShort,91);

            // TOrder (4 entries) and TKumul (120 entries) are created just before SqlSorti
            // receives them together with "t".
            TOrder = Tabl(4);
            TKumul = Tabl(120);

            SqlSorti("t",TOrder,TKumul);
        }
        public void A01() {
            #pragma warning disable CS0219
            #pragma warning disable CS0168
            #pragma warning disable CS1591

            // lp counts letters already drawn (A02 increments it), so every letter after the first
            // starts on a new page.
            if(lp>0) { // nowa strona przy lp a nie przy end
                NowaStrona();
            }

            // t[3] goes bold at the top left, and t[1] and t[2] are joined with a space as the
            // employee's name further down.
            Draw("STR", t[3], "Verdana", 9, 1, 0, 0, 0, 5,29,0);
            // p is the vertical position: 5 per text line, then gaps of 10 before the legal basis
            // and 30 before the signature block.
            p = 55;
            Draw("STR","W związku z rozwiązaniem umowy o pracę z przyczyn niedotyczących pracownika Dział Kadr","Courier New",10,0,0,0,0,15, p, 0);
            p=p+5;
            Draw("STR","zwraca się z prośbą o wypłacenie odprawy Panu(i)","Courier New",10,0,0,0,0,5, p, 0);

            // The dotted blank starts at 5+xDraw, and the bold value is drawn at x+4 and p-1 so it
            // sits just above the dots; the same pattern repeats for wysokosc.
            x = 5+xDraw;

            Draw("STR","........................................","Courier New",10,0,0,0,0,x+2, p, 0);
            Draw("STR",t[1]+" "+t[2],"Courier New",10,1,0,0,0,x+4, p-1, 0);

            p=p+5;

            Draw("STR","w wysokości","Courier New",10,0,0,0,0,5, p, 0);
            x = 5+xDraw;
            Draw("STR","................... wynagrodzenia.","Courier New",10,0,0,0,0,x+2, p, 0);
            Draw("STR",wysokosc,"Courier New",10,1,0,0,0,x+4, p-1, 0);
            p+=10;

            Draw("STR","Podstawa prawna:","Courier New",10,4,0,0,0,5,p,0);
            p=p+5;
            Draw("STR","Zakładowy Regulamin Wynagradzania.","Courier New",10,0,0,0,0,5, p, 0);

            p=p+30;
            Draw("STR",@"..........................","Courier New",10,0,0,0,0,130,p,0);
            p=p+5;
            Draw("STR","podpis pracodawcy lub","Courier New",9,2,0,0,0,140,p,0);
            p=p+4;
            Draw("STR","osoby upoważnionej","Courier New",9,2,0,0,0,142,p,0);
        }
        public void A02() {
            #pragma warning disable CS0219
            #pragma warning disable CS0168
            #pragma warning disable CS1591

            // Runs after the letter is drawn, so the next call of A01 sees lp above zero.
            this.lp=this.lp+1;
        }
        public void A99() {
            #pragma warning disable CS0219
            #pragma warning disable CS0168
            #pragma warning disable CS1591

            // These style variables are shared by every WARS call below; some calls override them
            // with literals, such as visibility 1 for sort, prac and pieczec, and the highlighted
            // colour for wysokosc.
            choiceList="";
            dropDownStyle=0;
            maskEdit="";
            widocznosc=3;
            varName="sli";
            fieldName="indek";
            parName="kkk";
            maxLength=14;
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

            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Three rows with keys 1 to 3, ordered by k; the words in v fit the blank "w wysokości
            // ... wynagrodzenia." that A01 prints.
            il_mc = @"
            		select 'jednomiesięcznego' as v, '1' as k
            		union
            		select 'dwumiesięcznego' as v, '2' as k
            		union
            		select 'trzymiesięcznego' as v, '3' as k
            		order by k
            		 ";
            WARS("TextBox", maxLength, numLength, dotLength, il_mc, dropDownStyle, maskEdit,
            "wysokosc", "", "", widocznosc, "Za ile miesięcy odprawa", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);

            // The letter date defaults to today, formatted through dd as yyyy-MM-dd, with operator
            // "=".
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
            "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength,
            "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",
            1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Status defaults to "P", the active employees.
            WARS("ComboBox", maxLength, numLength, dotLength, 
            "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", 
            dropDownStyle, maskEdit, "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

            // The stamp box defaults to 1, which matches A91 treating an empty value as true.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
        }
        public override void Init() {
            Rozmiar(0, 0);//bez paska stanu i menu
            Skala(1, 100);//standard 1, 100
        }
    }
}
