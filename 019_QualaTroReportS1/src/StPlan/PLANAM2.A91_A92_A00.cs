/*
 * Builds a depreciation plan report for one year-month period. A00 checks the period, splits it
 * into year and month, and runs A91 once as a selection pass. It then registers A91 as the page
 * header and A92 as the footer, and sorts table t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
    public partial class PLANAM2 : ReportBase
    {

public void A91() //Strona nieparzysta             
{

    raport_strona = true;
    raport_move = true; //-- move  

    raport_nazwa = "Plan amortyzacji";
    raport_nazwa_rm1 = MiesiacRok(_mc, _rok);
    raport_nazwa_rm2 = "";
    raport_selekcja = true;

    RunAlgor("NAGLOWEK0");
    // The opening-balance year is rok when rowne is set, otherwise the next year. A00 clears rowne
    // before it runs A91.
    if (this.rowne)
        rok_bo = ToString(this.rok);
    else
        rok_bo = ToString(this.rok + 1);

    oddor = "miesiąca " + this.prrmm;
    oddo = "roczna do " + this.prrmm;
    DruP("p01", "Konto", "Procent", "Numer       ", "Nazwa", "Wartość",
         "Amortyzacja", "Amortyzacja"  );
    DruP("p02", "  \t  ", "       ", "inwentarzowy",
         "   ", "BO", this.oddor, this.oddo);
}

public void A92() //OŚ                              
{

}





public void A00() 
{


    rowne = false;
    if (!this.analiza)
    {
        ColumnHide("p", 1);
        ColumnHide("p", 2);
        ColumnHide("p", 3);
    }

    // Accepts only a year beginning with 2 followed by a month 01 to 12. For example, "202403"
    // passes and "202413" fails. A null value is tested as empty, so it fails.
    SqlSetCommand(" select coalesce(:_prrmm,'') ~ '^2[0-9]{3}(0[1-9]|1[0-2])$' or "+
        " coalesce(:_prrmm,'') ~ '^2[0-9]{3}(0[1-9]|1[0-2])$' ");
    SqlAddParameterT<string>("_prrmm", this.prrmm);

    SqlOpenQuery();
    this.TN = (object[])ReadSelect(0);
    if (!TN[0])
    {
        Show("Błędny format RRRRMM"); return;
    }

    // For "202403" this gives _rok 2024 and _mc 3, which A91 passes to MiesiacRok for the title.
    _rok = ToInt(Substring(prrmm, 0, 4));
    _mc = ToInt(Substring(prrmm, 4, 2));

    this.A90();

    if (this.idfirm != "PEC")
        ColumnHide("p", 4); //Numer

    lp = 0;
    selekcja = true;
    RunAlgor("PLANAM2", 91);
    selekcja = false;
    Header("PLANAM2", 91);
    Footer("PLANAM2", 92);

    TOrder = Tabl(0);
    TKumul = Tabl(1, 0);

    SqlSorti("t1", this.TOrder, this.TKumul);
}

    }
}
