/*
 * A06 and A11 run the same ownership check: unless iksys.users flags the current osoba as a
 * service user, a record whose osoba field is filled and differs from it is refused, with result
 * set to false.
 */
using System;

namespace QualaTro.Algor.A1.Sekretariat
{
  public class SEA03 : AlgorBase
  {
    public void A06()
    {
      // coalesce makes a null is_service count as false, so that user still gets the ownership
      // check.
      SqlSetCommand("select coalesce(is_service,false) from iksys.users where osoba=:_osoba");
      SqlAddParameter("_osoba", osoba);

      SqlOpenQuery();
      OS = ReadSelect();
      if (!OS[0])
      {
        T = ReadField("osoba".Split(';'));
        os = osoba;
        if(!IsEmpty(T[0])&&T[0]!=os)
        {
          ShowM("Nie jesteś właścicielem tego dziennika", "Komunikat",0, 2);
          result = false;
          return;
        }
      }
    }

    public void A11()
    {
      SqlSetCommand("select coalesce(is_service,false) from iksys.users where osoba=:_osoba");
      SqlAddParameter("_osoba", osoba);

      SqlOpenQuery();
      OS = ReadSelect();
      if (!OS[0])
      {
        T = ReadField("osoba".Split(';'));
        os = osoba;
        // An empty osoba field passes, so a record with no owner stays open to any user.
        if(!IsEmpty(T[0])&&T[0]!=os)
        {
          ShowM("Nie jesteś właścicielem tego dziennika", "Komunikat",0, 2);
          result = false;
          return;
        }
      }
    }
  }
}
