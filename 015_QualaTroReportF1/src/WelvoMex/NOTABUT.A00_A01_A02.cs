/*
 * Prepares and starts the NOTABUT report: A00 loads the logo, defaults unset variables, sets
 * copies, header, footer and sort tables, then calls RunAlgor; A01 and A02 set p1 and p2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.WelvoMex
{
  public partial class NOTABUT : ReportBase
  {
    public void A00()
    {
      this.nowa = (object) false;
      this.stopien = (object) true;
      this.TPath = this.GetPath(0);
      this.EmfToSpoolStream(this.TPath + "LOGOWP.jpg", "LogoEMF");
      this.orgkop = (object) "ORYGINAŁ|KOPIA";
      // Supplied values are kept; unset ones get the default shown.
      this.koperty = this.IsVarNoEmpty("koperty") ? this.koperty : (object) "";
      this.data_n = this.IsVarNoEmpty("data_n") ? this.data_n : (object) true;
      this.kopia = this.IsVarNoEmpty("kopia") ? this.kopia : (object) 1;
      this.osoba_w = this.IsVarNoEmpty("osoba_w") ? this.osoba_w : (object) "";
      // An unset kopia defaults to 1, so Kopia receives 2.
      this.kopia = this.kopia + 1;
      this.Kopia(this.kopia);
      this.raport = (object) "NOTABUT";
      this.A90();
      this.Header(this.raport, 91);
      this.Footer(this.raport, 92);
      this.TOrder = this.Tabl((object) 0);
      this.TKumul = this.Tabl((object) 0);
      // Both tables exist before SqlSorti reads them.
      this.SqlSorti("t", this.TOrder, this.TKumul);
      this.RunAlgor(this.raport, 20);
    }

    public void A01()
    {
      this.p1 = (object) 1;
    }

    public void A02()
    {
      this.p2 = (object) 0;
    }
  }
}
