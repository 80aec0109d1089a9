/*
 * Sets up the page header for a transaction listing, then prints column headings. It first fills
 * in report options and a month-and-year subtitle, and draws the criteria text. It then runs the
 * NAGLOWEK0 algorithm and prints two heading rows. When fl_nag is set, it adds a carried-forward
 * line for the current account.
 */
using System;
using System.Data;
using System.Windows;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using DateTime = System.DateTime;
using Decimal = System.Decimal;
using Bitmap = System.Drawing.Bitmap;
using QualaTro.Algor;
using Rekord = System.Data.DataRow;
using Baza = System.Data.DataTable;

namespace QualaTro.Report.F1.RozPln
{
  public partial class RNALKONTO : Algor.ReportBase  // RNALKONTO.rem
  {
    public void A91()
    {
      #region Linked report options

      this.raport_strona = true;
      this.raport_move = true;
      this.raport_nazwa = "Zestawienie transakcji";
      // This must follow the default title: for REA with f12 equal to 1 it replaces that title.
      if (this.idfirm == "REA" && this.f12 == 1) this.raport_nazwa = "Unsettled transaction \\Zestawienie transakcji\\ ";

      #endregion Linked report options
 

      #region REA.F1.rozpln3.rep
      this.raport_nazwa_rm1 = MiesiacRok(this.mcKal, this.rokKal);

      #endregion REA.F1.rozpln3.rep
 

      #region REA.F1.rozpln3.rep
      this.raport_nazwa_rm2 = "";

      this.Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 28, 0);
      #endregion REA.F1.rozpln3.rep


      this.raport_selekcja = true;
      this.RunAlgor("NAGLOWEK0", 0);
      // The selekcja flag is cleared only after NAGLOWEK0 has run.
      this.selekcja = false;
      this.LineMove(1, 3);
      DruP("p21", "", "Konto", "", "Nazwa", c_za, "", "", "", "D.faktury", "Termin", "Kwota", "Kwota", "Dni", "Kwota");
      // This second heading row pairs column by column with the p21 row above it.
      DruP("p22", "Rok", "Mc", "Nr faktury", "Opis", "Zd", "Zn", "Sd", "Nd", "D.zapłaty", "płatności", "faktury", "zapłaty", "Zwł", "odsetek");
      #region EDEN.F1.report_ou.rep

      if (fl_nag)
      {
        // Any nonzero total prints the carry line: ko_f=0, ko_z=0, ko_o=12.5 gives b true.
        b = ((ko_f != 0 || ko_z != 0) || ko_o != 0);
        if (b)
          DruY("p03", konto, "", "", naz_kon, "", "", "", "", "", "z przen.", ko_f, ko_z, "", ko_o);
      }
      #endregion EDEN.F1.report_ou.rep
    }
  }
}
