/*
 * Prints the header of a cash document report: the company lines, page numbering, a counterparty
 * block chosen by KoPe[0], the org_kop label, the report number, and a deposit or withdrawal
 * heading with its column titles.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR1 : ReportBase
    {
    public  void A91()
{
// For any firm other than WPK, the first company line also carries TFirma[9] followed by the value
// from Data(), which is kept in d.
if(idfirm != "WPK")
{
d = Data();
DruP("m05", TFirma[0], "", TFirma[9] + " " + d);
}
else
{
DruP("m05",TFirma[0],"","");
}
if(!IsEmpty(TFirma[1]))
{
DruP("m05", TFirma[1]);
}
if(!IsEmpty(TFirma[2]))
{
DruP("m05", TFirma[2]);
}
DruP("m01", TFirma[4] + " " + TFirma[5]);
DruP("m01", TFirma[3]);
DruP("m01", TFirma[6]);
DruP("m01");

Draw("NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,167,12,0);

// With K, five counterparty lines are printed. With P or Z, three lines are printed, or two for
// WPK. Any other code prints none.
zp = KoPe[0] == "P" || KoPe[0] == "Z";
if(KoPe[0] == "K")
{
DruP("m02", "", Kontr[0]);
DruP("m02", "", Kontr[1]);
DruP("m02", "", Kontr[3] + " " + Kontr[4]);
DruP("m02", "", Kontr[5]);
DruP("m02", "", "Nr: " + Kontr[6]);
}
else if(zp)
{
DruP("m02", "", Kontr[0] + " " + Kontr[1]);
if(idfirm != "WPK")
{
DruP("m02", "", Kontr[2]);
DruP("m02", "", Kontr[4]);
}
DruP("m02", "", "Nr: " + Kontr[5]);
}

Draw("STR",org_kop,"Arial",12,2,0,0,255,160,ok_y,0);

DruP("m03", "", Rap[0] + " R-K nr: " + Rap[1] + "/" + Rap[2]);
LineMove(1,3);
// A document type starting with KP gets the deposit heading, with the cash desk on Wn. Any other
// type gets the withdrawal heading, which swaps Wn and Ma.
if (Substring(Rap[3],0,2) == "KP")
{
DruP("m04","",(("Dowód wpłaty "+Rap[3])+" nr: "+Rap[4])+" z dnia "+Format(Rap[5],"dd.MM.yyyy")+" r.");
DruP("m04","","");DruP("p01","Poz","Nr dowodu","Opis","Wn kasa zł","Ma konto");
}
else
{
DruP("m04","",(("Dowód wypłaty "+Rap[3])+" nr: "+Rap[4])+" z dnia "+Format(Rap[5],"dd.MM.yyyy")+" r.");
DruP("m04");DruP("p01","Poz","Nr dowodu","Opis","Ma kasa zł","Wn konto");
}

LineMove(-1,"p01");
DruP("p02");
}
    }
}
