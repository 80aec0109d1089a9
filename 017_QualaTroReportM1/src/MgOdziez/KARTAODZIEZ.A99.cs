/*
 * A99 sets a group of shared instance fields to default control settings and SQL lookup queries.
 * It then calls WARS once per report parameter, passing those fields along with per-parameter
 * names, labels and option queries. The calls run in a fixed sequence that mixes text boxes and
 * combo boxes. The fields at the top must be assigned before the first WARS call because the calls
 * read them.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgOdziez
{
    public partial class KARTAODZIEZ : ReportBase
    {
        public void A99()
        {
            // These defaults are reused by most calls below; a call that needs something different
            // passes a literal in that slot instead, such as 1 for visibility or dropdown style.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "sli";
            this.fieldName= "indek";
            this.parName = "kkk";
            this.maxLength = 100;
            this.numLength = 10;
            this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            // This is the option query for the second Stanowisko control below; id is cast to text
            // so that the value column is a string, like the literal codes in the other option
            // lists.
            this.stan = @"select id::text as v,kod as k,nazwa as o  from ka_stanowiska order by kod";
            this.dat = (object)this.Now();

            this.rodz_szkol = @"select sl.rodzaj as v, sl.rodzaj as k 
            from ka_wyposazenie_rodzaj sl order by k";

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_prac", "nr_prac", "nr_prac", this.widocznosc, "Numer ewidencyjny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwisko", "nazwisko", "nazwisko", this.widocznosc, "Nazwisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The fixed sort choices are built from literal rows joined by union; with no order
            // by, the order in which they are listed is left to the database.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, 
            @"select 'N' as v, 'Nazwisko' as k 
            union
            select 'E' as v, 'Numer ewidencyjny' as k
            union
            select 'D' as v, 'Dział' as k
            union
            select 'M' as v, 'Miejsce pracy' as k", 1, this.maskEdit, "sort", "", "", 1, "Sort danych", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
                   
            // Only entries of the dictionary whose code is 'DZIAŁ' are listed. The coalesce keeps
            // a missing description from turning the whole concatenated label into null, so code X
            // with no description shows as X followed by spaces.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, 
            @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k 
            from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            order by poz.kods", 1, "C", "dzial", "um.um[2]", "dzial", 1, "Dział", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, 1, this.maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);

            // Stanowisko is registered twice: this text box uses the fourth element of ang.ang,
            // and the combo below uses the third, filled by the query in stan.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ang.ang[4]", "ang.ang[4]", "ang.ang[4]", this.widocznosc, "Stanowisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.stan, this.dropDownStyle, "C", "ang.ang[3]", "ang.ang[3]", "ang.ang[3]", 1, "Stanowisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ang.ang[2]", "ang.ang[2]", "ang.ang[2]", this.widocznosc, "Kategoria", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            
            // Unlike every other call, a literal "P" goes in the equal slot instead of this.equal.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, 
                @"select 'P' as v, 'P' as k, 'Aktywni' as o
                union
                select 'A' as v, 'A' as k, 'Archiwum' as o", this.dropDownStyle, this.maskEdit, "per.prac", "per.prac", "per.prac", 1, "Status pracownika P Aktywni/A Archiwum", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", "P", this.lessThen, this.greaterThen);
        }
    }
}
