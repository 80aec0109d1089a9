/*
 * Runs a sequence of closing steps against the database for the current user: it stamps the user's
 * record with the current time, shows the results of optional control queries, and offers to back
 * up the database. Whether a backup is offered is decided by the result of iksys.kopia_bazy(). The
 * firm code, the presence of a dump_path column and a per-user match against dump_user then choose
 * between the BMUCOPY algorithm and a pg_dump run, and which target path it uses.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Algor.A1.AdminProces{
  public class FINISH : AlgorBase
  {
   public new void A00()
   {
    try
    {
      // Defaults give KOPIA its three fields (time, day text, user flag) and DP its path before
      // the queries below overwrite them.
      KOPIA = Tabl("", "", false);

      DP = Tabl("");

      // Stores the current time, truncated to seconds, in element 15 of the current user's
      // parametry array.
      SqlSetCommand(" UPDATE iksys.users SET parametry[15]=date_trunc('second', now()::timestamp) WHERE user_name=current_user ");
      SqlOpenDml();

      SqlSetCommand(" SELECT idfirm FROM iksys.nf_cnf LIMIT 1 ");
      SqlOpenQuery();
      TFirma = ReadSelect();
      // Only for firm code AST, checks 1 to 5 run in order, and each non-empty result is shown as
      // a separate warning.
      if (TFirma[0] == "AST")
      {

        SqlSetCommand(" SELECT narz.ast_kontrola(1::integer) ");
        SqlOpenQuery();
        KOM = ReadSelect();
        if (IsSelect) { if (Length(KOM[0]) > 0) ShowM("UWAGA \n" + ToString(KOM[0]), "Komunikat", 0, 0); }

        SqlSetCommand(" SELECT narz.ast_kontrola(2::integer) ");
        SqlOpenQuery();
        KOM = ReadSelect();
        if (IsSelect) { if (Length(KOM[0]) > 0) ShowM("UWAGA \n" + ToString(KOM[0]), "Komunikat", 0, 0); }

        SqlSetCommand(" SELECT narz.ast_kontrola(3::integer) ");
        SqlOpenQuery();
        KOM = ReadSelect();
        if (IsSelect) { if (Length(KOM[0]) > 0) ShowM("UWAGA \n" + ToString(KOM[0]), "Komunikat", 0, 0); }

        SqlSetCommand(" SELECT narz.ast_kontrola(4::integer) ");
        SqlOpenQuery();
        KOM = ReadSelect();
        if (IsSelect) { if (Length(KOM[0]) > 0) ShowM("UWAGA \n" + ToString(KOM[0]), "Komunikat", 0, 0); }

        SqlSetCommand(" SELECT narz.ast_kontrola(5::integer) ");
        SqlOpenQuery();
        KOM = ReadSelect();
        if (IsSelect) { if (Length(KOM[0]) > 0) ShowM("UWAGA \n" + ToString(KOM[0]), "Komunikat", 0, 0); }
      }

      // dump_path is read only after information_schema confirms the column exists, so a missing
      // column leaves DP empty instead of failing the query.
      SqlSetCommand(" select exists "
                  + "(select 1 from information_schema.columns cm where cm.table_schema='public' and cm.table_name='firma' and column_name='dump_path' )");
      SqlOpenQuery();
      TPOLE = ReadSelect();
      if (TPOLE[0])
      {
        SqlSetCommand(" SELECT dump_path FROM firma LIMIT 1 ");
        SqlOpenQuery();
        DP = ReadSelect();
      }
      else
        DP = Tabl("");


      // Returns the last dump time as text (empty when null), a days-ago phrase (1 day gives '1
      // dzień temu', 3 gives '3 dni temu'), and whether the user's osoba case-insensitively
      // matches '^(' + dump_user + ')'.
      SqlSetCommand(" select coalesce(date_trunc('second', d_dump_ost::timestamp)::text,'')" +
                   ",case when d_dump_ost::date-now()::date is null then ''" +
                   " when now()::date-d_dump_ost::date=1 then '1 dzień temu '" +
                   " else now()::date-d_dump_ost::date||' dni temu ' end" +
                   ",coalesce((select osoba from iksys.users where user_name=(select current_user)) ~* ('^('||dump_user||')'),false) from firma limit 1 ");
      SqlOpenQuery();
      KOPIA = ReadSelect();


      // A false S[0] suppresses every copy prompt below.
      SqlSetCommand(" SELECT iksys.kopia_bazy()");
      SqlOpenQuery();
      S = ReadSelect();

      if (IsEmpty(DP[0]))
      {
        // Firm DME gets no prompt; demo_active() runs instead.
        if (TFirma[0] != "DME")
        {
          if (S[0])
          {
            if (IsEmpty(KOPIA[0]))
            {
              k = ShowM("Czy wykonać kopię bazy ?", "Kopia bazy", 4, 1);
            }
            else
              k = ShowM("Ostatnia kopia była wykonana w " + KOPIA[0] + "\n" + KOPIA[1] + "\n Czy wykonać kopię bazy ?", "Kopia bazy", 4, 1);


            // Only answer code 6 starts the copy.
            if (k == 6)
            {
              RunAlgor("BMUCOPY");
            }
          }
        }
        else
        {
          SqlSetCommand(" SELECT demo_active() ");
          SqlOpenDml();
        }
      }
      else
      {
        if (S[0])
        {
          if (IsEmpty(KOPIA[0]))
          {
            k = ShowM("Czy wykonać kopię bazy ?", "Kopia bazy", 4, 1);
          }
          else
            k = ShowM("Ostatnia kopia była wykonana w " + KOPIA[0] + "\n" + KOPIA[1] + "\n Czy wykonać kopię bazy ?", "Kopia bazy", 4, 1);

          if (k == 6)
          {
            i = 0;
            // The loop ends only when i becomes 1, either after a dump starts or when the user
            // declines to retry.
            while (i < 1)
            {
              SqlSetCommand(" SELECT * FROM iksys.proces_w_tle()");
              SqlOpenQuery();
              W = ReadSelect();
              // Any non-empty result from proces_w_tle counts as the database being busy.
              if (W[0] != "")
              {
                k = ShowM("Aktualnie baza danych jest zajęta \nCzy spróbować jeszcze raz uruchomić wykonanie kopii?", "Kopia bazy", 4, 1);
                if (k != 6) i = 1;
              }
              else
              {
                i = 1;
                // Users matching dump_user dump to the firm's dump_path; others use EdPrimoPath,
                // or pathEden when that path contains "..".
                if (KOPIA[2])
                {
                  RunPgDump("pg_dump_9_5.zip", DP[0]);
                }
                else
                {
                  par = GetPath("EdPrimoPath");
                  if (Contains(par, "..")) par = GetPath("pathEden");
                  RunPgDump("pg_dump_9_5.zip", par);
                }
              }
            }
          }
        }
      }
    }
    catch (Exception er)
    {
      // Any exception stops the remaining steps and shows only its message.
      ShowM("Błąd \n" + er.Message, "Komunikat", 0, 0);
    }
   }
  }
}
