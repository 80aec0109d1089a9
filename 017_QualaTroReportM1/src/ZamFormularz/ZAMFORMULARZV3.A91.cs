/*
 * Builds the opening section of an order printout: it resets the report flags, runs the NAGLOWEK1
 * algorithm, then prints the title, the two party blocks taken from TZam and TFirma, and a dates
 * and payment line. It finishes by setting abcNADRUK to "A", calling A70 and printing a two-row
 * column header.
 */
#pragma warning disable 1591
namespace QualaTro.Report.M1.ZamFormularz
{
    using Algor;

public partial class ZAMFORMULARZV3 : ReportBase
{
    public void A91()
    {
            raport_strona = false; raport_move = true; raport_nazwa = ""; raport_nazwa_rm1 = ""; raport_nazwa_rm2 = ""; raport_selekcja = true;
            RunAlgor("NAGLOWEK1");
//-----------------------------------------------------------------------------
            if(TZam[13] == -1) Draw("STR", TZam[19] + " - Anulowano", "Verdana", 50, 0, 160, 160, 160, 53, 20, 45);
            // The title line joins TZam[19], TZam[0] and TZam[2]; TZam[16] adds a second line only
            // when it is non-empty.
            DruP("v01",TZam[19] + " nr " + TZam[0] + " z dnia " + TZam[2]);
            if (!IsEmpty(TZam[16])) DruP("v01",TZam[16]);
            LineMove(1,"n03");            DruP("n01","Sprzedawca",TZam[4]);
            DruP("n03","",TZam[5],TZam[10]);
            // Empty optional lines are skipped, so each party block's height varies.
            if(!IsEmpty(TZam[6])) { DruP("n03","",TZam[6]); }
            DruP("n03","",TZam[7] + ", " + TZam[9] + " " + TZam[8]);
            DruP("n01","Nabywca",TFirma[0]);
            DruP("n03","",TFirma[1],TFirma[5]);

            if(!IsEmpty(TFirma[2])) { DruP("n03","",TFirma[2]); }
            DruP("n03","",TFirma[4] + ", " + TFirma[3]);
            // Each n02 print is preceded by a one-line step back in n03 units.
            LineMove(-1, "n03");
            DruP("n02");
            LineMove(-1, "n03");
            DruP("n02");
            DruP("m01","Data realizacji",TZam[3],"Sposób płatności",TZam[11],"Termin płatności",TZam[12]);
            LineMove(1, "n03");
//-----------------------------------------------------------------------------
            abcNADRUK = "A";
            // abcNADRUK is set to "A" before this call, so A70 runs with that value.
            A70();
            DruP("p21","Lp.","Indeks","Nazwa","Jm","Ilość ","JM ","Ilość  ","Cena  ","VAT","Kwota","Wartość","Projekt","Zamawiający","Opis");
            // This row holds the second line of the 14 column headings in p21, in the same order.
            DruP("p22","   ","      ","     ","  ","      ","Mag.","Mag   ","netto ","%  ","VAT  ","netto  ","       ","           ","");
    }
}
}
#pragma warning restore 1591
