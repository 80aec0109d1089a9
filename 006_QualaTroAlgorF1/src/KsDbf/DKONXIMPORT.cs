/*
 * Imports contractor rows from a DBF file into the kontr table. The path comes from the import
 * definition chosen in the toolbar combo, and the file is loaded into the in-memory table "KON".
 * Each row is then matched to an existing contractor by tax number, or else inserted under a fresh
 * sequence id, with a bank account added when the row has one.
 */
namespace QualaTro.Algor.F1.KsDbf {
    public class DKONXIMPORT : AlgorBase {
        public void A00()
        {
            id_alg = GetToolStripValue("KF10I", "KF10I_combo");

            SqlSetCommand(" SELECT path FROM ks_excel_imp WHERE id=:alg ");
            SqlAddParameterT<long>("alg", id_alg);
            SqlOpenQuery();
            PATH = ReadSelect( 0);

            n = PathDbfToDtv(PATH[0], "KON", 0, 1, "", "DKONX", "", "", false);

            // A zero result means nothing was loaded, so the method shows a message and returns
            // before any database write.
            if(n == 0) {
                ShowM("Plik nie został otworzony","Import kontrahentów");
                return;
              }

            string SQL = @"
            
                  INSERT INTO kontr ( id,              nip, skrot, nr_kontr, nazwa1, nazwa2, ulica, poczta, kod, miejsce, nr_tel )
                             VALUES (:id,:nip,:skrot,iksys.numer_kontr(:skrot::varchar),:nazwa1,:nazwa2,:ulica,:poczta,:kod,:miejsce,:nr_tel )
                     ";

            // The single value tab[3] is compared both to nip with hyphens removed and to
            // nr_kontr, so a hyphenated tax number still finds its contractor.
            sk = @"
                  select kp.id
                  from kontr k
                  join kontr_perso kp on k.id = kp.id_kontr and (k.nip=replace(:nip,'-','') OR k.nr_kontr = :nip)
                  ";
            r = DTVCount("KON");
            if(r > 0 )
            for(int i = 1; i <= r; ++i) {
              keyV = DTVReadKeyV("KON",i);
              tab = DTVTabl("KON",keyV) ;
              id_kontr = 0;
              zlepr = "";
              SqlSetCommand( sk );
              SqlAddParameter("nip", tab[3]);
              SqlOpenQuery();
              TKontr = ReadSelect( 0);
              // A matched row only records the found id and the "K" marker; no insert is made for
              // it.
              if( IsSelect ) {
                id_kontr = TKontr[0];
                zlepr="K";
              } else {
                // The id is taken from the sequence first so the same value can be passed again to
                // the account call below.
                SqlSetCommand("select nextval('kontr_id_seq') ");
                SqlOpenQuery(3, null);
                ID = ReadSelect( 3);
                SqlSetCommand( SQL );
                SqlAddParameter("id", ID[0]);
                SqlAddParameter("nip", tab[3]);
                SqlAddParameter("skrot", tab[4]);
                SqlAddParameter("nazwa1", tab[5]);
                SqlAddParameter("nazwa2", tab[6]);
                SqlAddParameter("ulica", tab[8]);
                SqlAddParameter("poczta", tab[7]);
                SqlAddParameter("kod", tab[15]);
                // tab[7] feeds both poczta and miejsce.
                SqlAddParameter("miejsce", tab[7]);
                SqlAddParameter("nr_tel", tab[11]);
                SqlOpenDml();
                // The account call runs only when column 10 of the row is not empty.
                if(!IsEmpty(tab[10])) {
                  SqlSetCommand(" select modulf1.kontr_add_rachunek(:id::bigint,:rach::text,:skrot::text)");
                  SqlAddParameter("id", ID[0]);
                  SqlAddParameterT<string>("rach",tab[10]);
                  SqlAddParameter("skrot", tab[4]);
                  SqlOpenDml();
                }
              }

            }
            ShowM("Import zakończony","Import");
        }
    }
}
