/*
 * After the user confirms, looks up the ten-digit tax number of each selected contractor with
 * BirSearchNip and writes the returned unit type into kontr, refreshing that grid row after each
 * update.
 */
namespace QualaTro.Algor.F1.Ksiegowosc {
    public class BKS01F1: AlgorBase {
        public void A00() {
            y = ShowM("Zaktualizować pole Typ Jednostki \n limit 1000 kontrahentów","Komunikat",4,1);
            // Only the answer 6 continues; any other answer ends without changes.
            if(y == 6) {
                st = GridSelRow("KS01");
                // With no grid selection, the current record's id is used as the list.
                if(IsEmpty(st)) {
                    T = (object[])ReadField("id");
                    st = ToString(T[0]);
                }
                // Drops dashes, spaces and dots, then takes the first ten-digit run, so
                // "123-45.678 90" becomes "1234567890"; ids arrive as one comma-separated string.
                s1 = "select id,substring(regexp_replace(nip,'-| |[.]',''::text,'g') from '[0-9]{10}') from kontr where id = any(string_to_array(:_ids::text,',')::bigint[]) "+
                    " order by  nip limit 1000";
                SqlSetCommand(s1);
                SqlAddParameterT<string>("_ids", st + "");
                SqlOpenQuery(1);
                dynamic row;
                while(SqlRead(1,out row)) {
                    if(!IsEmpty(row[1])) {
                        T1 = BirSearchNip(row[1]);
                        // Element 9 is read as the type, so the result needs more than nine
                        // entries.
                        if(TablCount(T1)>9) {
                            SetCursor(2, " Sprawdzanie NIP ", row[1], 2);
                            // Only a value matching f, p, lp or lf replaces a stored type that
                            // matches none of them; while it runs, user triggers other than
                            // zzzarch_kontr are off.
                            SqlSetCommand(@"ALter table kontr disable trigger user; alter table kontr enable trigger zzzarch_kontr; update kontr set typ_jednostki=:_typ::text where id=:_id::bigint and coalesce(typ_jednostki,'')!~'f|p|lp|lf' and coalesce(:_typ::text,'')~*'f|p|lp|lf' and coalesce(typ_jednostki,'')<>coalesce(:_typ::text,''); ALter table kontr enable trigger all;",0);
                            SqlAddParameterT<long>("_id",row[0]);
                            SqlAddParameterT<string>("_typ",T1[9]);
                            SqlOpenDml();
                            GridRefresh("KS01",row[0]);
                        }
                    }
                }
                SetCursor(0,"","",0);
                ShowM("Aktualizacja zakończona","Komunikat",0);
            }
        }
    }
}
