/*
 * Recomputes dependent dates of a register entry shown on the SEZR01 or SEKPFZ panel. It reads the
 * entry's fields and takes today's date from the database. It then calls iksys.faz_daty four
 * times, with the mode letters F, T, S and V, and each call passes the register id and the five
 * date fields as text. Each result is written back only into one target field, and only when Days
 * reports zero days between today and that field; fields at any other distance keep their value.
 * Finally an empty calendar year and month are filled from d_wplywu.
 */
namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEZR01_d_wplywu : AlgorBase
    {
        public void A03()
        {
            panel = PanelName();
            // DN holds d_wplywu, rok_kal, mc_kal and the register id, which every faz_daty call
            // binds as id_rej. DN1 entries 1 to 4 are the fields that modes F, T, S and V may
            // overwrite, in that order.
            DN = ReadField(new string[] { "d_wplywu", "rok_kal", "mc_kal", "id_ks_rejestry" });
            DN1 = ReadField(new string[] { "d_wplywu", "d_dowodu", "term_p", "d_sprzedazy", "d_vat" });

            // Today's date comes from the database server, not the local clock, so the zero-day
            // checks below compare against the server's date.
            SqlSetCommand(" SELECT now()::date ", 0);
            SqlOpenQuery(0, null);
            DataNow = ReadSelect(0);

            d1 = ToString(DataNow[0]);

            // The SQL text names each field with a panel prefix, so each panel needs its own
            // command string. Any other panel returns here before anything is saved, including
            // rok_kal and mc_kal.
            if (panel == "SEZR01")
            {
                SqlSetCommand(" Select iksys.faz_daty('F'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)", 0);
            }
            else if (panel == "SEKPFZ")
            {
                SqlSetCommand(" Select iksys.faz_daty('F'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)", 0);
            }
            else
            {
                return;
            }
            // Every query on slot 0 sets its command first and binds parameters after it, so
            // id_rej is bound again for each call.
            SqlAddParameterT<long>("id_rej", DN[3]);
            SqlOpenQuery(0, null);
            DWplywu = ReadSelect(0);
            // The mode F result replaces d_dowodu only when that field is filled and Days gives 0
            // against today. An empty field, or any nonzero day count, keeps the current value,
            // though the query has already run.
            if (!IsEmpty(DN1[1]))
            {
                sp = Days(DataNow[0], DN1[1]);
                if (sp == 0)
                {
                    SaveField("d_dowodu", DWplywu[0]);
                }
            }

            if (panel == "SEZR01")
            {
                SqlSetCommand(" Select iksys.faz_daty('T'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)", 0);
            }
            else if (panel == "SEKPFZ")
            {
                SqlSetCommand(" Select iksys.faz_daty('T'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)", 0);
            }
            else
            {
                return;
            }
            SqlAddParameterT<long>("id_rej", DN[3]);
            SqlOpenQuery(0, null);
            DWplywu = ReadSelect(0);
            // The same rule applies here to mode T and term_p.
            if (!IsEmpty(DN1[2]))
            {
                sp = Days(DataNow[0], DN1[2]);
                if (sp == 0)
                {
                    SaveField("term_p", DWplywu[0]);
                }
            }

            if (panel == "SEZR01")
            {
                SqlSetCommand(" Select iksys.faz_daty('S'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)", 0);
            }
            else if (panel == "SEKPFZ")
            {
                SqlSetCommand(" Select iksys.faz_daty('S'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)", 0);
            }
            else
            {
                return;
            }
            SqlAddParameterT<long>("id_rej", DN[3]);
            SqlOpenQuery(0, null);
            DWplywu = ReadSelect(0);
            // The same rule applies here to mode S and d_sprzedazy.
            if (!IsEmpty(DN1[3]))
            {
                sp = Days(DataNow[0], DN1[3]);
                if (sp == 0)
                {
                    SaveField("d_sprzedazy", DWplywu[0]);
                }
            }

            if (panel == "SEZR01")
            {
                SqlSetCommand(" Select iksys.faz_daty('V'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)", 0);
            }
            else if (panel == "SEKPFZ")
            {
                SqlSetCommand(" Select iksys.faz_daty('V'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)", 0);
            }
            else
            {
                return;
            }
            SqlAddParameterT<long>("id_rej", DN[3]);
            SqlOpenQuery(0, null);
            DWplywu = ReadSelect(0);
            // The same rule applies here to mode V and d_vat.
            if (!IsEmpty(DN1[4]))
            {
                sp = Days(DataNow[0], DN1[4]);
                if (sp == 0)
                {
                    SaveField("d_vat", DWplywu[0]);
                }
            }

            // When d_wplywu is set, its year and month are extracted in SQL as int2 and saved only
            // into an empty rok_kal or mc_kal. Filled values are kept, and an empty d_wplywu
            // leaves both fields unchanged.
            if (!IsEmpty(DN[0]))
            {
                if (IsEmpty(DN[1]))
                {
                    SqlSetCommand(" Select extract ( year from :d_wplywu::date)::int2 ", 0);
                    SqlAddParameter("d_wplywu", DN[0]);
                    SqlOpenQuery(0, null);
                    T = ReadSelect(0);
                    SaveField("rok_kal", T[0]);
                }
                if (IsEmpty(DN[2]))
                {
                    // For example, a d_wplywu in the fifth month of the year saves 5 into mc_kal.
                    SqlSetCommand(" Select extract ( month from :d_wplywu::date)::int2 ", 0);
                    SqlAddParameter("d_wplywu", DN[0]);
                    SqlOpenQuery(0, null);
                    T1 = ReadSelect(0);
                    SaveField("mc_kal", T1[0]);
                }
            }
        }
    }
}
