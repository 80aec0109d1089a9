/*
 * Deletes the sales invoice linked to the current record after the user confirms. It refuses when
 * the accounting or warehouse month is archived. The prompt names the report number or the
 * counterparty NIP, chosen by the group's segmentation flag. The invoice and its dependent rows
 * are removed in one transaction, then the grid is refreshed.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.ZallelorFunkcje
{
  public class PKPREJ3KASUJF : QualaTro.Algor.AlgorBase
    {
///<filescope>
///<file name="PKPREJ3KASUJF.cs" info="Algor ZallelorFunkcje PKPREJ3KASUJF"/>
///</filescope>

public void A00()
{
  TNa = ReadField2("id", "id_mg_sprzedaz", "numer", "rok_kal", "mc_kal", "id_zallelor_dzienne_grupy", "id_kontr_perso");
  il = RecCount();
  if (il > 0)
  {
    // TNa[3] and TNa[4] are the calendar year and month; if both months are archived, only the
    // accounting message shows.
    TF = RMArchiw("F1", TNa[3], TNa[4]);
    TM = RMArchiw("M1", TNa[3], TNa[4]);
    if (TF) ShowM("Nie można usuwać faktur. Miesiąc archiwalny w księgowości!", "SiT", 0);
    else if (TM) ShowM("Nie można usuwać faktur. Miesiąc archiwalny w magazynie!", "SiT", 0);
    else
    {
      TKont = Tabl("");
      // coalesce turns a missing segmentation flag into false, so such groups get the NIP prompt.
      SqlSetCommand(@" SELECT coalesce(segmentacja,false) from zallelor_dzienne_grupy where id=:idd ");
      SqlAddParameter("idd", TNa[5]);
      SqlOpenQuery();
      TRej = ReadSelect();
      SqlSetCommand(@" select nip from kontr left join kontr_perso per on per.id_kontr=kontr.id where per.id=:_idkp ");
      SqlAddParameter("_idkp", TNa[6]);
      SqlOpenQuery();
      TKont = ReadSelect();
      // A zero id_mg_sprzedaz means no invoice is linked, so nothing is asked or deleted.
      if (TNa[1] != 0)
      {
        if (TRej[0])
          k = ShowM("Czy usunąć fakturę sprzedaży do raportu " + ToString(TNa[2]) + "?", "SiT", 4);
        else
          k = ShowM("Czy usunąć fakturę sprzedaży dla kontrahenta  NIP: " + ToString(TKont[0]) + "?", "SiT", 4);

        // 6 is Yes in the Windows Forms DialogResult numbering.
        if (k == 6)
        {
          SqlBegin();
          SqlSetCommand("SELECT nr_faktury FROM mg_sprzedaz WHERE id=:ids ");
          SqlAddParameter("ids", TNa[1]);
          SqlOpenQuery();
          TNum = ReadSelect();
          // Rows referencing the invoice are deleted or unlinked before the invoice row itself.
          SqlSetCommand(" DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :ids ");
          SqlAddParameter("ids", TNa[1]);
          SqlOpenDml();

          SqlSetCommand(@"UPDATE zallelor_raporty_dzienne SET id_mg_sprzedaz = NULL,icolor = NULL WHERE id_mg_sprzedaz = :idn ");
          SqlAddParameter("idn", TNa[1]);
          SqlOpenDml();

          SqlSetCommand(" DELETE FROM mg_sprzedaz WHERE id = :ids ");
          SqlAddParameter("ids", TNa[1]);
          SqlOpenDml();

          SqlCommit();
          GridRefresh("PKPREJ3");
          RefreshCounters("PKPREJ3");
        }
      }
    }
  }
}
}
}
