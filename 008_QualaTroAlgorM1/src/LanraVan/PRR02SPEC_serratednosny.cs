 /*
  * Fills in suggested linked fields of the current record from database functions, chosen by
  * rodzaj. A01 keeps the current serratednosny value in OLDREC. A03 reads the record's fields into
  * T by position. For new KW or SW records it saves a kraty.podpowiedz_laczacy result into
  * id_mg_slin_laczacy, and for any KZ or SZ record it saves a kraty.podpowiedz_mate result into
  * id_mg_slin_mata.
  */
 using QualaTro.Algor;
 namespace QualaTro.Algor.M1.LanraVan {
     public class PRR02SPEC_serratednosny : QualaTro.Algor.AlgorBase {
         public void A01() {
             OLDREC = ReadField(@"serratednosny");}
         public void A03() {
             // T follows this argument order: 0 id_mg_slin_nosny, 5 oczkox, 6 oczkoy, 7 rodzaj, 8
             // id_mg_slin_laczacy, 9 serratednosny, 10 dlugl, 11 serratedlacz, so reordering the
             // list shifts every lookup below.
             T = ReadField(@"id_mg_slin_nosny",@"id_mg_slin_obram_gora",@"id_mg_slin_obram_dol",@"id_mg_slin_obram_lewa",@"id_mg_slin_obram_prawa",@"oczkox",@"oczkoy",@"rodzaj",@"id_mg_slin_laczacy",@"serratednosny",@"dlugl",@"serratedlacz");
             r=IsNewRecord();
             if (r)
             {
                 // Both id_mg_slin_nosny and rodzaj must be filled before the suggestion is
                 // requested.
                 if (!IsEmpty(T[0]) && !IsEmpty(T[7])) {
                     if (T[7]==@"KW" || T[7]==@"SW") { SqlSetCommand(@" SELECT kraty.podpowiedz_laczacy(:id_nosny,:oczkoy,:id_laczacy,:serrn,:dlugl,:serrl::boolean) "); 
                         SqlAddParameterT<long>(@"id_nosny",T[0]);
                         SqlAddParameterT<decimal>(@"oczkoy",T[6]);
                         SqlAddParameterT<long>(@"id_laczacy",T[8]);
                         SqlAddParameterT<bool>(@"serrn",T[9]);
                         SqlAddParameterT<decimal>(@"dlugl",T[10]);
                         SqlAddParameterT<bool>(@"serrl",T[11]);
                         SqlOpenQuery(1);
                         TLaczacy = ReadSelect(1);
                         SaveField(@"id_mg_slin_laczacy",TLaczacy[0]);
                     }
                 }
             }
            // End of rec new
                 if (!IsEmpty(T[7]) && (T[7]==@"KZ" || T[7]==@"SZ")) { SqlSetCommand(@" SELECT kraty.podpowiedz_mate(:id_nosny::bigint,:serrn::boolean,:oczkox::numeric,:oczkoy::numeric) ");
                         // Unlike the KW/SW branch, this one also runs for existing records.
                         SqlAddParameterT<long>(@"id_nosny",T[0]);
                         SqlAddParameterT<bool>(@"serrn",T[9]);
                         SqlAddParameterT<decimal>(@"oczkox",T[5]);
                         SqlAddParameterT<decimal>(@"oczkoy",T[6]);
                         SqlOpenQuery(2);
                         TMata = ReadSelect(2);
                         SaveField(@"id_mg_slin_mata",TMata[0]);}
         }
     }
 }
