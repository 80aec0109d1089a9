/*
 * Imports accounting documents from DBF rows into ks_velsavik headers and their ks_dekret
 * postings. A00 asks whether to load a whole folder or one note and fills the "DBF" grid. It then
 * asks which source document symbol to import and which sl_sd symbol to assign. While inserting,
 * it disables the wzornik trigger on ks_dekret. A finally block turns the trigger back on,
 * recalculates the month's document status and stops the progress display, so these steps run even
 * when an insert throws. Shared fields such as rok, mc, ksiegi, TVelsavikId and lp carry state
 * between loop iterations.
 */
using QualaTro.Algor.F1.KsDbf;
namespace QualaTro.Algor.F1.KsDbf
{
    public partial class DBFIMPCHE: AlgorBase
    {
        public void A00()

        {
            // rmc joins two characters of rokKal, taken from index 2, with mcKal left-padded with
            // "0" to two digits (month 3 becomes "03"), and is passed to both loaders.
            rmc = Substring(ToString(rokKal, null), 2, 2) + PadLeft<string>(ToString(mcKal, null), 2, "0");
            string wybor = "Tak";
            // Cancel or an empty answer leaves before anything is loaded.
            wybor = MyInputBox("ComboBox", "Proszę wybrać rodzaj wczytania.", wybor, " select 'Tak' as v,'Wczytaj cały katalog.' as k union select 'Nie' as v, 'Wczytaj pojedynczą notę' as k ");
            if(wybor == "Cancel" || IsEmpty(wybor)){
                return;
            }
            if(wybor == "Tak"){
                // For a whole folder, the path comes from the ks_excel_imp row whose id is
                // selected in the KF10I toolbar combo.
                id_alg = GetToolStripValue("KF10I", "KF10I_combo");
                SqlSetCommand(" SELECT path frOM ks_excel_imp WHERE id=:alg::bigint ", 0);
                SqlAddParameterT<long>("alg", id_alg);
                SqlOpenQuery(0, null);
                PATH = (object[])ReadSelect(0);
                n = PathDbfToDtv(PATH[0], "DBF", 0, 10, "", rmc, "sdowo,ndowo,warix,lporz", "", true);
            }else{
                n = DbfToDtv("", "DBF", 0, 10, "", rmc, "sdowo,ndowo,warix,lporz", "");
            }
            // Both loaders return n; zero means nothing was opened, so the import stops here.
            if(n == 0){
                ShowM("Plik nie został otworzony", "Import", 0);
                return;
            }
            sd = "74";
            sd_new = "";
            // Only grid rows whose field 6 equals this symbol are imported; the default is "74".
            sd = MyInputBox("TextBox", "Wprowadź symbol dowodu:", sd, "");
            if(sd == "Cancel" || IsEmpty(sd)){
                return;
            }
            sd_new = "P74";
            sd_new = MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu:", sd_new, " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd order by v");
            if(sd_new == "Cancel" || IsEmpty(sd_new)){
                return;
            }
            // The id and koszty of the new symbol for the booking year are written into every
            // header.
            SqlSetCommand(" SELECT id, koszty FROM sl_sd WHERE sd =:sdowo AND rok=:_r ", 0);
            SqlAddParameter("sdowo", sd_new);
            SqlAddParameter<short>("_r", rok);
            SqlOpenQuery(0, null);
            TSdId = (object[])ReadSelect(0);
            ProgressStart();
            // The trigger is disabled before the try block, so the finally block that re-enables
            // it covers every insert.
            SqlSetCommand(" ALTER TABLE ks_dekret disable trigger wzornik ", 0);
            SqlOpenDml();
            try
            {
            r = DTVCount("DBF");
            if(r > 0){
                // Grid keys are read by 1-based position, from 1 to r inclusive.
                for(int i = 1; i <= r; i++){
                    keyV = DTVReadKeyV("DBF", i);
                    tab = DTVTabl("DBF", keyV);
                    if(ToString(tab[6]) == ToString(sd)){
                        // A date starting with "9600" is replaced by the last day of the booking
                        // month. For example, rok 2024 and mc 2 give "2024-02-29". Any other date
                        // gets the century "20" prefixed.
                        if(StartsWith(tab[14], "9600")){
                            tab[14] = ToString(rok, null) + "-" + PadLeft<string>(ToString(mc, null), 2, "0") + "-" + ToString(DaysInMonth((int)rok, (int)mc), null);
                        }else{
                            tab[14] = "20" + tab[14];
                        }
                        // Dates in fields 16 and 17 that are two characters or shorter, or equal
                        // to "960000", are cleared instead of prefixed.
                        if(Length(tab[16]) > 2 && tab[16] != "960000"){
                            tab[16] = "20" + tab[16];
                        }else{
                            tab[16] = "";
                        }
                        if(Length(tab[17]) > 2 && tab[17] != "960000"){
                            tab[17] = "20" + tab[17];
                        }else{
                            tab[17] = "";
                        }
                        // Rows typed R or D open a new document header. Every other row is a
                        // posting attached to the most recently opened header through TVelsavikId and
                        // numbered by lp. Row order therefore matters, which is why the DBF is
                        // read sorted by sdowo,ndowo,warix,lporz.
                        if(tab[2] == "R" || tab[2] == "D"){
                            // The header id is taken from the sequence first, so the same value
                            // can be bound to the header and to every posting that follows it.
                            SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ", 0);
                            SqlOpenQuery(0, null);
                            TVelsavikId = (object[])ReadSelect(0);
                            // The contractor is reset for each header, so postings only inherit
                            // the contractor matched for their own header.
                            id_kontr = NULL;
                            zlepr = NULL;
                            // The NIP from field 15 is matched after its hyphens are removed.
                            sk = @"
                              select kp.id
                              from kontr k
                              join kontr_perso kp on k.id = kp.id_kontr and k.nip=replace(:nip,'-','')
                           ";
                            SqlSetCommand(sk);
                            SqlAddParameter("nip", tab[15]);
                            SqlOpenQuery(0, null);
                            TKontr = (object[])ReadSelect(0);
                            // IsSelect reports that a contractor row was found; only then are
                            // id_kontr and zlepr "K" set.
                            if(IsSelect){
                                id_kontr = TKontr[0];
                                zlepr = "K";
                            }
                            s1 = @"
                              INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
                              koszty, status, lporz, id_ks_oddzial, nr_dowodu, opis, id_kontr_perso, zlepr)
                              VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat::date, :kos,2, 0,
                              (SELECT id from ks_oddzial LIMIT 1),:nrdow, :opis, :id_ko, :zlp)
            
                           ";
                            SqlSetCommand(s1);
                            SqlAddParameterT<long>("iddow", TVelsavikId[0]);
                            SqlAddParameterT<long>("_k", ksiegi);
                            SqlAddParameterT<long>("_r", rok);
                            SqlAddParameterT<long>("_m", mc);
                            SqlAddParameterT<long>("_rk", rokKal);
                            SqlAddParameterT<long>("_mk", mcKal);
                            SqlAddParameterT<long>("idsd", TSdId[0]);
                            SqlAddParameterT<string>("dat_t", tab[16]);
                            SqlAddParameterT<string>("dat_v", tab[17]);
                            SqlAddParameterT<string>("dat", tab[14]);
                            SqlAddParameter("kos", TSdId[1]);
                            SqlAddParameter("nrdow", tab[13]);
                            SqlAddParameter("opis", tab[18]);
                            SqlAddParameterT<long>("id_ko", id_kontr);
                            SqlAddParameterT<string>("zlp", zlepr);
                            SqlOpenDml();
                            // Posting numbering restarts at 1 for each header, giving 1, 2, 3
                            // within one document.
                            lp = 1;
                        }else{
                            // A posting takes its operation, account and amount from fields 10, 11
                            // and 12, and its date and number from the same fields as the header.
                            s2 = @"
                                 INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, nr_dowodu, opis, mc, id_kontr_perso, zlepr)
                                 VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat::date, :nr_velsavik, :op, :m, :id_ko, :zlp)
                              ";
                            SqlSetCommand(s2);
                            SqlAddParameterT<long>("iddow", TVelsavikId[0]);
                            SqlAddParameter("_lp", lp);
                            SqlAddParameter("oper", tab[10]);
                            SqlAddParameterT<long>("_r", rok);
                            SqlAddParameterT<long>("_k", ksiegi);
                            SqlAddParameter("kon", tab[11]);
                            SqlAddParameter("kwot", tab[12]);
                            SqlAddParameterT<string>("dat", tab[14]);
                            SqlAddParameter("nr_velsavik", tab[13]);
                            SqlAddParameter("op", tab[18]);
                            SqlAddParameterT<long>("m", mc);
                            SqlAddParameterT<long>("id_ko", id_kontr);
                            SqlAddParameterT<string>("zlp", zlepr);
                            SqlOpenDml();
                            lp = lp + 1;
                        }
                    }
                }
            }
            }
            finally
            {
            SqlSetCommand(" ALTER TABLE ks_dekret enable trigger wzornik ", 0);
            SqlOpenDml();
            // The monthly status function runs only after the trigger is enabled again, for the
            // same year, month and ksiegi used by the inserts.
            SqlSetCommand(" select  modulf1.dowody_status_mc(:_rok::int2,:_mc::int2,:_ksiegi::int2) ", 0);
            SqlAddParameterT<long>("_rok", rok);
            SqlAddParameterT<long>("_mc", mc);
            SqlAddParameterT<long>("_ksiegi", ksiegi);
            SqlOpenDml();
            ProgressStop();
            }
            // This message appears only when the loop finished without an exception.
            ShowM("Import zakończony", "Import", 0);
        }
    }

}
