/*
 * Validates and fills fields of the current record through SQL lookups. A09 checks the index
 * against length and pattern rules stored on the linked mg_aslin row, A05 copies the warehouse's
 * mg_aslin id into this record, and A11 rejects a record whose id is already referenced by a
 * position row. Each runs the steps SqlSetCommand, parameters, SqlOpenQuery and ReadSelect in that
 * order, and failures show a message and set result to false.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
  {
    public class MSLINKROPKI : AlgorBase
      {
        //----------------------------------------------------------------------------------------------------
        public void A09()
      { // indeks
            IND = ReadField("id_mg_aslin", "indek");

            // Null bounds default to 0 and 100; with indeks_min 3 and indeks_max 8 the pattern
            // becomes ^.{3,8}$, so "AB" fails. The second column is true only if both the length
            // and the regex checks pass.
            SqlSetCommand(@" select aslin,:_indeks~('^.{'||coalesce(indeks_min,0)||','||coalesce(indeks_max,100)||'}$') and :_indeks~coalesce(indeks_regex,'') from mg_aslin where id=:_id");
            SqlAddParameterT<long>("_id", IND[0]);
            SqlAddParameterT<string>("_indeks", IND[1]);

            SqlOpenQuery();
            VAL = ReadSelect();
            if (!VAL[1])
                {
                    ShowM("Indeks ma błędny format \n Sprawdź w deklaracji wyróżników magazynowych dla wyróżnika " + VAL[0], "Komunikat", 0, 2);
                    result = false;
                }
            }
        //----------------------------------------------------------------------------------------------------
        public void A05()
      { // podstawianie asortymentu dla magazynu
            TGr = ReadFieldMasterMaster("id_mg_magazyny");

            SqlSetCommand(@" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :id_m ");
            SqlAddParameterT<long>("id_m", TGr[0]);

            SqlOpenQuery();
            TAs = ReadSelect();
            SaveField("id_mg_aslin", TAs[0]);
            }  
        //----------------------------------------------------------------------------------------------------
        public void A11()
      {  // czy indeks nie był już raz wykorzystany w tym samym dokumencie
            T = ReadField("id");
            // This matches any mg_velsavik_pozycje row with this id_mg_slin, with no filter on a
            // document.
            SqlSetCommand(@" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_slin=:_id)");
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery();
            OS = ReadSelect();
            if (OS[0])
                {
                    ShowM("Indeks był już raz wykorzystany w dokumencie", "Komunikat", 0, 2);
                    result = false;
                    }
                }
        //----------------------------------------------------------------------------------------------------
        }
    }
