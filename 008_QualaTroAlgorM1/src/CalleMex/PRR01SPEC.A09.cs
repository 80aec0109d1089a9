/*
 * Recalculates the current record's price and resets some fields after an edit. A09 first enters
 * the Oferty tab (only while b_Oferty is set) and runs PRR02SPEC with 9. When the master's
 * typ_kalk is 1, it passes the master's pricing settings and the record's mesh, bar and coating
 * fields to kraty.cena_cennik and stores the returned price. It then clears each obram side whose
 * bortnica side is set and sets icolor to 12. For new records only, it may default war_il_nosne to
 * 3 from oczkox and the bearing bar's indek.
 */
namespace QualaTro.Algor.M1.CalleMex {
    using QualaTro.Algor;
    using System.Windows.Forms;

    public partial class PRR01SPEC : AlgorBase
    {
        public void A09()
        {
            // b_Oferty is cleared right after entering the tab, so the tab switch happens at most
            // once while the flag stays false.
            if(b_Oferty){
            EnterTabPage("Oferty");b_Oferty=false;
	    }
            RunAlgor("PRR02SPEC",9);

            // TM indices follow the argument order: TM[3] is the currency id and TM[4] the
            // price-list kind.
            TM = ReadFieldMaster("typ_kalk","id_kontr_perso","typ_cennik","id_ks_waluta","cennik_kontr_rodzaj");
            TGr = ReadField("id_mg_slin_bortnica_gora","id_mg_slin_bortnica_dol","id_mg_slin_bortnica_lewa","id_mg_slin_bortnica_prawa","id");
            // Coalesce turns a null typ_kalk into 0, so pricing runs only when it is exactly 1.
            if(Coalesce(TM[0], 0) == 1){
            TC = ReadField("rodzaj","oczkox","oczkoy","dlugl","szerb","id_mg_slin_nosny","serratednosny","id_mg_slin_laczacy","id_mg_slin_mata","ocynk");
            // Parameters are bound by name below, so their order need not match the SQL text;
            // :_id_rk is bound to TGr[0].
            SqlSetCommand("SELECT kraty.cena_cennik(:_id::bigint,:_id_kontr_perso::bigint, :_typ_cennik::integer, :_id_ks_waluta::bigint, :_rodzaj::text, :_oczkox::numeric, :_oczkoy::numeric, :_dlugl::numeric, :_szerb::numeric, :_id_nosny::bigint, coalesce(:_serratednosny,false)::boolean, :_id_laczacy::bigint, :_id_mata::bigint, :_ocynk::boolean,:_id_rk::bigint,:_rodz_cennika::text)" , 0);
            SqlAddParameterT<long>("_id_kontr_perso", TM[1]);
            SqlAddParameterT<short>("_typ_cennik", TM[2]);
            SqlAddParameterT<long>("_id_ks_waluta", TM[3]);
            SqlAddParameterT<string>("_rodzaj", TC[0]);
            SqlAddParameterT<decimal>("_oczkox", TC[1]);
            SqlAddParameterT<decimal>("_oczkoy", TC[2]);
            SqlAddParameterT<decimal>("_dlugl", TC[3]);
            SqlAddParameterT<decimal>("_szerb", TC[4]);
            SqlAddParameterT<long>("_id_nosny", TC[5]);
            SqlAddParameterT<bool>("_serratednosny", TC[6]);
            SqlAddParameterT<long>("_id_laczacy", TC[7]);
            SqlAddParameterT<long>("_id_mata", TC[8]);
            SqlAddParameterT<bool>("_ocynk", TC[9]);
            SqlAddParameterT<long>("_id_rk", TGr[0]);
		    SqlAddParameterT<long>("_id", TGr[4]);
            SqlAddParameterT<string>("_rodz_cennika", TM[4]);
            SqlOpenQuery(0);
            CENA = ReadSelect();
            // With an empty currency id the price goes to cena_wyl, otherwise to cena_wyl_wal;
            // nothing is saved unless IsSelect is true.
            if (IsSelect)
            {
                if (IsEmpty(TM[3]))
                {
                    SaveField("cena_wyl", CENA[0]);
                }
                else
                {
                    SaveField("cena_wyl_wal", CENA[0]);    
                }
            }
            }
            // Each set bortnica side clears the obram field of the same side; other sides keep
            // their obram value.
            if(!IsEmpty(TGr[0]))
                SaveField("id_mg_slin_obram_gora",NULL);
            if(!IsEmpty(TGr[1]))
                SaveField("id_mg_slin_obram_dol",NULL);
            if(!IsEmpty(TGr[2]))
                SaveField("id_mg_slin_obram_lewa",NULL);
            if(!IsEmpty(TGr[3]))
                SaveField("id_mg_slin_obram_prawa",NULL);
            SaveField("icolor",12);
            // The defaults below apply only to new records, so existing records keep their
            // war_il_nosne.
            r = IsNewRecord();

                if(r){
                T = ReadField2("oczkox","id_mg_slin_nosny","rodzaj");
                    if(T[0] == 21){
                        SaveField("war_il_nosne",3);
                    }
                    if(T[1] != 0){
                        // split_part returns the text between the first and second 'x' of indek,
                        // e.g. 30x3 yields "3", which is compared below as a string.
                        SqlSetCommand("SELECT split_part(indek,'x',2) FROM mg_slin WHERE id = :_id_nosny ", 0);
                        SqlAddParameterT<long>("_id_nosny", T[1]);
                        SqlOpenQuery(0);
                        TN = ReadSelect();
                        // For rodzaj other than RK, oczkox 22 with that part equal to "3" also
                        // sets war_il_nosne to 3.
                        if (T[2] != "RK")
                        {
                            if (!IsEmpty(TN[0]))
                            {
                                if (T[0] == 22 && TN[0] == "3")
                                {
                                    SaveField("war_il_nosne", 3);
                                }
                            }
                        }
                    }
            }
        }
    }
}
