/*
 * Runs at startup: it records details of the client machine against the current database user,
 * removes locks held by users with no session, and then shows a series of notices. These notices
 * cover pending sales invoices, new update notes, failed or overdue backups and general messages.
 * Last, it may trigger a one-off refresh. Every database step goes through the base class:
 * SqlSetCommand sets the text, SqlAddParameterT binds values, and SqlOpenQuery with ReadSelect or
 * SqlOpenDml runs it. Slot 0 is reused for the single-row reads, while the update-note loop reads
 * slot 1.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.A1.Administracja
{
    public class FIRSTALGOR : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand(@"SELECT id_kontr_perso_var_view, id_kontr_perso_tekst FROM firma limit 1");
            SqlOpenQuery(0);
            KOM = ReadSelect(0);
            // Stores the first column under a view key so that code reading
            // ":id_kontr_perso_var_view" later sees the company setting.
            SaveView(":id_kontr_perso_var_view", KOM[0].ToString());

            SqlSetCommand(@" SELECT idfirm FROM iksys.nf_cnf LIMIT 1");
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);

            // Each ReadView result is indexed with [0] when it is bound to the UPDATE below.
            T1 = ReadView(":version");
            T1 = ReadView(":version");
            T2 = ReadView(":operatingSystem");
            T3 = ReadView(":rozdzielczosc");
            T4 = ReadView(":screen");
            var dev = ReadView(":dev");

            string is64 = "";
            // If the bitness check throws, a marker text is stored instead, so the UPDATE still
            // gets a value.
            try
            {
                if (Environment.Is64BitOperatingSystem) is64 = "64-bit";
                else is64 = "32-bit";
            }
            catch
            {
                is64 = "Is64-niewiadomo";
            }

            string npgsql = "";
            try
            {
                // Loads Npgsql.dll by a relative path and takes its assembly version; any failure
                // leaves an empty string.
                npgsql = System.Reflection.Assembly.LoadFrom(@"Npgsql.dll").GetName().Version.ToString();
            }
            catch
            {
                npgsql = "";
            }

            string fork = "Framework:";
            string release = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
            try
            {
                // Reads the 32-bit view of HKLM. If the subkey or value is absent, the null
                // dereference throws and the catch keeps just the "Framework:" prefix.
                fork = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey(release).GetValue("Version").ToString();
                fork = "Framework:" + fork;
            }
            catch
            {
                fork = "Framework:";
            }

            alg = "c#";
            par =GetPath("UpdateFileName");
            // parametry[1] keeps its value or defaults to '1', and [19] and [20] are assigned to
            // themselves so they stay unchanged. The client address and backend pid come from the
            // server session, and [3] is left alone because the update-note step below relies on
            // it.
            SqlSetCommand(@" UPDATE iksys.users SET parametry[1]=coalesce(parametry[1],'1'), parametry[2]=inet_client_addr(),parametry[4]=:_alg,parametry[5]=:_ver,parametry[6]=date_trunc('second', now()::timestamp),parametry[7]=:_path,parametry[8]=:_os,parametry[10]=:_dim, parametry[11]=:_screen,parametry[12]=pg_backend_pid(),parametry[13]=:_dev,parametry[15]=null,parametry[16]=:_is64,parametry[17]=:_npgsql,parametry[18]=:_fwork::text,parametry[19]=parametry[19],parametry[20]=parametry[20] WHERE user_name=current_user");
            SqlAddParameterT<string>("_ver", T1[0]);
            SqlAddParameterT<string>("_alg", alg);
            SqlAddParameterT<string>("_path", par);
            SqlAddParameterT<string>("_os", T2[0]);
            SqlAddParameterT<string>("_dim", T3[0]);
            SqlAddParameterT<string>("_screen", T4[0]);
            SqlAddParameterT<string>("_dev", dev[0]);
            SqlAddParameterT<string>("_is64", is64);
            SqlAddParameterT<string>("_npgsql", npgsql.ToString());
            SqlAddParameterT<string>("_fwork", fork);
            SqlOpenDml();

            // Deletes panel and row locks whose owner has no session in the current database among
            // the users listed in iksys.users.
            s1 = @"
            	 delete from iksys.locked_panel where user_name not in ( SELECT usename
            		 	                                                 FROM iksys.v_user_stats
            		 	                                                 WHERE datname = current_database() AND usename in (select user_name from iksys.users) );

            		delete from iksys.locked_row where user_name not in ( SELECT usename
            			                                                  FROM iksys.v_user_stats
            			                                                  WHERE datname = current_database() and usename in (select user_name from iksys.users) );
            		";
            SqlSetCommand(s1);
            SqlOpenDml();

            // The invoice reminder only runs for company codes ZGK and DEM.
            if (TFirma[0] == "ZGK" || TFirma[0] == "DEM" )
            {
                // Counts non-cancelled invoices with a confirmation status whose osoba_potw
                // matches the current user by regex.
                s1 = @" SELECT count(*) 
                        FROM mg_sprzedaz
			WHERE osoba_potw ~ current_user AND status_potw is not null AND anul<>true
			    ";

                SqlSetCommand(s1);
                SqlOpenQuery(0);
                IL = ReadSelect(0);
                komunikat = "Masz " + IL[0] + " faktury sprzedaży do potwierdzenia.";
                if (IL[0] != 0) ShowM(komunikat, "Komunikat", 0, 2);
            }

            // The function receives the last update id already shown to this user, taken from
            // parametry[3], or 0 when none is stored.
            SqlSetCommand(@"select _id,now()::date,_opis  from iksys.aktualizacje_wyswietl(coalesce((select parametry[3]::bigint from iksys.users where user_name=current_user),0))");
            SqlAddParameterT<string>("_wersja", T1[0]);
            SqlOpenQuery(1);
            dynamic AKT;
            while (SqlRead(1, out AKT))
            {
                // Each row with a non-zero id is shown and then written to parametry[3], so the
                // next start passes the latest id shown.
                if (AKT[0] != 0)
                {
                    ShowHtml(800, 600, "Aktualizacja - Komunikaty dostępne są w punkcie Użytkownicy-> Użytkownicy -> Historia aktualizacji", AKT[2]);
                    SqlSetCommand(@"update iksys.users set parametry[3]=:_id where user_name=current_user");
                    SqlAddParameterT<long>("_id", AKT[0]);
                    SqlOpenDml();
                }
            }

            // Backup checks are skipped for company code DME.
            if (TFirma[0] != "DME" )
            {
                // Checks that the dump_error column exists before selecting it, so databases
                // without the column skip the error check.
                SqlSetCommand(@"select exists (select 1 from information_schema.columns cm where cm.table_schema='public' and cm.table_name='firma' and column_name='dump_error' )");
                SqlOpenQuery(0);
                TPOLE = ReadSelect(0);

                if (TPOLE[0])
                {
                    SqlSetCommand(@" select dump_error from firma limit 1 ");
                    SqlOpenQuery(0);
                    KOPIA = ReadSelect(0);

                    if (IsEmpty(KOPIA[0]) == false)
                    {

                        ShowHtml(800, 600, "Komunikaty", "<b><center>UWAGA BŁAD KRYTYCZNY <br/> BŁĄD WYKONANIA KOPII <br/>" +
                                         "Ostatnia kopia nie wykonała się prawidłowo </center> "
                                         + KOPIA[0] + "</b>");
                        // Besides the on-screen alert, the dump error text is also mailed.
                        MailAlgor("PG_DUMP ERROR", KOPIA[0]);
                    }
                }
            

                // The first column is the number of days overdue: today minus (last dump date +
                // period days), or 0 when no dump is recorded. For example, with a weekly period
                // (8 days) and a last dump 10 days ago, it gives 2, which triggers the warning. On
                // a Monday a work-day period allows 3 days, to cover the weekend.
                s1 = @" select coalesce(now()::date-((d_dump_ost::date+(case when dump_powt='1 month' then 30+1 
                                                                             when dump_powt='1 week' then 7+1 
                                                                             when dump_powt='1 day' then 1 
                                                                             when dump_powt='1 work day' and EXTRACT(dow from now()) = 1 then 3 
                                                                             when dump_powt='1 work day' and EXTRACT(dow from now()) != 1 then 1 
                                                                        else 1 end)*interval'1 day'))::date,0),date_trunc('second', d_dump_ost::timestamp), 
                                  case when d_dump_ost::date-now()::date is null then '' 
                                       when now()::date-d_dump_ost::date=1 then '1 dzień temu ' 
                                  else now()::date-d_dump_ost::date||' dni temu ' end,
                                  coalesce((select osoba from iksys.users where user_name=current_user and drugie_haslo is not null),'') 
                            from firma limit 1 
				 ";
                SqlSetCommand(s1);
                SqlOpenQuery(0);
                KOPIA = ReadSelect(0);

                // Warns only when the backup is overdue and a last-dump timestamp exists.
                if (KOPIA[0] > 0 && IsEmpty(KOPIA[1]) == false)
                {
                    k = ShowM("UWAGA!!! \n Ostatnia kopia była wykonana w " + KOPIA[1] + "\n" + KOPIA[2] + "\n  ", "Kopia bazy", 0, 3);
                }
            }

            s1 = "select iksys.komunikaty()";
            SqlSetCommand(s1);
            SqlOpenQuery(0);
            KOM = ReadSelect(0);
            // Shows the general messages only when the function returns non-empty text.
            if(KOM[0]!="")
                ShowHtml(800, 600, "Komunikaty",KOM[0]);

            // Compares parametry[20] with the third dot-separated part of the version written to
            // parametry[5] above. For example, a stored value of 340 and a version of 2.1.345 give
            // 340<=345, which is true. A missing user row gives false through coalesce.
            SqlSetCommand(@"select coalesce(valid_integer(coalesce(parametry[20],''),'999999999')<=valid_integer(split_part(parametry[5],'.',3),'0'),false) from iksys.users where  user_name=current_user ");
            SqlOpenQuery(0);
            KOM = ReadSelect(0);
            if (KOM != null && KOM[0])
            {
                RefreshDTVRun();
                // Clearing parametry[20] makes the refresh run only once for that stored value.
                SqlSetCommand(@"update iksys.users set parametry[20]=null where user_name=current_user");
                SqlOpenDml();
            }
        }
    }
}
