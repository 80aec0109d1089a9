/*
 * Holds field handlers built on AlgorBase. The eight SR01POZ classes differ only in the suffix
 * they store in my_sub before running COMBOSUB with argument 2. SR01PSER_sztuk gets an end serial
 * number from a start number and a count through a database function. SR02_data checks a document
 * date against the calculation month.
 */
namespace QualaTro.Algor.M1.CvSprzedaz
{
  public class SR01POZ_sub1 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub1";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01POZ_sub2 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub2";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01POZ_sub3 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub3";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01POZ_sub4 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub4";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01POZ_sub5 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub5";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01POZ_sub6 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub6";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01POZ_sub7 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub7";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01POZ_sub8 : AlgorBase
  {
    public void A03()
    {
      my_sub = ":sub8";
      RunAlgor("COMBOSUB", 2);
    }
  }

  public class SR01PSER_sztuk : AlgorBase
  {
    public void A03()
    {
      // TGr[0] holds the start serial and TGr[1] the count, in the order of the names array.
      TGr = ReadField(new string[]{"nr_seryjny_od", "sztuk"});
      // The casts make the database function receive a varchar and an int4.
      SqlSetCommand(" SELECT mg.valid_number(:_nr_seryjny_od::varchar,:_sztuk::int4) ", 0);
      SqlAddParameter("_nr_seryjny_od", TGr[0]);
      SqlAddParameter("_sztuk", TGr[1]);
      SqlOpenQuery(0, null);
      TKpr = ReadSelect(0);
      // The first value read from query 0 becomes nr_seryjny_do.
      SaveField("nr_seryjny_do", TKpr[0]);
    }
  }

  public class SR02_data : AlgorBase
  {
    public void A02()
    {
      TGr = ReadField(new string[]{"data"});
      r = rokKal;
      m = mcKal;
      rg = Year(ToString(TGr[0]));
      mg = Month(ToString(TGr[0]));
      // Year and month are both checked, so a date in the right month of another year still
      // triggers the warning.
      if (r != rg || m != mg)
      {
        ShowM("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", "Sprzedaż", 0, 2);
      }
    }
  }

}
