/*
 * Event handlers for a bank-report form, sharing the class fields R, T, T6, TZap, TZapW and result
 * with the rest of the partial class. A02 takes the master record id, runs two database functions
 * on that ks_bank row, shows any returned text and refreshes the KR05 grid. A03, A05 and A06 run
 * COMBOSUB step 3, and A03 does so only for two firm identifiers. A06 then checks the current item
 * for a journal number or linked sales rows.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR05RAP : AlgorBase
    {
        public void A02()
        {
          R=ReadFieldMaster((new String[] {"id"}));

          SqlSetCommand(" SELECT modulf1.saldo_rapbank(rok,mc,ksiegi,rok_kal,mc_kal,id_sl_bank),modulf1.roznice_bank_ver1(id::bigint ) FROM ks_bank WHERE id=:_id", 0);
          SqlAddParameterT<long>("_id", R[0]);
          SqlOpenQuery(0, null);

          // Column 0 holds the balance result and column 1 the differences text, which is shown
          // only when non-empty.
          T = ReadSelect(0);
          if (!IsEmpty(T[1]))
          {
            ShowM(T[1],"Komunikat", 0, 2);
          } 

          // Refreshes the grid once with the id and once without it.
          GridRefresh("KR05", R[0]);
          GridRefresh("KR05");
        }

        public void A03()  //Zmiana rachunku bankowego
        {
          if (IdFirm() == "ODG"  ) RunAlgor("COMBOSUB", 3);
          if (IdFirm() == "WPK"  ) RunAlgor("COMBOSUB", 3);
        }

        public void A05()  //Zmiana wysokości zobowiązań
        {
          RunAlgor("COMBOSUB", 3);
        }

        public void A06()  //Zmiana wysokości należności 
        {
            RunAlgor("COMBOSUB", 3);

            T = ReadField(new string[] { "id" });
            SqlSetCommand(" select lp_dz is not null from ks_bank_poz where id = :_id", 0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0, null);

            T6 = ReadSelect(0);
            // Neither check returns early, so both messages can appear, and result stays unchanged
            // when both pass.
            if (T6[0])
            {
                ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);
                result = false;
            }

            TZap = ReadField(new string[] { "id" });
            SqlSetCommand(" SELECT count(*) AS numer FROM mg_sprzedaz WHERE id_ks_bank_poz = :idy", 0);
            SqlAddParameterT<long>("idy", TZap[0]);
            SqlOpenQuery(0, null);

            TZapW = ReadSelect(0);
            // Any count other than zero means sales rows reference this item.
            if (!(TZapW[0] == 0))
            {
                ShowM("Tej pozycji nie można poprawiać w raporcie bankowym.\n Usuń najpierw fakturę.", "Komunikat", 0, 2);
                result = false;
            }       
        }
    }
}
