/*
 * Issues WZ documents for the current order after a chain of guards, reading the order id and the
 * sale and period fields from a source chosen by the active panel. Each failed guard shows a
 * message and returns. After the user confirms, a database function processes the order, the
 * related grids refresh and OR02_Edycja runs. For firms AST and DEM on the repair-order panel, it
 * then asks for mechanic, mileage and end date and saves them to the repair order.
 */
namespace QualaTro.Algor.F1.ZmFunkcje {
    using System;
    using System.Windows.Forms;

    public class OR02W : AlgorBase {
        public void A00() {
            il = RecCount();
            if (il>0) {
                panelName = PanelName();
                if (panelName == "OR02NAPSPEC2") {
                    T1 = ReadField("id_mg_zam_obce");
                    T2 = ReadFieldMaster2("id_mg_sprzedaz","rok_kal","mc_kal");
                    // T holds the id at 0, the literal true at 1, id_mg_sprzedaz at 2, and rok_kal
                    // and mc_kal at 3 and 4, which feed both archive checks.
                    T = Tabl(T1[0], true, T2[0], T2[1], T2[2]);
                } else if (panelName == "OR02") {
                    T1 = ReadField("id", "id_mg_sprzedaz","rok_kal","mc_kal");
                    T = Tabl(T1[0], true, T1[1], T1[2], T1[3]);
                } else {
                    T1 = ReadField("id", "id_na_zlec_naprawy");
                    T2 = ReadFieldMaster2("id_mg_sprzedaz","rok_kal","mc_kal");
                    T = Tabl(T1[0], true, T2[0], T2[1], T2[2]);
                }
                // Firm AST skips the M1 archive check, but the F1 check below applies to every
                // firm.
                if (idfirm!="AST") { 
                    TNS = RMKalArchiw("M1",T[3], T[4]);
                    if (TNS) {
                        ShowM("W archiwalnych miesiącach w magazynie nie można wystawić dokumentu WZ !!","Zamówienia",0,2);
                    return;}
                }; 
                TNK = RMKalArchiw("F1",T[3], T[4]);
                if (TNK) { 
                    ShowM("W archiwalnych miesiącach w księgowości nie można wystawić dokumentu WZ !!","Zamówienia",0,2);
                return;};
                if (!T[1]) { 
                    ShowM("Najpierw należy potwierdzić zamówienie !!","Zamówienia",0,2);
                return;};
                // An empty or zero T[2] passes; any other value stops here.
                if (!IsEmpty(T[2])) {
                if (T[2] != 0) { 
                    ShowM("Faktura jest już wystawiona !!","Zamówienia",0,2);
                return;}
                }
                k = ShowM("Czy chcesz wystawić dokumenty WZ?", "Zamówienia", 4, 1);
                if (k == (int)DialogResult.Yes) {
                    ProgressStart();
                    SqlSetCommand(" SELECT zam.zam_obce_rezerwacja_realizacja(:idd) ", 0);
                    SqlAddParameter("idd", T[0]);
                    SqlOpenQuery(0);
                    TW = ReadSelect();
                    GridRefresh("OR02SPEC");
                    GridRefresh("OR02REZ");
                    GridRefresh("OR02", T[0]);
                    GridRefresh("OR02NAPSPEC");
                    RefreshCounters("OR02NAPSPEC");
                    GridRefresh("OR02NAPSPEC2");
                    RefreshCounters("OR02NAPSPEC2");
                    GridRefresh("OR02NAP", T[0]);
                    ProgressStop();
                    RunAlgor("OR02_Edycja",0);
                    // Excluding both named panels leaves only the default branch, where T1[1]
                    // holds id_na_zlec_naprawy, the UPDATE key below.
                    if ((idfirm=="AST" || idfirm=="DEM") && panelName != "OR02" && panelName != "OR02NAPSPEC2") {
                        SqlSetCommand(" SELECT now()::date ", 0);
                        SqlOpenQuery(0);
                        TNow = ReadSelect();
                        data = TNow[0];
                        // The defaults are an empty mechanic, an empty mileage and today's date
                        // from the database server.
                        def = ToString("")+"|@|"+ToString("")+"|@|"+data;
                        // The union adds a null entry with an empty label, so "no mechanic" can be
                        // chosen.
                        sel = "select null as v, '' as k union SELECT id as v, nazwisko||' '||imie as k FROM na_mechanicy order by k |@| |@| ";
                        KmC = MyInputBox("ComboBox|@|Currency|@|DateTimePicker", "Mechanik|@|Przebieg km|@|Data zakończenia naprawy" , def, sel);
                        c = "|@|";
                        if (KmC != "Cancel") {
                            // The separator is swapped for a single character so SplitToTabl can
                            // split on it.
                            KmC = Replace(KmC, c, "«");
                            TKmC = SplitToTabl(KmC, "«");
                            // Empty inputs become NULL, so the UPDATE clears those columns.
                            if (IsEmpty(TKmC[0])) {TKmC[0] = NULL;}
                            if (IsEmpty(TKmC[1])) {TKmC[1] = NULL;}
                            if (IsEmpty(TKmC[2])) {TKmC[2] = NULL;}
                            SqlSetCommand(" UPDATE na_zlec_naprawy SET id_na_mechanicy = :_id_na_mechanicy, stan_licznika = :_stan_licznika, d_do = :_d_do WHERE id = :_id ", 0);
                            SqlAddParameterT<long>("_id", T1[1]);
                            SqlAddParameterT<long>("_id_na_mechanicy", TKmC[0]);
                            SqlAddParameterT<decimal>("_stan_licznika", TKmC[1]);
                            SqlAddParameterT<DateTime>("_d_do", TKmC[2]);
                            SqlOpenDml();
                            GridRefresh("NN01", T1[1]);
                        }
                    }
                }
            }
        }
    }
}
