/*
 * Passes employee number, surname and the running quantity and value totals to DruP as "p02", then
 * zeroes both totals.
 */
using System;

using QualaTro.Algor;


namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class XXSITOPERATOR2 : ReportBase
    {
public void A02()
{
DruP("p02", base.nr_prac, base.nazwisko, "", "", "", "", base.s_ilosc1, "", base.s_wart1);
// Resetting only after the call ensures DruP receives the accumulated totals before they start
// over.
base.s_ilosc1 = new Decimal(( 0));
base.s_wart1 = new Decimal(( 0));
}

    }
}
