/*
 * Imports accounting entries from a DBF file into the current period under a symbol that the user
 * picks. The file is loaded into the "DBF" table, and the user gives the old symbol to look for
 * and the new one to book under. The new symbol must exist in sl_sd for the current year, and
 * modulf1.kasowanie then runs for the period and that symbol. Matching rows are inserted into
 * ks_velsavik headers and ks_dekret lines while the wzornik trigger is off. The finally block
 * turns the trigger back on and calls modulf1.zsz_ks_velsavik_sd.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KsDbf
{
    public class FOBRIMP : AlgorBase
    {
        /// <summary>
        /// Runs the whole import in one pass; each early return happens before any database write.
        /// </summary>
        public void A00()
        {
            // Captured once here and passed as _d to modulf1.zsz_ks_velsavik_sd in the finally
            // block.
            _d = Data();
            // Builds the two-digit year plus zero-padded month shown in the prompt, e.g. rokKal
            // 2024 and mcKal 3 give "24" + "03" = "2403", displayed as "202403".
            rmc = ( Substring( ToString( rokKal, null ), 2, 2 ) + PadLeft( ToString( mcKal, null ), 2, "0" ) );
            lp = 0;
            // A result of 0 means the file was not loaded, so nothing else runs.
            n = DbfToDtv("", "DBF",                   0,            10, "",      "FOBR", "sd,nd,lp", "");
            if ( n == 0 )
            {
                ShowM("Plik nie został otworzony", "Import", 0 );
                return ;
            }
            sd =      "";
            sd_new =  "";
            sd = MyInputBox("TextBox", "Wprowadź poprzedni symbol dowodu:", sd, "");
            // The input box returns "Cancel" on cancel; that or an empty answer stops before any
            // data is changed.
            if ( sd == "Cancel" || IsEmpty( sd ) )
            {
                return;
            }
            sd_new = sd;
            sd_new = MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu: Dopisanie nastąpi w 20" + rmc, sd_new,
                " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd order by v");
            if ( sd_new == "Cancel" || IsEmpty( sd_new ) )
            {
                return;
            }
            SqlSetCommand(  " SELECT id, koszty,numrm FROM sl_sd WHERE sd =:sdowo AND rok=:_r " , 0);
            SqlAddParameterT<string>("sdowo",sd_new);
            SqlAddParameter<short>("_r",rok);
            SqlOpenQuery(0, null);
            // TSdId holds id, koszty and numrm at indexes 0, 1 and 2; later inserts read them by
            // index.
            TSdId = ReadSelect(0);
            if (!IsSelect)
            {
                ShowM("Brak symbolu dowodu w bieżącym roku", "Import", 0);
                return;
            }
            ProgressStart();
            // Runs for the target year, month, symbol id and ksiegi before the loop inserts
            // anything.
            SqlSetCommand(  " SELECT modulf1.kasowanie(:_r::smallint, :_m::smallint, :_id_sd::bigint, :_k::smallint)" , 0);
            SqlAddParameter<short>("_r",rok);
            SqlAddParameter<short>("_m",mc);
            SqlAddParameter("_id_sd",TSdId[0]);
            SqlAddParameter("_k",ksiegi);
            SqlOpenDml();
            // The wzornik trigger on ks_dekret is switched off for the bulk insert and switched
            // back on after the loop, also when an insert fails in between.
            SqlSetCommand(  " ALTER TABLE ks_dekret disable trigger wzornik " , 0);
            SqlOpenDml();
            try
            {
            // Rows are read by key index from 1 to DTVCount inclusive.
            r = DTVCount("DBF");
            for (int by = 1; by <= r; by ++)
            {
                keyV = DTVReadKeyV("DBF", by);
                tab = DTVTabl("DBF", keyV);
                // Only rows whose column 3 equals the old symbol are imported; other rows are
                // skipped.
                if ( tab[3] == ToString( sd ) )
                {
                    // A date column starting with "9600" is replaced by the last day of the
                    // period, e.g. rok 2024 and mc 2 give "2024-02-29".
                    if ( StartsWith( tab[5], "9600" ) )
                    {
                        tab[5] = ( ToString( rok, null ) + "-" + PadLeft( ToString( mc, null ), 2, "0" ) + "-" + ToString( DaysInMonth( (int)( rok ), (int)( mc ) ), null ) );
                    }
                    else
                    {
                        // Other dates get a "20" prefix, so a value 23-05-10 becomes 2023-05-10.
                        tab[5] =  "20" + tab[5];
                    }
                    // A row with column 6 equal to 1 opens a new header. The rows after it are
                    // booked under that header's id until the next such row.
                    if ( tab[6] == 1 )
                    {
                        // Gives the next document number for the symbol: max+1, counted per year
                        // when numrm is 'R' and per month and year when it is 'M'. With no
                        // existing documents, coalesce gives 0+1 = 1.
                        string sqlNr = "SELECT coalesce(max(velsavik.ndowo),0)+1  AS ndowo\r\n" +
                            "            \t\t\t\tFROM ks_velsavik velsavik\r\n" +
                            "            \t\t\t\tJOIN sl_sd sd ON sd.id = velsavik.id_sl_sd AND velsavik.id_sl_sd = :_id AND\r\n" +
                            "            \t\t\t\tCASE WHEN sd.numrm = 'R' THEN velsavik.rok = :_r and velsavik.ksiegi=:_k\r\n" +
                            "            \t\t\t\tWHEN sd.numrm = 'M' THEN velsavik.mc = :_m AND velsavik.rok = :_r and velsavik.ksiegi=:_k END\r\n" +
                            "            \t\t\t\t";
                        SqlSetCommand(  sqlNr , 0);
                        SqlAddParameter("_id",TSdId[0]);
                        SqlAddParameter("_numrm",TSdId[2]);
                        SqlAddParameter("_k",ksiegi);
                        SqlAddParameter<short>("_r",rok);
                        SqlAddParameter<short>("_m",mc);
                        SqlOpenQuery(0, null);
                        object[] nrVelsavik = ReadSelect(0);
                        // The id is taken from the sequence before the insert so the header and
                        // its ks_dekret lines share the same value.
                        SqlSetCommand(  " SELECT nextval('ks_velsavik_id_seq') " , 0);
                        SqlOpenQuery(0, null);
                        TVelsavikId = ReadSelect(0);
                        s1 = "\r\n" +
                            "                              INSERT INTO ks_velsavik (id    ,ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,\r\n" +
                            "                              koszty, status, lporz,                      id_ks_oddzial, nr_dowodu, opis)\r\n" +
                            "                              VALUES             (:iddow,   :_k, :_r, :_m,   :_rk,   :_mk,    :idsd, :dat::date,\r\n" +
                            "            \t\t\t  :kos,      2,     0,(SELECT id from ks_oddzial LIMIT 1), :_ndow, :opis)\r\n" +
                            "            \r\n" +
                            "                           ";
                        SqlSetCommand(  s1 );
                        SqlAddParameter("iddow",TVelsavikId[0]);
                        SqlAddParameter("_k",ksiegi);
                        SqlAddParameter<short>("_r",rok);
                        SqlAddParameter<short>("_m",mc);
                        SqlAddParameter<short>("_rk",rokKal);
                        SqlAddParameter<short>("_mk",mcKal);
                        SqlAddParameter("idsd",TSdId[0]);
                        SqlAddParameter("dat",tab[5]);
                        SqlAddParameter("kos",TSdId[1]);
                        SqlAddParameter("opis",tab[10]);
                        SqlAddParameter("_ndow",nrVelsavik[0]);
                        SqlOpenDml();
                        lp = 1;
                    }
                    // Each line reuses TVelsavikId from the most recent header and takes its order
                    // number, operation, account and amount from columns 6, 12, 2 and 13.
                    s2 = "\r\n" +
                        "                                 INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, opis, mc )\r\n" +
                        "                                 VALUES                (   :iddow, :_lp, :oper, :_r,    :_k,  :kon, :kwot,     :dat,  :op,:_m)\r\n" +
                        "                              ";
                    SqlSetCommand(  s2 );
                    SqlAddParameter("iddow",TVelsavikId[0]);
                    SqlAddParameter("_lp",tab[6]);
                    SqlAddParameter("oper",tab[12]);
                    SqlAddParameter<short>("_r",rok);
                    SqlAddParameter("_k",ksiegi);
                    SqlAddParameter("kon",tab[2]);
                    SqlAddParameter("kwot",tab[13]);
                    SqlAddParameter("dat",tab[5]);
                    SqlAddParameter("op",tab[10]);
                    SqlAddParameter<short>("_m",mc);
                    SqlOpenDml();
                }
            }
            }
            finally
            {
            // Runs even when an insert throws, so the trigger is switched back on before the
            // exception leaves the method.
            SqlSetCommand(  " ALTER TABLE ks_dekret enable trigger wzornik " , 0);
            SqlOpenDml();
            // Called after the trigger is back on, for the same symbol id, period and ksiegi used
            // for the deletion, plus the date captured at the start.
            SqlSetCommand(  " select  modulf1.zsz_ks_velsavik_sd(:_id_sd::bigint,:_r::int2,:_m::int2,:_k::int2,:_d::date)" , 0);
            SqlAddParameter<short>("_m",mc);
            SqlAddParameter<short>("_r",rok);
            SqlAddParameter("_id_sd",TSdId[0]);
            SqlAddParameter("_k",ksiegi);
            SqlAddParameter("_d",_d);
            SqlOpenDml();
            ProgressStop();
            }
            // Reached only when the loop and the finally block finish without an exception.
            ShowM("Import zakończony", "Import", 0);
        }
    }
}
