/*
 * Gathers the tables named by the comma-separated keys in a_keyT into "SA", sums "SA" into "SS",
 * and adds column 10 of "SS" to kw_ob. A nonzero kw_ob that differs from kw_mc increments blad_w
 * and writes a flagged row.
 */
using System;
using System.Windows.Forms;
using System.Data.Sql;                
using System.Data.SqlClient;          
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
public partial class BZAR01SPECDRUBZ: ReportBase
{
public new void A20()     
{
  kw_ob = 0m;
  a_keyT = this.ReplaceA(a_keyT);
  a_keyT = this.ReplaceA(a_keyT);
  c      = ",";
  iCount = this.SplitCount(a_keyT , c);
   if(iCount > 0)
   {
     DTVRemove("SA");
     for(int is1 = 0; is1 < iCount ;is1++)
     {
       // Each piece gets an "S" prefix, so piece "3" becomes table "S3".
       keyT="S" + this.Split(a_keyT , c , is1);
        if(this.DTVCount(keyT) > 0)
        {
            this.DTVCopy(keyT , "SA" , 7);
        }
     }
   }
    if(this.DTVCount("SA") > 0)
    {
     this.DTVSort("SA");
     this.DTVDru2("SA","e01","tp1","e03","tp3");
     this.DTVRemove("SS");
     this.DTVSum("SA","SS","A");
     kw_ob += this.DTVRead("SS","A",10);
    }
    // A zero total skips the comparison, so no matching rows never counts as an error.
    if (kw_ob != 0 && (kw_ob != kw_mc))
    {
      blad_w += 1;         
      this.DTVWrite("SS","A",10,"=",kw_ob);     
      this.DTVWrite("SS","A",12,"=","Błąd !!!!!!!!!");
      this.DTVDru( "SS" , "e02" , "tp2" );
     }
}        
}}
