using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
  public partial class DRUWR01DOK : ReportBase
  {
    /// <summary>
    /// Lays out one stock-movement document: report flags, page header, header fields, then the
    /// item table. Header fields print in the order of the DruP calls below.
    /// </summary>
    public void A91()
    {
      if (this.idfirm == "WPK")
        this.raport_data = (object) false;
      this.raport_strona = (object) true;
      this.raport_move = (object) true;
      this.raport_nazwa = ((dynamic) this.TDane)[7] + " - " + ((dynamic) this.TDane)[8];
      this.raport_selekcja = (object) true;
      this.raport_nazwa_rm1 = this.orgkop;
      this.raport_nazwa_rm2 = (object) "";
      if ((dynamic) this.pol_str)
      {
        this.raport_dy = (object) 147;
        this.RunAlgor("NAGLOWEK2", 0);
      }
      else
        this.RunAlgor("NAGLOWEK0", 0);
      this.LineMove(2, "v01");
      this.DruP("v02", "Data dokumentu:", ((dynamic) this.TDane)[14]);
      this.DruP("v02", "Numer:", ToString(((dynamic) this.TDane)[13]));
      this.DruP("v02", "Rejestr:", ((dynamic) this.TDane)[5] + " - " + ((dynamic) this.TDane)[6]);
      this.DruP("v02", "Osoba odpowiedzialna:", ((dynamic) this.TDane)[9] + " - " + ((dynamic) this.TDane)[10]);
      this.DruP("v02", "Miejsce użytkowania:", ((dynamic) this.TDane)[11] + " - " + ((dynamic) this.TDane)[12]);
      if (!IsEmpty(((dynamic) this.TDane)[16]))
        this.DruP("v02", "Opis:", ((dynamic) this.TDane)[16]);
      // Invoice and accounting references print only when TDane[31] is "1" or the type in TDane[7]
      // contains "PM", and only if the value is non-empty.
      if (!IsEmpty(((dynamic) this.TDane)[28]) && (((dynamic) this.TDane)[31] == "1" || Contains(((dynamic) this.TDane)[7], "PM")))
        this.DruP("v02", "Faktura:", ((dynamic) this.TDane)[28]);
      if (!IsEmpty(((dynamic) this.TDane)[33]) && (((dynamic) this.TDane)[31] == "1" || Contains(((dynamic) this.TDane)[7], "PM")))
        this.DruP("v02", "Dok. księgowy:", ((dynamic) this.TDane)[33]);
      // Net and gross prices print only for firm "WPK" on "PM" documents. That is the same firm
      // whose report date is switched off above.
      if (this.idfirm == "WPK" && Contains(((dynamic) this.TDane)[7], "PM"))
      {
        this.DruP("v02", "Cena netto:", ((dynamic) this.TDane)[29]);
        this.DruP("v02", "Cena brutto:", ((dynamic) this.TDane)[30]);
      }
      if (!IsEmpty(((dynamic) this.TDane)[34]))
        this.DruP("v02", "Konto:", ((dynamic) this.TDane)[34]);
      // TDane[32] is labelled by direction: "PM+" prints it as a source, "PM-" as a destination.
      if (!IsEmpty(((dynamic) this.TDane)[32]) && Contains(((dynamic) this.TDane)[7], "PM+"))
        this.DruP("v02", "Przyjecie z :", ((dynamic) this.TDane)[32]);
      if (!IsEmpty(((dynamic) this.TDane)[32]) && Contains(((dynamic) this.TDane)[7], "PM-"))
        this.DruP("v02", "Przekazanie do :", ((dynamic) this.TDane)[32]);
      this.LineMove(1, 3);
      this.DruP("n02", "Nr inwentarzowy", "Kod kreskowy", "Nazwa", "J.m.", "Ilość");
      // The blank row keeps the header row's column widths.
      this.DruP("n01", "               ", "            ", "     ", "    ", "     ");
      this.DruY("p01", ((dynamic) this.TDane)[0], ((dynamic) this.TDane)[2], ((dynamic) this.TDane)[1], ((dynamic) this.TDane)[3], ((dynamic) this.TDane)[15]);
    }

  }
}
