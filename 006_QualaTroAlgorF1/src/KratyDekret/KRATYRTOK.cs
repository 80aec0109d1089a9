/*
 * Regenerates the ks_rtoki rows for the period rok/mc. A00 guards the run with three checks in
 * turn: tool strip KK06 must match rok and mc, the year must not be archived, and the user must
 * confirm. It then deletes that period's rows, calls the database function kraty.roboty_w_toku and
 * refreshes grid KK01E.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyDekret
{
  public class KRATYRTOK : AlgorBase
  {
    public void A00()
    {
      // A mismatch in either year or month stops the run before anything is changed.
      if( ToInt(GetToolStripValue("KK06","KK06_rok")) != rok
      || ToInt(GetToolStripValue("KK06","KK06_mc")) != mc )
      {
        ShowM("Tylko dla zgodnego z makietą m-ca można uruchamiać tę funkcję !!","Komunikat",0,2);
        return;
      }

      // The result is kept in the shared field TN, and a true value blocks the run.
      TN = RMArchiw("F1",(int)rok,(int)mc);

      if( TN )
      {
        ShowM("Rok archiwalny - uruchomić funkcji nie można !!","Komunikat",0,2);
        return;
      }

      k = ShowM("Czy chcesz dopisać konta do robót w toku ( poprzednie dopisanie jest kasowane) ?",
                          "Tabela % zaawansowania",4,1);
      // Any reply code other than 6 leaves the table untouched.
      if( k != 6 ) return;

      // Deleting first means a rerun for the same rok and mc replaces the earlier rows instead of
      // adding to them.
      SqlSetCommand
      (@" DELETE FROM ks_rtoki WHERE (rok_kal,mc_kal)=(:rok,:mc) ");
      SqlAddParameter<short>("rok" , rok);
      SqlAddParameter<short>("mc"  , mc);
      SqlOpenDml();

      s = @" insert into ks_rtoki (konto,kwota,opis,rok_kal,mc_kal,rok,ksiegi)
                        ( select substring(z.konto,1,10)||'999' as konto,
                                 sum(m.wn-m.ma) as kwota,
                                 max(coalesce(mat.wsp,00))::text as opis,
                                 z.rok as rok_kal,
                                 m.mc as mc_kal,
                                 z.rok as rok,
                                 0::int as ksiegi
                          from ks_zsz z
                          left join ks_zsz_m m on m.id_ks_zsz=z.id
                          join kraty_mat mat on (mat.rok,mat.mc,mat.konto)=(z.rok,m.mc,substring(z.konto,1,10)) and mat.wsp<>100.00
                          where (z.rok,m.mc)=(:rok,:mc) and z.konto~'^501|^503'
                          group by z.rok,m.mc,substring(z.konto,1,10)
                       )
                 ";

      // The function runs only after the delete, with both values cast to smallint.
      SqlSetCommand(@" SELECT kraty.roboty_w_toku( :r::smallint, :m::smallint) ");
      SqlAddParameter<short>("r" , rok);
      SqlAddParameter<short>("m" , mc);
      SqlOpenDml();

      GridRefresh("KK01E");

      ShowM("Dopisanie do robót w toku zakończone.","Komunikat",0,0);
    }
  }
}
