/*
 * Sets the report's page, move and selection flags and title, runs NAGLOWEK0, draws a text item,
 * then prints two column-header rows.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzetzad 
{
 public partial class BUDZETZAD01
 {
  public void A91()
  {
  raport_strona=true;raport_move=true;raport_nazwa="Preliminarz : Plan i Wykonanie zadań";raport_selekcja=true;raport_nazwa_rm1="";raport_nazwa_rm2="";
  RunAlgor("NAGLOWEK0");
   Draw("STR",hely,"Verdana",9,0,0,0,0,5,35,0);
   LineMove(1,10);
   DruP("p21","Konto","Opis","Plan","Wykonanie","Wykonanie","Pozostało do");
   // The second header row puts kony under Konto and labels columns with the year from rokKala and
   // the month from mcKala.
   DruP("p22",kony,"",ToString(rokKala)+" r.","m-c "+ToString(mcKala),ToString(rokKala)+" r.","wykonania");
  }
 }
}
