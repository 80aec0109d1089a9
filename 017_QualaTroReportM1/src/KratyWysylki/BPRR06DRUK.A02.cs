namespace QualaTro.Report.M1.KratyWysylki {
    using QualaTro.Algor;
    
    
    public partial class BPRR06DRUK : ReportBase {
        
        public void A02() {
            DruP("p02", "",
                "", "Suma krat i stopni (szt)", suma);
            DruP("p03", "",
                "", "Masa netto (kg)", Format(ToString(waga), "####### ##0.00##"));
            strona = false;
        }
    }
}
