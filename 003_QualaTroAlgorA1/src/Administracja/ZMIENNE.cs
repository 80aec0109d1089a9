/*
 * Resets shared report state to its starting values. Both classes derive from AlgorBase and assign
 * members that neither class declares, so the values live in the base class. ZMIENNE.A00 sets
 * strings to empty, numbers to zero and flags to false, and rebuilds its table members through
 * Tabl. ZMIENNEA.A00 clears only nipO and id_kr_zlec and leaves every other member as it was.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public class ZMIENNE : AlgorBase
    {
        /// <summary>
        /// Takes no input and returns nothing. Its whole effect is on inherited members, and every
        /// value it assigns is a constant, so a second call leaves the same values as the first.
        /// </summary>
        public void A00()
        {
            //zawsze:
            CBUPRAWUSER = 0;
            opisy = 0;
            osoba_w = "";
            KOPIA = Tabl("");
            plik = "";
            version = "";
            druk_rejestr = false;
            druk_sumy = false;
            nr_listy = "";
            nr_seryjny = "";
            d_podpis = false;
            rozw = "";
            dstart = "";
            dend = "";
            przyczyna = "";
            b_pd = false;

            // The m suffix makes these literals decimal, so they match the decimal type of the
            // members they reset.
            poz26 = 0m; poz27 = 0m; poz31 = 0m;
            poz46 = 0m; poz47 = 0m; poz48 = 0m;

            etat_srednia = 0m;
            sum_etat_srednia = 0m;
            sum_srednia = 0m;
            dop_g = 0;
            dop_m = 0;
            sumg = 0;
            summ = 0;

            // Of all the flags reset in this method, SetDruY is the only one set to true rather
            // than false.
            SetDruY = true;

            master_button = "";

            p02C = Tabl("");
            P02C = Tabl("");
            p03C = Tabl("");
            P03C = Tabl("");
            p04C = Tabl("");
            P04C = Tabl("");
            p05C = Tabl("");
            P05C = Tabl("");
            m21C = Tabl("");
            m22C = Tabl("");
            p19C = Tabl("");
            Tabl("");
            // Unlike the other tables, which start from an empty string, prrmm3 and prrmm4 are
            // built from a three-part comma-separated text.
            prrmm3 = Tabl("0,0,0");
            prrmm4 = Tabl("0,0,0");
            nipO = "";
            nagl1 = "";
            nagl2 = "";
            nagl3 = "";
            kwota_zp = 0;
            kwota_zr = 0;
            CBRODZST = "";
            Tsuby = Tabl("");
            i_sort1 = 0;
            i_sort2 = 0;
            i_sort3 = 0;
            i_sort4 = 0;
            i_sort5 = 0;
            gsub = "";
            suby2 = "";
            sub_kum = "";
            i_id_ks_planzsz = 0;
            i_max = 0;
            Tsuby2 = Tabl("");
            tp2a = "";
            ksub = "";
            TNag1 = Tabl("");
            TNag2 = Tabl("");
            TNag3 = Tabl("");
            TNagP = Tabl("");
            TNagB = Tabl("");
            b_analplan = false;
            b_analwyk = false;
            onlysum = false;
            i_rodzrap = 0;
            finan = "";
            parag = "";
            proj = "";
            zadanie = "";
            zlew = "";
            oddz = "";
            nwod = "";
            temat = "";
            u_finan = false;
            u_parag = false;
            u_proj = false;
            u_zadanie = false;
            u_kosz3 = false;
            u_kosz5 = false;
            u_zlew = false;
            u_oddz = false;
            u_nwod = false;
            u_temat = false;
            u_m_kw_w = false;
            u_n_kw_p = false;
            u_n_kw_w = false;

            Tdkum = Tabl("");
            max_dkum = 0;
            lp_9 = 0;
            t9 = Tabl("");
            gsub = "";
            sord = "";
            cord = "";
            ckum = "";
            dkum = "";
            u_koszt = false;

            // TLeft is the only table here built from the number 0 rather than from a string.
            TLeft = Tabl(0);
            nt_opis = 0;
            t_opis = "";
            u_n_kw_s = false;
            b_plan = false;
            b_plan_wykon = false;
            b_plan_wykon_BO = false;
            b_wykon_BO = false;
            b_wykon = false;

            subx_kum = "";
            suby_kum = "";
            subx = "";
            raport_wydruk = "";
            raport_bdo = false;
            grupuj = "";
            zawijaj = false;
            przelicz = false;
            id_kr_zlec = 0;
            rok_info = 0;
            roz_wyn = "";
       }
    } //end ZMIENNE

    public class ZMIENNEA : AlgorBase
    {
        /// <summary>
        /// A lighter reset that changes just two members. Anything set earlier, whether by
        /// ZMIENNE.A00 or other code, stays in place.
        /// </summary>
        public void A00()
        {
            //zawsze:
            nipO = "";
            id_kr_zlec = 0;
        }
    }

}
