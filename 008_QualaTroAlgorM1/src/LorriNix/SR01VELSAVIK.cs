/*
 * Checks whether entries may be added to a sales document: A03 runs the named algor with code 41,
 * and A04 reads the current master row's sale record and rejects additions when it is
 * journal-locked, printed, paid or blocked. A04 only ever sets result to false.
 */
namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01VELSAVIK : QualaTro.Algor.AlgorBase
    {

        //
        // Metody Algora 
        //

        //
        // Dodawanie w zakładkach  - faktury,paragony
        //
        public void A03()
        {

            RunAlgor("SR01VELSAVIK", 41);

        }

        //
        // Sprawdzenie czy można dodawać do danego dokumentu 
        //
        public void A04()
        {

            TPa1 = (object[])ReadFieldMaster2("id");
            // brak_korekty is true only for a sale of type 'K' that has no mg_korekty row pointing
            // back to it.
            SqlSetCommand(" SELECT nr_paragonu,id_ks_kasa_poz,bloka, case when rodzaj='K' and not exists (select 1 from  mg_korekty where id_mg_sprzedaz=mg_sprzedaz.id) then true else false end as brak_korekty,lp_dz FROM mg_sprzedaz WHERE id=:id_d ", 0);
            SqlAddParameter("id_d", (object)TPa1[0]);
            SqlOpenQuery();
            TPa2 = (object[])ReadSelect();

            // When no row matches, no check runs and result is left unchanged.
            if (IsSelect) // wyklucz puste
            {
                // Nulls become 0 or false so the comparisons below never meet null.
                TPa2[0] = (object)CoalesceT((object)TPa2[0], 0);
                TPa2[1] = (object)CoalesceT((object)TPa2[1], 0);
                TPa2[2] = (object)CoalesceT((object)TPa2[2], (object)false);
                TPa2[3] = (object)CoalesceT((object)TPa2[3], (object)false);
                TPa2[4] = (object)CoalesceT((object)TPa2[4], 0);

                // A journal entry number returns at once, so only its message shows.
                if (TPa2[4] > 0)
                {
                    ShowM("Faktura zablokowana LP dziennika !", "Sprzedaż", 0, 3);
                    result = false;
                    return;
                }
                // These checks do not return, so one document can raise several messages in turn.
                if (TPa2[0] > 0)
                {
                    ShowM("Po wydrukowaniu paragonu nie można dodawać!", "Sprzedaż", 0, 3);
                    result = false;
                }
                if (TPa2[1] > 0)
                {
                    ShowM("Po wykonaniu zapłaty do kasy nie można dodawać!", "Sprzedaż", 0, 3);
                    result = false;
                }
                if (TPa2[2] == true)
                {
                    ShowM("Faktura zablokowana, nie można dodawać !", "Sprzedaż", 0, 3);
                    result = false;
                }
                // A missing original invoice only warns and does not clear result.
                if (TPa2[3] == true)
                {
                    ShowM("Uwaga \n Faktura korygująca \n Brak faktury pierwotnej w zakładce 'Faktura korygowana' !", "Sprzedaż", 0, 2);    
                }
            }
        }
    }
}
