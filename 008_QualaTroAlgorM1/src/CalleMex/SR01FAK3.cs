/*
 * Fills invoice form values: A00 sets defaults for period, dates, payment, net basis, table mode
 * and pallets, and A01 replaces the pallet flag with one read from the order linked to the current
 * master record. A01 writes only _pal before calling Edytuj(true).
 */
using System.Windows.Forms;
using QualaTro.Algor;
using eAlgor = QualaTro.Algor;
using Kraty = QualaTro.Algor.M1.CalleMex;

namespace QualaTro.Algor.M1.CalleMex
{
    public class SR01FAK3 : AlgorBase
    {
        public void A00()
        {
            r = rokKal;
            m = mcKal;
            // Pads the month to two characters, so month 3 becomes "03".
            m = PadLeft(ToString(m), 2, "0");
            d = DataNowS("yyyy-MM-dd");

            SetValue("_rok", ToString(r));
            SetValue("_mc", ToString(m));
            SetValue("_data", ToString(d));
            SetValue("_spzap", ToString("P Przelew"));
            SetValue("_termp", ToString(d));
            SetValue("_nb", ToString("Netto"));
            SetValue("_tabela", ToString("1 Tabela analitycznie"));

            SetValue("_pal", ToString("Tak"));

        }

        public void A01()
        {
#region var
            T = ReadFieldMaster("id");
#endregion

#region Pobranie Palet
            SqlSetCommand(@" SELECT z.z_paletami FROM kraty.v_paczki_faktura p LEFT JOIN kraty.kr_zlec z ON z.id=p.id_kr_zlec WHERE p.id =:_id_pacz LIMIT 1 ", 0);
            SqlAddParameterT<long>("_id_pacz", T[0]);
            SqlOpenQuery();
            TP = ReadSelect();
            if (IsSelect)
            {
                // An empty value counts as pallets present, so only an explicit false yields
                // "Nie".
                if (IsEmpty(TP[0]) || (TP[0]))
                {
                    SetValue("_pal", ToString("Tak"));
                }
                else
                {
                    SetValue("_pal", ToString("Nie"));
                }
            }
            else
            {
                // With no matching row the flag falls back to "Tak", the same as A00's default.
                SetValue("_pal", ToString("Tak"));
            }

            Edytuj(true);
#endregion
        }
    }
}
