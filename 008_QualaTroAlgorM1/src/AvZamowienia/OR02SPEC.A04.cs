/*
 * Checks whether the master order may take a new record, and refuses orders in register PRO whose
 * status is 5 or 16.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
  public partial class OR02SPEC : AlgorBase
  {
    public void A04()
    {
      T = ReadFieldMaster("id");

      // Only these two firm identifiers run the check; for any other firm, result is left
      // unchanged.
      if (idfirm == "WELBELOR" || idfirm=="DEM") 
        {
          s3 = @"
                        select r.rejestr, 
                               z.icolor2,
                               p.opis
                        from mg_zam_obce z
                        join mg_zam_rejestry r on r.id = z.id_mg_zam_rejestry
                        left join firma_slownik_poz p on p.parametr = z.icolor2::text and p.id_firma_slownik = (SELECT id FROM firma_slownik fs WHERE fs.kods = 'ZAMSTATUS')
                        where z.id = :id_zam_obce
                      ";
          SqlSetCommand(s3);
          // T[0] is the master id read above, bound as a long.
          SqlAddParameterT<long>("id_zam_obce", T[0]);

          SqlOpenQuery();
          GR = ReadSelect();
          // The empty check comes first, so a missing status is never compared with 5 or 16.
          if((GR[0] == "PRO") && !IsEmpty(GR[1]) && (GR[1] == 5 || GR[1] == 16))
          {
            ShowM("Nie można dodawać rekordu. Zamówienie ma status '" + ToString(GR[2]) + "'", "Komunikat", 0, 2);
            result = false;
          }
        }

    }


  }
}
