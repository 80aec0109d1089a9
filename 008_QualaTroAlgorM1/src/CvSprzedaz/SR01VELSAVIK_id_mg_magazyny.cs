/*
 * Fills a blank "numer" field with a value from the database function mg.mg_velsavik_nr, using the
 * record's warehouse, document, year and month as arguments. A new record gets a number whenever
 * "numer" is empty. An existing record gets one only when "numer" is empty and its warehouse or
 * document id differs from the old value.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
  public class SR01VELSAVIK_id_mg_magazyny : AlgorBase
  {
    public void A03()
    {
      r = IsNewRecord();
      if (r)
      {
        TGrk = ReadField(new string[] { "id_mg_magazyny", "id_mg_dowody", "rok", "mc", "numer" });
        // Index 4 is "numer", following the order of the field list above.
        if (IsEmpty(TGrk[4]))
        {
          SqlSetCommand(" SELECT mg.mg_velsavik_nr( :id_m::bigint, :id_d::bigint, :r::smallint, :m::smallint ) ", 0);
          SqlAddParameterT<long>("id_m", TGrk[0]);
          SqlAddParameterT<long>("id_d", TGrk[1]);
          SqlAddParameter("r", TGrk[2]);
          SqlAddParameter("m", TGrk[3]);
          SqlOpenQuery(0, null);
          // The first column of the result is written into "numer".
          TNum = ReadSelect(0);
          SaveField("numer", TNum[0]);
          return;
        }
      }
      else
      {
        TGrk = ReadField(new string[] { "id_mg_magazyny", "id_mg_dowody", "rok", "mc", "numer" });
        // Only indices 0 and 1 of the old values are compared below, so a change to only "rok" or
        // "mc" assigns no new number.
        dynamic e = ReadFieldOld(new string[] { "id_mg_magazyny", "id_mg_dowody", "rok", "mc" });
        if (IsEmpty(TGrk[4]))
        {
          if (TGrk[0] != e[0] || TGrk[1] != e[1])
          {
            SqlSetCommand(" SELECT mg.mg_velsavik_nr( :id_m::bigint, :id_d::bigint, :r::smallint, :m::smallint ) ", 0);
            SqlAddParameterT<long>("id_m", TGrk[0]);
            SqlAddParameterT<long>("id_d", TGrk[1]);
            SqlAddParameter("r", TGrk[2]);
            SqlAddParameter("m", TGrk[3]);
            SqlOpenQuery(0, null);
            TNum = ReadSelect(0);
            SaveField("numer", TNum[0]);
          }
        }
      }
    }
  }
}
