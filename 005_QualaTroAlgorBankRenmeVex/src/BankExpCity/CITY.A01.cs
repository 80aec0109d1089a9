/*
 * Adds each row t2 into running totals lp, kwota, vat, suma and nr_fak.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpCity {
  public partial class CITY : AlgorBase {

    public void A01() {
      lp = lp + 1;
      id_bank = t2[0];
      kwota = kwota + ToDecimal(t2[3]);
      vat = vat + ToDecimal(t2[29]);
      // Column 3 also feeds kwota above.
      suma = suma + ToDecimal(t2[3]);
      nr_fak = nr_fak + " " + t2[10];
      nr_fak = Trim(nr_fak);
      t = TablCopy(t2);
    }

  }
}
