/*
 * Sets the report flags and names for the account analytics report, runs NAGLOWEK0, prints either
 * the previous account or a start line, then prints column headers.
 */
namespace QualaTro.Report.F1.KsZlAnalit
{
    public partial class ANALKONTZL : QualaTro.Algor.ReportBase
    {
        public void A91()
        {
/// Strona tytulowa raportu (o parametrach uzytkownika)
/// Raportu nazwa oraz nazwa rozsuniecia pierwszego i drugiego
/// Sprawdza parametry wstepne (raport_selekcja)

        raport_strona=true;
        raport_move=true;
        raport_nazwa="Analityka kont";
        raport_nazwa_rm1=nazwa_rm1;
        raport_nazwa_rm2=nazwa_rm2;
        raport_selekcja=true;
        RunAlgor("NAGLOWEK0");

        // When kon_old differs from "><><", it and nazwa_kon pass through tsk[0] and tsk[1] into
        // the p05 and e02 lines.
        if  (((kon_old) != ("><><"))) {
            tsk[0]=kon_old;
            tsk[1]=nazwa_kon;
            DruP("p05",(tsk[0]),"","","","","","","","","","","","","","",tsk[3],tsk[4]);
            LineMove(-1,"p02");
            DruY("e02","","","","","",tsk[1],"","","","","","","","","","","");
        }
        else {
        DruP("p02","Początek raportu");
        }
        // Both branches end with header rows p21 and p22.
        DruP("p21","Konto","","","","","","Nazwa konta","","","","","","","","O","Kwota","zł");
        DruP("p22","","Data","Rap","Nr","Poz","Sd","Nr","Lp","Data VAT","Nr dowodu","Opis","K","S","Os.","","Wn","Ma");
        }
    }
}
