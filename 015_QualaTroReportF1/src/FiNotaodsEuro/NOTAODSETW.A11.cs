/*
 * Turns each input row t1 into one line of an interest note, grouping rows by contractor. A new
 * contractor key resets the per-contractor counters and totals, numbers a new note, prints its
 * header and, when zapis is set, inserts a header record. Every row then prints a detail line,
 * optionally inserts a detail record and adds its amounts to the running totals. TID links each
 * detail insert to the last header insert.
 */
using System;
using System.Runtime.InteropServices;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
  public partial class NOTAODSETW:ReportBase
    {
      public void A11()
      {
          /*klucz kontrahent nowy*/
          kontr_new = Substring(t1[15], 0, 45);

          c = ",";

          if (kontr_new != kontr_old)
          {
              /*dla nowego klucza wgrywam*/
              kontr_old = kontr_new;
              lp = 0;
              kw_zap = 0.0M;
              kw_ods = 0.0M;
              kw_zap2 = 0.0M;
              kw_ods2 = 0.0M;
              Kont = t1[1];

              // "#" in the rodz_nr template is replaced by the current nr_noty before Tabl is
              // applied.
              NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));

              // lp_kontr is read before the increment below, so c_kontr holds the count from
              // before this contractor.
              c_kontr = ToString(lp_kontr);

              b = false;

              lp_kontr = lp_kontr + 1;
              LineMove(2, 1);
              DruY("k01", "_" + NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]);

              if (zapis){
                   // The id is fetched from the sequence before the header insert. It stays in TID
                   // for the detail inserts of every later row with this key.
                   SqlSetCommand( " SELECT nextval('ks_notaods_id_seq') ");

                   SqlOpenQuery(5);
                   TID = (object[])ReadSelect(5);
                   SqlSetCommand(s_g);
                   SqlAddParameter("TID",TID[0]);
                   SqlAddParameter("rok_kal",rok_zapis);
                   SqlAddParameter("mc_kal",mc_zapis);
                   SqlAddParameter("nr_noty",nr_noty);
                   SqlAddParameter("NR",NR[0]);
                   SqlAddParameter("rodz_faktur",rodz_faktur);
                   SqlAddParameter("Kont7",Kont[7]);
                   SqlAddParameterT<long>("Kont8",Kont[8]);
                   SqlAddParameter("dzien",dzien);
                   SqlOpenDml();
              }

              // nr_noty advances whether or not zapis is set.
              nr_noty = nr_noty + 1;
          }
          // lp restarts at 0 for each new key, so the first row of a contractor prints as 1.
          lp = lp + 1;
          DruP("p01",lp,t1[2],t1[3],t1[4],t1[5],t1[7],t1[6],t1[8],t1[26],t1[28],t1[29],t1[30],t1[31],t1[32]);

          if (zapis){
               SqlSetCommand(s_p);
               SqlAddParameter("TID",TID[0]);
               SqlAddParameter("id_dekret",t1[19]);
               SqlAddParameter("id_rozrachunki",t1[20]);
               SqlAddParameter("konto",t1[13]);
               SqlAddParameter("nr_dowodu",t1[2]);
               SqlAddParameter("kwota",t1[6]);
               SqlAddParameter("d_dowodu",t1[3]);
               SqlAddParameter("term_p",t1[4]);
               SqlAddParameter("d_zaplaty",t1[5]);
               SqlAddParameter("dni_zwloki",t1[7]);
               SqlAddParameter("k_odsetek",t1[8]);
               SqlAddParameter("id_ks_waluta",t1[25]);
               SqlAddParameterT<DateTime>("data_kurs",t1[30]);
               SqlAddParameterT<short>("nr_tabeli",t1[31]);
               SqlAddParameter("kurs",t1[32]);
               SqlAddParameter("kwotaw",t1[26]);
               SqlAddParameter("k_odsetekw",t1[28]);
               SqlOpenDml();
          }

          // These totals were reset when the key changed, so they sum only the current
          // contractor's rows.
          kw_zap = kw_zap+t1[6];
          kw_zap2 = kw_zap2+t1[26];
          kw_ods = kw_ods+t1[8];
          kw_ods2 = kw_ods2+t1[28];

      }
    }
}
