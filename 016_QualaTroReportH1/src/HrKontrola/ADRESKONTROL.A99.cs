namespace QualaTro.Report.H1.HrKontrola
{
    public partial class ADRESKONTROL : Algor.ReportBase
    {
        public void A99()
        {
            this.choiceList = ""; this.dropDownStyle = 0; this.maskEdit = ""; this.widocznosc = 3; this.varName = "sli"; this.fieldName = "indek"; this.parName = "kkk";
            this.maxLength = 14; this.numLength = 10; this.dotLength = 0; this.foreColor = "0;0;0"; this.backColor1 = "230;232;222"; this.backColor2 = "237;235;224"; this.gradientStyle = 0;
            this.oper = ""; this.equal = ""; this.lessThen = ""; this.greaterThen = "";

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_pr", "d.nr_prac", "nr_pr", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazw", "d.nazwisko", "nazw", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            this.WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v,'Pracownik' as k union " +
                " select 'Z' as v,'Zleceniobiorca' as k", dropDownStyle, maskEdit, "dzlepr", "d.zlepr", "dzlepr", widocznosc, "Pracownik/Zleceniobiorca", foreColor, backColor1, backColor2, gradientStyle, oper, "Pracownik", lessThen, greaterThen);
            this.WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'Adresu zamieszkania' as k union "+
                "select 'C' as v, 'Adresu zameldowania' as k union "+
                "select 'D' as v, 'Urzędów Skarbowych' as k", 1, maskEdit, "rodz_k", "", "rodz_k", 1, "Rodzaj kontroli", foreColor, backColor1, backColor2, gradientStyle, oper, "Adresu zamieszkania", lessThen, greaterThen);
            this.WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v,'Pracujący' as k union " +
                " select 'A' as v,'Archiwum' as k", dropDownStyle, maskEdit, "aktywny", "d.aktywny", "aktywny", widocznosc, "Drukować Aktywnych/Archiwalnych?", foreColor, backColor1, backColor2, gradientStyle, oper, "Pracujący", lessThen, greaterThen);
            this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "blad", "", "", 1, "Drukować tylko błędy?", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
        }
    }
}
