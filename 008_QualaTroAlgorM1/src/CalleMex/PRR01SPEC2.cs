/*
 * Serves the actions of the PRR01SPEC2 specification grid on an order screen. A10 sets the master
 * order's calculation type to 3 and then runs database pricing and validation functions for the
 * order and the current specification row. Most of the other actions hand off to PRR02SPEC or
 * RYSKRATY. A63 ends most actions: it switches between base-currency and foreign-currency price
 * columns and fills four summary fields. The inherited field r is set only in A09 and is read in
 * A10, so whether A09 has run changes what A10 does.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01SPEC2 : QualaTro.Algor.AlgorBase
    {

        //Czyszczenie
        public void A00()
        {
            T = ReadField(new string[] { "id" });
            font = Tabl(new object[] { "Courier New", 11, 1 });
            color = "0;0;0";
            colorR = "255;0;0";

            RunAlgor("RYSKRATY", 2);

            GridRefresh("PRR01LMKALK");
            GridRefresh("PRR01PARKALK");
        }

        //Kalkulacja ofertowa
        public void A01()
        {
            RunAlgor("PRR02SPEC", 1);
            A63();
        }

        //Wylicz cenę maszynową
        public void A03()
        {
            RunAlgor("PRR01SPEC2", 0);
            RunAlgor("PRR02SPEC", 3);
            A63();
        }

        //Dodaj materiał
        public void A05()
        {
            RunAlgor("PRR02SPEC", 5);
        }

        //Odśwież parametry
        public void A09()
        {
            RunAlgor("PRR02SPEC", 9);

            r = IsNew();
        }

        //kalkulacja cen zleceń
        public void A10()
        {
            TK = ReadFieldMaster(new string[] { "typ_kalk", "id" });
            // An empty typ_kalk becomes 0, so the comparison with 3 below still runs and triggers
            // the update.
            if (IsEmpty(TK[0]))
            {
                TK[0] = 0;
            }
            if (TK[0] != 3)
            {
                // The WHERE clause also checks typ_kalk<>3, so rerunning this leaves rows that are
                // already type 3 alone.
                SqlSetCommand(" UPDATE kraty.kro_zlec SET typ_kalk=3 WHERE id=:_id AND typ_kalk<>3 ", 0);
                SqlAddParameterT<long>("_id", TK[1]);
                SqlOpenDml();
            }

            // T holds the master order id and T1 holds the current specification row id; the calls
            // below use both.
            T = ReadFieldMaster(new string[] { "id" });
            T1 = ReadField(new string[] { "id" });
            // When r is false, only Kalkulacja_OBLKM runs here. When r is true,
            // create_zlec_ceny_m_oz runs first with mode 'O'.
            if ((!r))
            {
                Kalkulacja_OBLKM(T[0], true);
            }
            else
            {
                SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id::bigint, 'O'::text) ", 0);
                SqlAddParameter("_id", T[0]);
                SqlOpenDml();
                Kalkulacja_OBLKM(T[0], true);
            }

            // This call runs after the branch whichever way it went.
            SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id::bigint,'O'::text) ", 0);
            SqlAddParameter("_id", T[0]);
            SqlOpenDml();

            // walidacja runs once for each specification row of the order. kalkulacja_oferta below
            // runs only for the current row (T1). walidacja_wynik then runs for the whole order.
            SqlSetCommand(" SELECT kraty.walidacja(id,'O'::text) from kraty.kro_zlec_spec where id_kro_zlec=:_id ", 0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenDml();

            SqlSetCommand("Select kraty.kalkulacja_oferta(:_id_spec::bigint)", 0);
            SqlAddParameterT<long>("_id_spec", T1[0]);
            SqlOpenDml();

            SqlSetCommand(" SELECT kraty.walidacja_wynik(:_id,'O'::text) ", 0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenDml();

            // The grids and counters are refreshed before A63, so A63 reads the freshly calculated
            // data.
            GridRefresh("PRR01PARKALK");
            GridRefresh("PRR01LMKALK");
            RefreshCounters("PRR01SPEC2");
            GridRefresh("PRR01SPEC2", T1[0]);
            A63();
        }

        //wywołanie A00
        public void A32()
        {
            A00();
        }

        //przypisanie walut
        public void A33()
        {
            A63();
        }

        //wyznaczenie danych
        public void A63()
        {
            IDW = ReadFieldMaster(new string[] { "id" });
            SqlSetCommand(" SELECT id_ks_waluta FROM kraty.kro_zlec WHERE id=:_id ", 0);
            SqlAddParameter("_id", IDW[0]);
            SqlOpenQuery();
            var S = ReadSelect(0);


            // With no currency on the order, the base price columns are shown and the currency
            // columns, including f_T03 and f_T04, are hidden. With a currency set, it is the other
            // way round.
            if (IsEmpty(S[0]))
            {
                HideColumn("cena_wyl", false);
                HideColumn("cena_wyl_wal", true);
                HideColumn("cena_umowa", false);
                HideColumn("cena_umowa_wal", true);
                HideColumn("f_T03", true);
                HideColumn("f_T04", true);
            }
            else
            {
                HideColumn("cena_wyl", true);
                HideColumn("cena_wyl_wal", false);
                HideColumn("cena_umowa", true);
                HideColumn("cena_umowa_wal", false);
                HideColumn("f_T03", false);
                HideColumn("f_T04", false);
            }

            ID = ReadField(new string[] { "id" });
            // Without a current specification row, the summary fields are left unchanged.
            if (!IsEmpty(ID[0]))
            {

                // The four returned text columns map in order onto f_T01 to f_T04.
                SqlSetCommand(" SELECT * FROM kraty.kalkulacja_oferta_wiz2_rec(:_id::bigint) x (masa_brutto text,cena_z_zyskiem text,waluta text,kurs text) ", 0);
                SqlAddParameter("_id", ID[0]);
                SqlOpenQuery();
                TW = ReadSelect(0);

                if (IsSelect)
                {
                    SetValue("PRR01SPEC2", "f_T01", TW[0].ToString());
                    SetValue("PRR01SPEC2", "f_T02", TW[1].ToString());
                    SetValue("PRR01SPEC2", "f_T03", TW[2].ToString());
                    SetValue("PRR01SPEC2", "f_T04", TW[3].ToString());
                }
                else
                {
                    // With no result row, the four fields are set to empty strings, so values from
                    // an earlier row do not stay on screen.
                    TW = Tabl(new object[] { "", "", "", "" });
                    SetValue("PRR01SPEC2", "f_T01", TW[0].ToString());
                    SetValue("PRR01SPEC2", "f_T02", TW[1].ToString());
                    SetValue("PRR01SPEC2", "f_T03", TW[2].ToString());
                    SetValue("PRR01SPEC2", "f_T04", TW[3].ToString());
                }
            }
        }

        public PRR01SPEC2() : base() { }

    }
}
