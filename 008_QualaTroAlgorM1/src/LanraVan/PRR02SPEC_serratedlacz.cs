/*
 * Suggests linked record ids by calling two database functions and writing their first result
 * column back into fields. A01 stores the current serratedlacz value in OLDREC. A03 reads the
 * current fields. For a new record, or an existing one whose serratedlacz differs from that
 * snapshot, it calls kraty.podpowiedz_laczacy when rodzaj is KW or SW and sets id_mg_slin_laczacy.
 * Separately, when rodzaj is KZ or SZ, it calls kraty.podpowiedz_mate and sets id_mg_slin_mata.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
 public class PRR02SPEC_serratedlacz : QualaTro.Algor.AlgorBase
 {
    public void A01()
    {
        // A03 compares against OLDREC[0] on existing records, so A01 has to run before A03.
        OLDREC = (object[])ReadField(new string[] { "serratedlacz"});
    }
             
    public void A03()
    {
        // Indices used below: 0 id_mg_slin_nosny, 5 oczkox, 6 oczkoy, 7 rodzaj, 8
        // id_mg_slin_laczacy, 9 serratednosny, 10 dlugl, 11 serratedlacz.
        T = (object[])ReadField(new string[] { "id_mg_slin_nosny","id_mg_slin_obram_gora","id_mg_slin_obram_dol","id_mg_slin_obram_lewa","id_mg_slin_obram_prawa","oczkox","oczkoy","rodzaj","id_mg_slin_laczacy","serratednosny","dlugl","serratedlacz" });
        r = IsNewRecord();
        dynamic warunek, rodzajPasuje;
        if (r)
        {
          // For a new record, the suggestion needs both id_mg_slin_nosny and rodzaj filled, and
          // rodzaj must be KW or SW.
          warunek = !IsEmpty(T[0]);
          if (warunek && !IsEmpty(T[7]))
          {
            warunek = T[7] == "KW";
            if (warunek || T[7] == "SW") {
              base.SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny,:oczkoy,:id_laczacy,:serrn,:dlugl,:serrl) ", 0);
              SqlAddParameterT<long>("id_nosny", T[0]);
              SqlAddParameterT<decimal>("oczkoy", T[6]);
              SqlAddParameterT<long>("id_laczacy", T[8]);
              SqlAddParameterT<bool>("serrn", T[9]);
              SqlAddParameterT<decimal>("dlugl", T[10]);
              SqlAddParameterT<bool>("serrl", T[11]);
              base.SqlOpenQuery(1, null);
              TLaczacy = (object[])ReadSelect(1);
              SaveField("id_mg_slin_laczacy", TLaczacy[0]); //ustaw id_mg_slin_laczacy
            }
          }
        }
        else
        {
          TO = ReadFieldOld(new string[] { "serratedlacz" });
          // Only a change of serratedlacz leads to a new suggestion here; unlike the new-record
          // branch, T[0] is not checked for emptiness.
          if (!Equals(T[11], OLDREC[0]))
          {
              warunek = !IsEmpty(T[7]);
              rodzajPasuje = T[7] == "KW";
              if (warunek && (rodzajPasuje || T[7] == "SW"))
              {
                  // The message tells the user that id_mg_slin_laczacy is being replaced before
                  // the query result overwrites it.
                  y = ShowM("Nastąpiła zmiana parametru SERRATED ŁĄCZĄCY - zmieniono też płaskownik łączący", "Komunikat", 0, 0);
                  base.SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny,:oczkoy,:id_laczacy,:serrn,:dlugl,:serrl) ", 0);
                  SqlAddParameterT<long>("id_nosny", T[0]);
                  SqlAddParameterT<decimal>("oczkoy", T[6]);
                  SqlAddParameterT<long>("id_laczacy", T[8]);
                  SqlAddParameterT<bool>("serrn", T[9]);
                  SqlAddParameterT<decimal>("dlugl", T[10]);
                  SqlAddParameterT<bool>("serrl", T[11]);
                  base.SqlOpenQuery(2, null);
                  TLaczacy = (object[])ReadSelect(2);
                  SaveField("id_mg_slin_laczacy", TLaczacy[0]); //ustaw id_mg_slin_laczacy
              }
          }
        }
        // Runs for every record, new or existing, whatever happened above; this query also uses
        // oczkox and casts each parameter explicitly in SQL.
        warunek = !IsEmpty(T[7]);
        rodzajPasuje = T[7] == "KZ";
        if (warunek && (rodzajPasuje || T[7] == "SZ"))
        {
            base.SqlSetCommand(" SELECT kraty.podpowiedz_mate(:id_nosny::bigint,:serrn::boolean,:oczkox::numeric,:oczkoy::numeric) ", 0);
            SqlAddParameterT<long>("id_nosny", T[0]);
            SqlAddParameterT<bool>("serrn", T[9]);
            SqlAddParameterT<decimal>("oczkox", T[5]);
            SqlAddParameterT<decimal>("oczkoy", T[6]);
            base.SqlOpenQuery(2, null);
            TMata = (object[])ReadSelect(2);
            SaveField("id_mg_slin_mata", TMata[0]); //ustaw id_mg_slin_mata
        }
    }
 }
}
