/*
 * Handles the form events for one specification line of an order. Edits are allowed or refused
 * based on the status field read from the record two levels up. A01 runs when the grid is
 * refreshed. It locks or restores panel columns and then calls A63 to pick which price columns to
 * show. Field checks, group-code rules and the follow-up updates to the parent records use the
 * shared fields OF, T, Ind and TS, which each method fills again before it uses them.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    using QualaTro.Algor;
    using System.Windows.Forms;

    public class PRR01SPECD : AlgorBase
    {
        public void A01()
        {
            GridRefresh("PRR01SPECD");

            OF = ReadFieldMasterMaster2("status");
            panel = PanelName();
            // With status 1, every column of the panel is locked except those listed in the
            // parameter row whose nazwa_pola equals the panel name. With any other status, the
            // saved Enabled and Readonly settings are restored instead.
            if (OF[0] == 1)
            {
                SqlSetCommand(" SELECT display from kraty.parametry_kalkulacji_spec where nazwa_pola=:_panel ");
                SqlAddParameterT<string>("_panel", panel);
                SqlOpenQuery();

                TBloka = ReadSelect();
                if (IsSelect)
                {
                    // The stored list can contain $ characters. They are removed before the split
                    // on commas, so "$a$,$b$" gives the two names a and b.
                    TBloka[0] = Replace(TBloka[0], "$", "");

                    TColumn = SplitToTabl(TBloka[0],",");

                    // All columns are locked and disabled first, and only then are the listed ones
                    // opened again. Swapping these pairs would leave the whole panel locked.
                    ReadOnlyColumnPanel(panel, true, "");
                    ReadOnlyColumnPanel(panel, false, "TColumn");
                    EnableColumnPanel(panel, false, "");
                    EnableColumnPanel(panel, true, "TColumn");
                }
            }
            else
            {
                RestoreParameterA(panel, "", "Enabled");
                RestoreParameterA(panel, "", "Readonly");
            }


            A63();
        }

        public void A03()
        {
            RunAlgor("PRR01SPECD_id_mg_magazyny");
        }

        public void A04()
        {
            OF = ReadFieldMasterMaster2("status");

            // Both status 1 and status -1 block adding, because result is set to false.
            if (OF[0] == 1 || OF[0] == -1)
            {
                ShowM("Oferta w realizacji lub anulowana - nie można dodawać","Kraty");
                result = false;

            }
        }

      public void A06()
      {
        OF = ReadFieldMasterMaster2("status");

          // Only status -1 blocks editing. Status 1 just shows a message and leaves result
          // unchanged.
          if (OF[0] == -1)
          {
            ShowM("Oferta anulowana -  nie można poprawiać.", "Kraty");
            result = false;
          }

          if ( OF[0] == 1)
          {
            ShowM("Oferta w realizacji można poprawiać tylko ceny.", "Kraty");
          }
      }

      public void A09()
        {

            T = ReadField("id_mg_slin", "dlugosc", "ilosc_szt");

            // An empty quantity is treated as 0, so the next check rejects both empty and zero
            // input.
            if (IsEmpty(T[2]))
            {
                T[2] = 0;
            }
            if (T[2] == 0)
            {
                ShowM("Ilość musi być większa od zera", "Kraty");
                result = false;
            }



            // Each coalesce returns '' instead of null, so the code comparisons and the Ind[2] !=
            // "" test below work. split_part takes the third x-separated part of indek, so
            // "10x20x300" gives "300".
            s1 = @" SELECT coalesce(kods,''), coalesce(g.opis,''), coalesce(split_part(indek,'x',3),'')
            		FROM mg_slin s
            		JOIN mg_jmiar j ON j.id = s.id_mg_jmiar
            		JOIN mg_grupy g ON g.id = s.id_mg_grupy
            		WHERE s.id = :_id
            	";

            SqlSetCommand(s1);
            SqlAddParameter("_id", T[0]); 

            SqlOpenQuery();
            Ind = ReadSelect();

            // Lines whose group code is one of these five are rejected when no length was entered.
            if ((Ind[0] == "PN" || Ind[0] == "PL" || Ind[0] == "BO" || Ind[0] == "LP" || Ind[0] == "KT") && IsEmpty(T[1]))
            {

              ShowM("Dla grupy " + ToString(Ind[1]) + " należy podać też długość !", "Kraty");
              result = false;
            }  



            // For code BB, the third indek part overwrites the length field.
            if (Ind[0] == "BB" && Ind[2] != "")
            {
                SaveField("dlugosc", Ind[2]);
            }

            T1 = ReadField("id_mg_przeliczniki", "ilosc_przel");

            // When no conversion is selected, any leftover conversion quantity is cleared so it
            // does not stay behind.
            if (IsEmpty(T1[0]))
            {
                if (!IsEmpty(T1[1]))
                {
                    SaveField("ilosc_przel",NULL);                           
                }  
            }

            GridRefreshMyForm("PRR01D");
            GridSetComboSelectMyForm("PRR01D", "id_kro_zlec_spec");
        }

        public void A10()
        {
      
            TM  = ReadFieldMasterMaster("id", "icolor");
            TS  = ReadFieldMaster("id");
            TD = ReadField("id_mg_slin");

            // The two updates run as one command. A null icolor counts as 0, and rows that already
            // hold 12 are not written again.
            SqlSetCommand(@" UPDATE kraty.kro_zlec SET icolor=12 WHERE id=:_id AND coalesce(icolor,0)<>12; UPDATE kraty.kro_zlec_spec SET icolor=12 WHERE id=:_id1 AND coalesce(icolor,0)<>12; ");
            SqlAddParameter("_id", TM[0]);
            SqlAddParameter("_id1", TS[0]);

            SqlOpenDml();

            GridRefresh("PRR01", TM[0]);
            GridRefresh("PRR01SPEC", TS[0]);



            // The query returns true only when indek is WD or WM. It uses slot 1, so it stays
            // apart from the default query.
            SqlSetCommand (" SELECT case when indek='WD' or indek='WM' then true else false end FROM mg_slin WHERE id=:_id_slin ");
            SqlAddParameter("_id_slin",TD[0]);

            SqlOpenQuery(1);

            dynamic[] obj = ReadSelect(1);

            if (obj[0])
            {
                // The wyciecie flag is set only when it is currently false, and the grid is
                // refreshed only in this case.
                SqlSetCommand(@" UPDATE kraty.kro_zlec_spec SET wyciecie=true WHERE id=:_id_spec AND wyciecie = false ");

                SqlAddParameter("_id_spec", TS[0]);

                SqlOpenDml();
                GridRefresh("PRR01SPEC", TS[0]);
            }
        }



        public void A11()
        {
            OF = ReadFieldMasterMaster2("status");

            if (OF[0] == 1 || OF[0] == -1)
            {
                ShowM("Oferta w realizacji  lub anulowana -  nie można kasować", "Kraty");
                result = false;
            }
        }

      public  void A63()
        {
            // An empty currency id shows the plain price columns and hides the _wal ones. Any
            // currency swaps the pairs.
            IDW = ReadFieldMasterMaster("id_ks_waluta");
            if (IsEmpty(IDW[0]))
            {
                HideColumn("cena_sprzedazy",false);
                HideColumn("cena_sprzedazy_wal",true);
                HideColumn("cena_umowa",false);
                HideColumn("cena_umowa_wal",true);
            }
            else
            {
                HideColumn("cena_sprzedazy",true);
                HideColumn("cena_sprzedazy_wal",false);
                HideColumn("cena_umowa",true);
                HideColumn("cena_umowa_wal",false);
            }
        }
    }
}
