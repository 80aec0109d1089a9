namespace QualaTro.Report.H1.HrNieobecnosci
{
  using System.Dynamic;
  using QualaTro.Algor;


public partial class OKRNIESKL : ReportBase
{
/// <summary>
/// Builds the report: hides the output columns, picks the sort key list from the chosen variant,
/// runs the selection algorithm, writes the header, then sorts and totals the work table into the
/// output file.
/// </summary>
public void A00()
{
 
// Ukryj część kolumn

ColumnHide("p00","Lp",true);
ColumnHide("p01","Numer",true);
ColumnHide("p02","Nazwisko i imię",true);
ColumnHide("p03","Dział",true);
ColumnHide("p04","Kod okresu nieskładkowego",true);
ColumnHide("p05","Data od", true);
ColumnHide("p06","Data do", true);


// Zależnie od wybranego wariantu wskaż wariant na sortowanie wynidków
if (wariant == "ba0") { zsor = "DZ1,NZD,NZ1,DNZ1,NZ,DNZ,ZS"; }
// Variants ba1 and ba3 use the same key list; any other variant leaves zsor unchanged.
if (wariant == "ba1") { zsor = "NZ1,NZD,NZ,DNZ,ZS"; }
if (wariant == "ba2") { zsor = "NZD,NZ,DNZ,ZS"; }
if (wariant == "ba3") { zsor = "NZ1,NZD,NZ,DNZ,ZS"; }
// This line runs after the one above, so ba3 always ends up sorting by NZD,NZ,DNZ,ZS.
if (wariant == "ba3") { zsor = "NZD,NZ,DNZ,ZS"; }

p = 0;
lp = 0;

r = 0;                             // Informacja dla algorytmu generującego wydruk, że to nie jest wydruk
selekcja = true;                                                   // Zależnie od selekcji wyznacz aktualne zestawy
RunAlgor(raportShort, 90);

Header(raportShort, 91);

// Set only after RunAlgor, so the selection runs only in that first pass.
selekcja = false;                                                  // Ograniczenie wyliczeń
                                                  

t2 = SqlZerujT(t2);                                                // Wyzeruj lub stwórz tablicę roboczą

    TOrder  = Tabl(7);                 // Wyznacz tablice Lista i TKumul
    TKumul  = Tabl(50,0);

SqlSorti("t",TOrder, TKumul);      // Sortuj zbiór i sumują, wpisz wynik do pliku




}
}	

}
