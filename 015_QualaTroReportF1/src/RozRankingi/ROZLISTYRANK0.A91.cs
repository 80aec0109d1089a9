/*
 * Builds the ranking list header: picks the caption and the amount column marked with "!", sets
 * the report properties, runs NAGLOWEK0, then prints two rows of column headings, which are blank
 * for the detail columns unless syntet is set.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK0 : ReportBase
    {
        public void A91()
        {
            // Only one of ob and dl is assigned here, so the other keeps whatever value it already
            // held when it is appended to its heading.
            if (ToString(srt) == "1")
            { krt=" Największe obroty"; ob = "!";}
            else
            { krt = "Najwięksi dłużnicy"; dl="!";}

            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Lista rankingowa";
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            base.RunAlgor("NAGLOWEK0", 0);
            Draw("STR", krt, "Verdana", 11, 1, 0, 0, 0, 60, 29, 0);
            // When syntet is false, the year, month, register, c_za, invoice, description and
            // due-date headings stay blank and the method returns early.
            if (!syntet){Draw("STR", "Lista rankingowa", "Verdana", 13, 1, 0, 0, 0, 98+skraj1, 14, 0);
                DruP("p21", "", "NIP", "", "", "", "Nazwa", "", "        ", "Kwota  "+ob, "Saldo  "+dl,"Saldo  ","Wartość");
                DruP("p22", "", "   ", "  ", "   ", "", "          ", "    ", "        ", "faktur " , "przeterminowane", "niezapłacone " , "odsetek");
                return ;}
            Draw("STR", "Lista rankingowa", "Verdana", 13, 1, 0, 0, 0, 98 + skraj1, 14, 0);
            DruP("p21", "", "NIP", "", "", "", "Nazwa", "", "Termin", "Kwota  "+ob,"Saldo  "+dl,"Saldo  "," Wartość");
            DruP("p22", "", "Rok", "Mc", "Rej", c_za, "Nr faktury", "Opis", "płatności", "faktur", "przeterminowane", "niezapłacone", "odsetek");
        }
      
    }

}
