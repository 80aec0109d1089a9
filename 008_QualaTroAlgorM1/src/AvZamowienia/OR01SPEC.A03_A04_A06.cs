/*
 * Handlers for order line items: A03 removes an item, A04 and A06 clear result when the master
 * status is -1, and A06 also warns when the item already has rows in mg_velsavik_pozycje.
 */
namespace QualaTro.Algor.M1.AvZamowienia;

public partial class OR01SPEC : AlgorBase
{
    public void A03() // skasowanie pozycji w postaci towarowej
    {
        if ((!(delete)))
        {
            A41();
        }
        Tid = ReadField("id");
        Tpoz = DTVTabl("Rpoz", ToString(Tid[0]));
        RefreshCounters(nameof(OR01SPEC));
        if (((TablCount(Tpoz)) > 0))
        {
            A40();
        }

        // Reset so the next call runs A41 again unless delete is set anew.
        delete = false;

    }

    public void A04() // sprawdzenie czy można skasować zamówienie
    {
        TStatus = ReadFieldMaster2("status");
        if (((TStatus[0] == -1)))
        {
            result = false;
        }
    }

    public void A06() // sprawdzenie czy pozycja zamówienia nie została już zrealizowana
    {
        TStatus = ReadFieldMaster2("status");
        if (((TStatus[0] == -1)))
        {
            result = false;
            return;
        }
        T = ReadField("id");
        SqlSetCommand(@" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_zam_wlasne_poz=:id_zam) ");
        SqlAddParameterT<long>("id_zam", T[0]);
        SqlOpenQuery();
        N = ReadSelect();
        // Only shows a warning; result is not cleared here.
        if (((N[0])))
        {
            ShowM(@"Pozycja już jest zrealizowana", @"Komunikat");
        }
    }
}
