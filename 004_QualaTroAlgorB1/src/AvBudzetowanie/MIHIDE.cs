/*
 * Reads the pr_deklaracja row for the version held in _wersja and turns each chosen mag_ and rodz_
 * column into a flag that is true when the column is null. A00 sets the query text, binds the
 * version, opens the query, reads the result row and then stores each flag under its own view key
 * with SaveView.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
  public class MIHIDE : AlgorBase
  {
    public void A00()
    {
      // The first column is the literal true rather than a null test, so it holds index 0 and
      // every null test after it starts at index 1.
      wer = @" SELECT true,
                            case when mag_materialy      is null then true else false end,
                            case when mag_sprzet         is null then true else false end,
                            case when mag_podwykonawstwo is null then true else false end,
                            case when mag_koszty         is null then true else false end,
                            case when mag_sprzedaz       is null then true else false end,
            
            			    case when rodz_robocizna      is null then true else false end	,
                            case when rodz_materialy      is null then true else false end,
                            case when rodz_sprzet         is null then true else false end,
                            case when rodz_podwykonawstwo is null then true else false end,
                            case when rodz_koszty         is null then true else false end,
                            case when rodz_sprzedaz       is null then true else false end,
            
            			    case when mag_kosztyo       is null then true else false end,
                            case when rodz_kosztyo       is null then true else false end
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja";
      SqlSetCommand(wer);
      // The parameter name must match :_wersja in the query text, and the value is bound as a
      // short.
      SqlAddParameterT<short>("_wersja", _wersja);
      SqlOpenQuery();
      // wyn is read by select position: 1–5 for mag, 6–11 for rodz, then 12 and 13.
      var wyn = ReadSelect();
      // ":mag_r" receives the literal true column, not a null test.
      SaveView(":mag_r",      wyn[0]);
      SaveView(":mag_m",      wyn[1]);
      SaveView(":mag_s",      wyn[2]);
      SaveView(":mag_p",      wyn[3]);
      SaveView(":mag_k",      wyn[4]);
      SaveView(":mag_e",      wyn[5]);
      SaveView(":rodz_r",     wyn[6]);
      SaveView(":rodz_m",     wyn[7]);
      SaveView(":rodz_s",     wyn[8]);
      SaveView(":rodz_p",     wyn[9]);
      SaveView(":rodz_k",     wyn[10]);
      SaveView(":rodz_e",     wyn[11]);
      // The two ..._kosztyo flags come last in the select, so they take indexes 12 and 13 here.
      SaveView(":mag_o",     wyn[12]);
      SaveView(":rodz_o",     wyn[13]);
    }
  }
}
