/*
 * Rebuilds one month's rows in ks_rtoki from accounts beginning 501 or 503. A00 checks the KK06B
 * toolbar month and whether the year is archived, then asks for confirmation. It then deletes that
 * month's rows, inserts fresh totals and refreshes grid KK01E.
 */
using System.Data.SqlTypes;
using System.Windows.Forms;

//Wyliczenie kont na które dopisujemy do robot w toku
namespace QualaTro.Algor.F1.KratyDekret
{
 public class KRATYRTOKB : AlgorBase
  {
   public void A00()
    {
     // Runs only when the toolbar's year and month equal rok and mc.
     if (ToInt(GetToolStripValue("KK06B","KK06B_rok"))!=rok || ToInt(GetToolStripValue("KK06B","KK06B_mc"))!=mc)
      {
       ShowM("Tylko dla zgodnego z makietą m-ca można uruchamiać tę funkcję !!","Komunikat",0,2);
       return;
      } 
     TN=RMArchiw("F1",(int)rok,(int)mc);
     if (TN)
      {
       ShowM("Rok archiwalny - uruchomić funkcji nie można !!","Komunikat",0,2);
       return;
      }  
     k=ShowM("Czy chcesz dopisać konta do robót w toku ( poprzednie dopisanie jest kasowane) ?","Tabela % zaawansowania",4,1);
     // Any answer other than 6 stops here, before anything is deleted.
     if (k!=6) return;
     // Deleting first makes a rerun replace the month's rows instead of duplicating them.
     SqlSetCommand(" DELETE FROM ks_rtoki WHERE (rok_kal,mc_kal)=(:rok,:mc) ");                      
     SqlAddParameter("rok",rok);
     SqlAddParameter("mc",mc);
     SqlOpenDml();      
     // Groups by the first ten characters plus '999' and sums wn-ma over months 0 to mc (mc=3
     // covers 0–3). Only prefixes with a kraty_matb row for that month whose wsp is not 100 are
     // kept, and opis holds the highest wsp.
     s=@" insert into ks_rtoki (konto,kwota,opis,rok_kal,mc_kal,rok,ksiegi)
                        ( select substring(z.konto,1,10)||'999' as konto,
                                 sum(m.kwota) as kwota,
                                 max(coalesce(mat.wsp,00))::text as opis,
                                 :rok as rok_kal,
                                 :mc as mc_kal,
                                 :rok as rok,
                                 0::int as ksiegi
                          from ks_zsz z
                          left join ( select m.id_ks_zsz, sum(m.wn-m.ma) as kwota
                                      from ks_zsz_m m
                                      where (:rok,m.mc) between (:rok,0) and (:rok,:mc)
                                      group by m.id_ks_zsz
                                    ) as m on m.id_ks_zsz=z.id
                          join kraty_matb mat on (mat.rok,mat.mc,mat.konto)=(z.rok,:mc,substring(z.konto,1,10)) and mat.wsp<>100.00
                          where z.rok=:rok and z.konto~'^501|^503' and mat.rok=:rok and mat.mc=:mc
                          group by z.rok,substring(z.konto,1,10)
                       )
                     ";     
     SqlSetCommand(s);                      
     SqlAddParameter("rok",rok);
     SqlAddParameter("mc",mc);
     SqlOpenDml();          
     // Reloads KK01E so it shows the new rows.
     GridRefresh("KK01E");     
     ShowM("Dopisanie do robót w toku zakończone.","Komunikat",0,0);
    }
  }
}
