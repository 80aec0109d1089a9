using QualaTro.Algor;
namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class DEKRZAKUP : ReportBase
    {
        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public void A92()
        {
        }
        public void A00()
        {
            // Zeroes the running totals and counters before the report is built, so values from an
            // earlier run are not carried over.
            sumawn = 0;
            sumawnpozbil = 0;
            sumama = 0;
            sumamapozbil = 0;
            x = 0;
            raport = "DEKRZAKUP";
            fl = true;

            sd = "";
            ndowo = 0;

            // The first element of the master record's "id" field is bound below as a long to the
            // :_id parameter.
            T = ReadFieldMaster("id");
            s1 = @"
                    select f.nr_dowodu, 
                           f.mc_kal, 
                           f.rok_kal, 
                           f.lp_fak, 
                           f.d_wplywu, 
                           f.d_vat, 
                           k.nip, 
                           f.d_dowodu, 
                           f.d_sprzedazy, 
                           f.term_p, 
                           to_char(f.d_ksieg,'dd.MM.yyyy'), 
                           f.osoba_dekr,
                           u.real_name
                    from ks_faz f
                    left join kontr_perso kp on kp.id = f.id_kontr_perso
                    left join kontr k on k.id = kp.id_kontr 
                    left join iksys.users u on u.osoba = f.osoba_dekr
                    where f.id = :_id
                ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id", T[0]);
            // The query runs on slot 0, and ReadSelect(0) reads its result from that same slot
            // into T1.
            SqlOpenQuery(0);
            T1 = ReadSelect(0);
            A90();
            // The selekcja flag is true only while A91 runs and is cleared right after it.
            selekcja = true;
            A91();
            selekcja = false;
            Header(raport, 91);
            Footer(raport, 92);
            // TOrder and TKumul are both built by Tabl(0) and passed together with "t" to
            // SqlSorti.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
