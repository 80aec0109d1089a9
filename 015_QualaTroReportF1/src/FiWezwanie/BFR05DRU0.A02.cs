/*
 * Prints a closing block of the "Razem" line with kw_fak and kw_ods, the amount in words and the
 * bank account, then adds both amounts to the running totals rkw_fak and rkw_ods.
 */
using QualaTro.Algor;using System;using QualaTro;using System.Collections;using System.Collections.Generic;using System.Security.Cryptography;using System.Linq;using System.Text;using System.IO;using System.Drawing;
namespace QualaTro.Report.F1.FiWezwanie
{
public partial class BFR05DRU0:ReportBase
{
public void A02()
{
   LineMove( -1 , "p03" );
   DruP( "p03" , "" , "" , "" , "" , "" , "" , "" , "" );
   DruP( "p02" , "" , "" , "" , "" , "Razem" , kw_fak , "" , kw_ods );
   LineMove( 1 , 5 );
   DruY( "e03" , "" , "Słownie :" , Slownie( kw_fak ) );
   LineMove( 1 , 3 );
   DruP( "k02" , "" , "Rachunek bankowy" , kontob );
   abcNADRUK = "B";
   A71();
   // The RTF block is drawn only when druk1 is false.
   if ( druk1 == false )
   {
     // Its key "RTF2" + c_kontr matches Draw's last argument.
     Param( "RTF2" + c_kontr , Osoba[ 0 ] , Osoba[ 1 ] , kontob );
     Draw( "RTF" , 5 , 0 , 185 , 5 , "RTF2" , "RTF2_POLA" , "RTF2" + c_kontr );
   }
   // This runs whether or not the RTF block was drawn.
   rkw_fak = rkw_fak + kw_fak;
   rkw_ods = rkw_ods + kw_ods;
}
 }
}
