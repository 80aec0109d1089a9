/*
 * Refuses payroll updates for a record whose calendar year and month precede module P1's current
 * period, and sets the icolor field.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
  public class HS31 : AlgorBase
  {
    public void A06()
    { T = ReadField("rok_kal","mc_kal");
      // aktualizowanie rozliczen możliwe tylko w bieżącym miesiącu
      SqlSetCommand(" SELECT (:r::int2,:m::int2)<(rok_kal,mc_kal) FROM iksys.moduly WHERE modul= 'P1' ");
      SqlAddParameter("r",T[0]);
      SqlAddParameter("m",T[1]);
      SqlOpenQuery();
      A = ReadSelect();
      // The row comparison checks year first, then month, so a record with the same year and an
      // earlier month is true and gets rejected.
      if (A[0])
      { ShowM("W archiwalnych miesiącach nie można aktualizować","Płace",0,2);
        result = false;
      }
    }

    public void A09()
    {
      SaveField("icolor",12);
    }
  }
}
