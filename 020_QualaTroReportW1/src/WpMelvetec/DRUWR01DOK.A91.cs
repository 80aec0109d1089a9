/*
 * Prints the header of a single document report: it sets the report flags and title from TDane,
 * runs one of two header algorithms, and prints labelled document fields. Some fields print only
 * when their values are non-empty or the type in TDane[7] matches. A heading row and one item row
 * from TDane close the output.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
  public partial class DRUWR01DOK : ReportBase
  {
    public void A91()
    {
      // raport_data is turned off only for firm "WPK"; other firms keep their current value.
      if (this.idfirm == "WPK")
        this.raport_data = (object) false;
      this.raport_strona = (object) true;
      this.raport_move = (object) true;
      this.raport_nazwa = this.TDane[7] + " - " + this.TDane[8];
      this.raport_selekcja = (object) true;
      this.raport_nazwa_rm1 = this.orgkop;
      this.raport_nazwa_rm2 = (object) "";
      // pol_str picks the header: NAGLOWEK2 runs after raport_dy is set to 147, otherwise
      // NAGLOWEK0 runs.
      if (this.pol_str)
      {
        this.raport_dy = (object) 147;
        this.RunAlgor("NAGLOWEK2", 0);
      }
      else
        this.RunAlgor("NAGLOWEK0", 0);
      this.LineMove(2, "v01");
      this.DruP("v02", "Data dokumentu:", this.TDane[14]);
      this.DruP("v02", "Numer:", ToString(this.TDane[13]));
      this.DruP("v02", "Rejestr:", this.TDane[5] + " - " + this.TDane[6]);
      this.DruP("v02", "Osoba odpowiedzialna:", this.TDane[9] + " - " + this.TDane[10]);
      this.DruP("v02", "Miejsce użytkowania:", this.TDane[11] + " - " + this.TDane[12]);
      if (!IsEmpty(this.TDane[16]))
        this.DruP("v02", "Opis:", this.TDane[16]);
      // The invoice and accounting document lines need both a non-empty value and either TDane[31]
      // equal to "1" or "PM" in TDane[7].
      if (!IsEmpty(this.TDane[28]) && (this.TDane[31] == "1" || Contains(this.TDane[7], "PM")))
        this.DruP("v02", "Faktura:", this.TDane[28]);
      if (!IsEmpty(this.TDane[33]) && (this.TDane[31] == "1" || Contains(this.TDane[7], "PM")))
        this.DruP("v02", "Dok. księgowy:", this.TDane[33]);
      if (this.idfirm == "WPK" && Contains(this.TDane[7], "PM"))
      {
        this.DruP("v02", "Cena netto:", this.TDane[29]);
        this.DruP("v02", "Cena brutto:", this.TDane[30]);
      }
      if (!IsEmpty(this.TDane[34]))
        this.DruP("v02", "Konto:", this.TDane[34]);
      // The same TDane[32] value is labelled by direction: "PM+" prints it as a source and "PM-"
      // as a destination.
      if (!IsEmpty(this.TDane[32]) && Contains(this.TDane[7], "PM+"))
        this.DruP("v02", "Przyjecie z :", this.TDane[32]);
      if (!IsEmpty(this.TDane[32]) && Contains(this.TDane[7], "PM-"))
        this.DruP("v02", "Przekazanie do :", this.TDane[32]);
      this.LineMove(1, 3);
      this.DruP("n02", "Nr inwentarzowy", "Kod kreskowy", "Nazwa", "J.m.", "Ilość");
      this.DruP("n01", "               ", "            ", "     ", "    ", "     ");
      // Values go in TDane order 0, 2, 1, 3, 15, so the columns line up with the headings above.
      this.DruY("p01", this.TDane[0], this.TDane[2], this.TDane[1], this.TDane[3], this.TDane[15]);
    }

  }
}
