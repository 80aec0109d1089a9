/*
 * Prepares a report run: it settles three print flags, calls RunAlgor and Header with raportShort,
 * zeroes the running totals and counters, sorts, optionally starts a new page, then prints the p02
 * line from those totals.
 */
using QualaTro.Algor;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.M1.SprzetTransport2
{
public partial class SITLIMITY2 : ReportBase
{
public void A00()
{ 
  // Each flag keeps its value only when its variable is non-empty, and Coalesce then turns a null
  // into false, so the later tests compare against true or false.
  syntet = this.IsVarNoEmpty ("syntet") ? syntet : false; syntet = Coalesce(syntet, false); 
  druk_paliwo = this.IsVarNoEmpty ("druk_paliwo") ? druk_paliwo : false; druk_paliwo = Coalesce(druk_paliwo, false); 
  druk_nstr = this.IsVarNoEmpty ("druk_nstr") ? druk_nstr : false; druk_nstr = Coalesce(druk_nstr, false); 
  selekcja = true;
  this.RunAlgor(raportShort, 90);
  Header(raportShort, 91);
  nr_boczny = "><><";
  s_km1 = 0m;
  s_km2 = 0m;
  s_pal1 = 0m;
  s_pal2 = 0m;
  s_prz1 = 0m;
  s_prz2 = 0m;
  s_nzuz1 = 0m;
  s_nzuz2 = 0m;
  stan_pop = (-1);
  stan_pal = (-1);
  il_blad1 = 0;
  il_blad2 = 0;
  SqlSorti ("t", TOrder, TKumul);
  if ((druk_nstr == true))
  {
    this.NowaStrona(true);
    this.PartAdd(true);
  }
  if (druk_paliwo == true)
  {
    // When druk_paliwo is set, the slot that otherwise receives s_nzuz2 gets an empty string
    // instead.
    DruP ("p02", "", "", "", "", "", "", "", "", s_km2, "", "", s_pal2, s_prz2, il_blad2);
  }
  else
  {
    DruP ("p02", "", "", "", "", "", "", "", "", s_km2, "", s_nzuz2, s_pal2, s_prz2, il_blad2);
  }
}}}
