/*
 * Copies currency exchange rates stored under table number 1 for a chosen date onto the following
 * day, under table 2 or, if the user declines that, table 1. A00 reads the date from the current
 * record, asks the user, runs one insert-select with the date and target table as parameters, then
 * refreshes the KS04S grid and reports completion.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class KS04SCOPY: AlgorBase
  {
    public void A00()
    {
      // The except subquery keeps only currencies with a table-1 rate on the given date and no
      // rate on the next day in the target table, so rerunning it adds no duplicates; each copy
      // takes a new id from the sequence.
      string Xsql = @"
                     insert into ks_waluta_kurs
                     select nextval('ks_waluta_kurs_id_seq') as id, d0.id_ks_waluta, d0.data_kurs+1 as data_kurs, :nr_tabeli::smallint as nr_tabeli, d0.kurs, d0.nazwa_kursu, d0.poziom_kurs
                     from ks_waluta_kurs d0
                     join (
                           select id_ks_waluta, data_kurs+1 as data_kurs
                           from ks_waluta_kurs d1
                           join (select :data::date as d) as d on true
                           where d1.data_kurs=d and d1.nr_tabeli=1
                              except
                           select id_ks_waluta, data_kurs
                           from ks_waluta_kurs d1
                           join (select :data::date+1 as d) as d on true
                           where d1.data_kurs=d and d1.nr_tabeli=:nr_tabeli::smallint
                         ) d1 on d1.id_ks_waluta=d0.id_ks_waluta and d1.data_kurs-1=d0.data_kurs
                     where d0.nr_tabeli=1
                  ";
      T = ReadField("data_kurs");
      y = ShowM("Czy przepisać kursy walut z dnia " + ToString(T[0]) + " na dzień następny do tabeli nr 2 ?", "Komunikat", 4, 1);
      // Only a result of 6 runs the copy into table 2; any other result moves on to the table-1
      // question.
      if (y == 6)
      {
         ProgressStart();
  
         SqlSetCommand(Xsql, 0);
  
         SqlAddParameter("data", T[0]);
         SqlAddParameterT<Int16>("nr_tabeli", 2);
  
         SqlOpenDml();
  
         ProgressStop();
         GridRefresh("KS04S");
         ShowM("Przepisanie kursów zakończone", "Księgowość", 0, 0);
      }
      else
      {
         // If this answer is not 6 either, nothing is inserted.
         y = ShowM("Czy przepisać kursy walut " + ToString(T[0]) + " na dzień następny do tabeli nr 1 ?", "Komunikat", 4, 1);
         if (y == 6)
         {
            ProgressStart();
  
            SqlSetCommand(Xsql, 0);
  
            SqlAddParameter("data", T[0]);
            SqlAddParameterT<Int16>("nr_tabeli", 1);
  
            SqlOpenDml();
  
            ProgressStop();
            GridRefresh("KS04S");
            ShowM("Przepisanie kursów zakończone", "Księgowość", 0, 0);
         }
      }
    }
  }
}
