/*
 * Panel actions that refresh a grid or store the selected row's id in idprojekt and run
 * PRO01ZZAM2, in one case only after a database query allows it.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia{
public class PRO01ZZAM1 : AlgorBase {
public void A02() {
 GridRefresh("PRO01Z");
}
 

public void A06() {
 TP=(object[])ReadFieldPanel("PRO00","id"); 
 SqlSetCommand( @" SELECT produkcja.uprawnienia('Z'::text,:_id::text) " );
 SqlAddParameterT("_id", TP[(0)] ); 
 SqlOpenQuery( );
 S=(object[])ReadSelect( ); 
 // A false first column shows a message and sets result to false, so PRO01ZZAM2 is never run.
 if(!( S[(0)] )) {
  ShowM("Projekt zamknięty",("Komunikat"),(0),(2)); this.result=false; return ;}
 T=(object[])ReadFieldPanel("PRO01ZZAM1","id"); 
 
 idprojekt=T[(0)]; 
RunAlgor("PRO01ZZAM2",40);
}
 

/// <summary>
/// Same hand-off as A06, but with no permission query.
/// </summary>
public void A11() {
 T=(object[])ReadFieldPanel("PRO01ZZAM1","id"); 
 idprojekt=T[(0)]; RunAlgor("PRO01ZZAM2",40);}
 

public void A33() {
 RunAlgor("PRO01ZZAM2",44);}
}}
