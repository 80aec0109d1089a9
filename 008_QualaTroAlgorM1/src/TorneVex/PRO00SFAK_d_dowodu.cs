/*
 * Fills defaults on a cost document: it looks up the selected register by id and copies the
 * document date into the sale and VAT dates where the register's matching column reads "1". When a
 * currency is set, it asks the database function produkcja.waluta for a rate date and rate, keyed
 * by currency, document date and table number, and saves both to the form.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
	/// <summary>
    /// Summary description for PRO00SFAK_d_dowodu
	/// </summary>
	public class PRO00SFAK_d_dowodu : AlgorBase
	{
		public void A03()
		{
            /* A03 Koszt obcy - domyślne daty sprzedaży i VAT, kurs waluty */
            TGr = ReadField(new string[] { "d_dowodu"   // 0
                                         , "term_p"     // 1
                                         , "d_sprzedazy"// 2
                                         , "d_vat"      // 3
                                         , "id_mg_rejestry"// 4
                                         , "id_ks_waluta"  // 5
                                         , "nr_tabeli"}); // 6

            SqlSetCommand(" SELECT"
                        + " d_dowodu, d_termin, coalesce(d_sprzedazy,''), coalesce(d_vat,'') FROM mg_rejestry"
                        + " WHERE id = :_id ");
                                                        
            // TGr[4] is the register id, so the query selects that one register row.
            SqlAddParameterT<long>("_id", TGr[4]);
            SqlOpenQuery();

            TD = ReadSelect();
            if (IsSelect)
            {
                // A null column comes back as an empty string from coalesce, so only an exact "1"
                // causes the copy.
                if (TD[2] == "1")
                    SaveField("d_sprzedazy", TGr[0]);
                if (TD[3] == "1")
                    SaveField("d_vat", TGr[0]);
            }

            //------------------------------------------------------------------
            // Ustaw kurs waluty
            //------------------------------------------------------------------
            if (!IsEmpty(TGr[5]))
            {
                /* Sprawdź wartość (waluta (id bigint, d date, nr int) (d date, kurs numeric) */
                SqlSetCommand(" SELECT (produkcja.waluta(:id::bigint,:d::date,:nr::integer))[1]::date,(produkcja.waluta(:id::bigint,:d::date,:nr::integer))[2]::numeric ");
                // The function is called twice in the select: element [1] is the rate date and
                // element [2] is the rate.
                SqlAddParameterT<long>("id", TGr[5]);
                SqlAddParameterT<DateTime>("d", TGr[0]);
                SqlAddParameterT<Int16>("nr", TGr[6]);
                SqlOpenQuery();

                TD = ReadSelect();
                SaveField("data_kurs", TD[0], "kurs", TD[1]);

            }
            
		}
	}
}
