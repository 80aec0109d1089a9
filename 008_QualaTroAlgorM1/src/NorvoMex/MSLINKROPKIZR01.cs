/*
 * Checks and defaults index records against the database: A05 copies the warehouse's id_mg_aslin
 * into the record, A09 checks the index format, and A11 checks that the record is not yet used in
 * a document. Each query follows the same order: set the command, add parameters, open query 0,
 * then read its row.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.NorvoMex
{
    public class MSLINKROPKIZR01 : AlgorBase
    {
        // walidacja formatu indeksu
        public void A09()
        {
            IND = (object[])ReadField("id_mg_aslin", "indek");
            // The length pattern uses indeks_min and indeks_max, defaulting to 0 and 100. For
            // example, min 3 and max 5 give ^.{3,5}$. A null indeks_regex becomes an empty
            // pattern, which matches any index.
            SqlSetCommand(@" select aslin,:_indeks~('^.{'||coalesce(indeks_min,0)||','||coalesce(indeks_max,100)||'}$') and :_indeks~coalesce(indeks_regex,'') from mg_aslin where id=:_id");
            SqlAddParameterT<long>("_id", IND[0]);
            SqlAddParameterT<string>("_indeks", IND[1]);
            SqlOpenQuery(0);
            VAL = (object[])ReadSelect(0);
            if (!VAL[1])
            {
                ShowM(
                    "Indeks ma błędny format \n " 
                    + "Sprawdź w deklaracji wyróżników magazynowych dla wyróżnika " + VAL[0] 
                    , "Komunikat");
                result = false;
            }
        }

        public void A05()
        {

            // The warehouse is read from the master of the master record.
            TGr = (object[])ReadFieldMasterMaster("id_mg_magazyny");
            SqlSetCommand(@" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :id_m ");
            SqlAddParameterT<long>("id_m", TGr[0]);
            SqlOpenQuery(0);
            TAs = (object[])ReadSelect(0);
            SaveField("id_mg_aslin", TAs[0]);
     
        }

        public void A11() // walidacja danych i sprawdzenie czy indeks był już zarejestrowany w Doku  - pozycjach uzupełniania szuflad
        {
            T = (object[])ReadField("id");
            SqlSetCommand(@" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_slin=:_id)");
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0);
            OS = (object[])ReadSelect(0);
            // EXISTS returns one boolean column, true once any position references this id.
            if (OS[0])
            {
                ShowM("Indeks był już raz wykorzystany w dokumencie", "Komunikat");
                result = false;
            }

        }
    }
}
