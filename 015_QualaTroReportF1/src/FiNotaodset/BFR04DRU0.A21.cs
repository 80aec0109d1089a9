namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class BFR04DRU0 : QualaTro.Algor.ReportBase
    {
        public void A21()
        {
            t1[14] = Coalesce(t1[14], ""); //NIP klienta z tabeli
            if (sort_com == 1) kontr_new = Substring(t1[14], 0, 45);
            if (sort_com == 2) kontr_new = Substring(t1[14], 0, 55);
            if (sort_com == 3) kontr_new = Substring(t1[14], 0, 55);
            c = ",";
            
            
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_nal = 0m;
                kw_zob = 0m;
                Kont = t1[1];
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                c_kontr = ToString(lp_kontr);// - numer kontrahenta Eden
                b = false; /// - flaga grupy
                lp_kontr = lp_kontr + 1; /// - na nowej lini numer kontrahenta +1
                LineMove(2, 1); // od 2 linii o 1
                nr_noty = nr_noty+1; /// - Numer noty + 1.
            }

            nazwa_kon = Kont[0] + " " + Kont[1];
            ulica_kon = Kont[5];
            kod_kon = Kont[3] + " " + Kont[4];
            nr_kontr = Kont[6];
            nr_wez = t1[17];
            kw_ods = kw_ods + t1[8];
            kw_fak = kw_fak + t1[6];
        }
    }
}
