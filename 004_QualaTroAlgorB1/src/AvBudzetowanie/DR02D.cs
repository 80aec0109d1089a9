/*
 * Sets up and handles a budget form. A00 reads one configuration row and, depending on whether its
 * first value is "Z", hides one of two sets of buttons and columns. A17 runs only when the dotted
 * field is "sd_dok". It reads the current row and a picker panel, calls a database function with
 * their ids, and copies the picked document's fields into the row. It then loads sub values and
 * overwrites sub1–sub8 only after the user confirms.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    using QualaTro.Algor;

    public class DR02D : AlgorBase
    {
        public void A00()
        {
            
            // coalesce turns a null idoddz into an empty string, so the check below compares
            // against text rather than null.
            SqlSetCommand(@" SELECT coalesce(idoddz,''),(select setting from pg_settings where name='port') as port from iksys.nf_cnf limit 1");
            SqlOpenQuery(1);
            dynamic[] values = ReadSelect(1);
            // Only the first column decides; any other value, including the empty string, takes
            // the else branch.
            if (values[0] == "Z")
            {
                HideButton("BDR02DDEK1", true);
                HideButton("BDR02DDEK2", true);
                HideButton("BDR02DP", true);                                
                HideButton("BDR02DS", true);
                HideButton("BDR02DU", true);
                HideButton("BDR02DD", true);
                HideColumn("zlepr", true);
                HideColumn("id_kontr_perso_kb", true);
                HideColumn("id_kontr_perso_dok", true);
                HideColumn("id_sl_sd_kb", true);
            } else
            { 
                HideColumn("nip", true);
                HideColumn("nip_dok", true);            
                HideColumn("sd_kb", true);
            }
        }
        public void A01()
        {
        }
        public void A17()
        {
            if (KropkiField == "sd_dok") 
			{
            T0 = (object[])ReadField("id", "konto");
            // The T1 indices used below follow this argument order after the panel name, e.g.
            // T1[6] is zlepr and T1[7] is id_kontr_perso.
            T1 = (object[])ReadFieldPanel("DR02DKROPKI", "id", "name_table", "typ", "ndowo", "sd", "d_dowodu", "zlepr", "id_kontr_perso", "nr_dowodu", "id_sl_sd", "term_p", "nip");
            SqlSetCommand("select budzet.wpx_dr02d_dok_kwota( :_id::bigint, :_name_table::text, :_id_table::bigint, :_konto::character varying)");
            SqlAddParameterT<long>("_id", T0[0]);
            SqlAddParameterT<string>("_name_table", T1[1]);
            SqlAddParameterT<long>("_id_table", T1[0]);
            SqlAddParameterT<string>("_konto", T0[1]);
            SqlOpenQuery(0);
            SaveField("id_table", T1[0],
                "name_table", T1[1],
                "dok", T1[2], 
                "ndowo_dok", T1[3], 
                "d_dowodu_dok", T1[5], 
                "id_kontr_perso_dok", T1[7], 
                "zlepr", T1[6], 
                "nr_dowodu_dok", T1[8], 
                "id_sl_sd_dok", T1[9], 
                "term_p_dok", T1[10], 
                "nip_dok", T1[11]);
            // Array elements 1–9 land in T2[0]..T2[8]: the prompt text, then the eight sub values.
            SqlSetCommand(@"select a[1],a[2],a[3],a[4],a[5],a[6],a[7],a[8],a[9]  from  budzet.wpx_sub_grid(:_name_table::text, :_id_table::bigint) a");
            SqlAddParameterT<long>("_id_table", T1[0]);
            SqlAddParameterT<string>("_name_table", T1[1]);
            SqlOpenQuery(0);
            T2 = (object[])ReadSelect(0);
            // If the first element is null, a fixed prompt is shown instead.
            y = ShowM(Coalesce(T2[0], "Czy podmienić pola"), "Komunikat", 4, 1);
            // The sub fields are overwritten only when the result is 6; otherwise they keep their
            // values.
            if (y == 6)
            {
               SaveField("sub1",T2[1],
                "sub2", T2[2], 
                "sub3", T2[3],
                "sub4", T2[4],
                "sub5", T2[5], 
                "sub6", T2[6],
                "sub7", T2[7],
                "sub8", T2[8]);
            }
			}
        }
    }
}
