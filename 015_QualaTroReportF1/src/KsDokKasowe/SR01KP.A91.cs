/*
 * Prints the header block of a cash report page, in order: company lines, a page-number field, a
 * counterparty or warehouse block, the copy label, the report number, and then column headings.
 * The headings differ for receipt documents and payout documents. As a side effect it sets the
 * instance fields zp and pz.
 */
namespace QualaTro.Report.F1.KsDokKasowe
{
    using QualaTro.Algor;

public partial class SR01KP : ReportBase
{
public void A91()
{
    this.DruP("m01", TFirma[0], "", TFirma[6] + " " + TFirma[7]);
    this.DruP("m01", TFirma[1]);
    this.DruP("m01", TFirma[2]);
    this.DruP("m01", TFirma[3]);
    this.DruP("m01");
    this.DruP("m01");
    this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 14, 0);

    // zp is true only for "P" or "Z". It stays stored on the instance, and a "K" counterparty gets
    // its own layout instead.
    zp = KoPe[0] == "P" || KoPe[0] == "Z";
    if (KoPe[0] == "K")
    {
        this.DruP("m02", "", Kontr[0]);
        this.DruP("m02", "", Kontr[1]);
        this.DruP("m02", "", Kontr[3] + " " + Kontr[4]);
        this.DruP("m02", "", Kontr[5]);
        this.DruP("m02", "", "Nr: " + Kontr[6]);
    }
    else if (zp)
    {
        this.DruP("m02", "", Kontr[0] + " " + Kontr[1]);
        // For idfirm "WPK" the two middle address lines are left out, so only the name and number
        // print.
        if (idfirm != "WPK")
        {
            this.DruP("m02", "", Kontr[2] + " " + Kontr[3]);
            this.DruP("m02", "", Kontr[4]);
        }
        this.DruP("m02", "", "Nr: " + Kontr[5]);
    }

    // pz is true when Mag[0] starts with A, B or D. In that case the warehouse name, its code in
    // brackets and a blank line are printed.
    pz = Substring(Mag[0], 0, 1) == "A" || Substring(Mag[0], 0, 1) == "B" || Substring(Mag[0], 0, 1) == "D";
    if (pz)
    {
        this.DruP("m02", "", Mag[1] + "  (" + Mag[0] + ")");
        this.DruP("m02", "", "");
    }

    this.Draw("STR", org_kop, "Arial", 12, 2, 0, 0, 255, 160, ok_y, 0);

    this.DruP("m03", "", Rap[0] + " K-R nr: " + Rap[1] + "/" + Rap[2]);
    this.LineMove(1, 3);

    // A document type starting with "KP" gets the receipt heading with a date and returns early.
    // Every other type falls through to the payout heading, which has no date.
    if (Substring(Rap[3], 0, 2) == "KP")
    {
        this.DruP("m04", "", "Dowód wpłaty " + Rap[3] + " nr: " + Rap[4] + " z dnia " + Format(Rap[5], "dd.MM.yyyy") + " r.");
        this.DruP("m04", "", "");
        this.DruP("p01", "Poz", "Nr dowodu", "Opis", "Wn kasa zł", "Ma konto");
        this.LineMove(-1, "p01");
        this.DruP("p02");
        return;
    }

    this.DruP("m04", "", "Dowód wypłaty " + Rap[3] + " nr: " + Rap[4]);
    this.DruP("m04");
    this.DruP("p01", "Poz", "", "", "Ma kasa zł", "Wn konto");
    this.LineMove(-1, "p01");
    this.DruP("p02");
}
}
}
