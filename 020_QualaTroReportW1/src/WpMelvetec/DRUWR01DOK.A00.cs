using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
   public partial class DRUWR01DOK : ReportBase
   {

/*******************************************************************************/
 public void A00()
   {

panelNameMulti=""; /* rac */
panelName=PanelName(); /* rac */
pol_str=false; /* rac */

if (panelName == "WR01DOK") /* 01 */
/******************************************************************************/
 {
  s_dok=" select id,id_wp_typ_dokumentu,id_wp_osoby,id_wp_miejsca from wp_dokumenty where 1=1 order by data,numer_dok"; /* rac */

  st=GridSelRow();

   if (!IsEmpty(st)) /* 11 Warunek */
  /******************************************************************************/
  {
   panelNameMulti="WR01Multi"; /* rac */

    // The placeholder 1=1 is swapped for an id filter built from the picked grid rows, so only
    // those documents load, still in date and number order.
    s_dok=Replace(s_dok, "1=1", " id in (" + st + ")"); /* rac */

     SqlSetCommand(s_dok); /* rac */

    SqlOpenQuery(25);

    b_start=0; /* rac */

    dynamic kwSR25;
// Each row read is copied to t_velsavik before A09 runs, and b_start counts the rows already printed,
// starting at zero.
while (SqlRead(25, out kwSR25)) /* 25 */
/******************************************************************************/
 {
  t_velsavik = TablCopy(kwSR25);
 A09();

   b_start=b_start + 1; /* rac */
 }  /* 25 */

 return; /* 22 */ 
  }  /* 11 */

  // With no rows picked, the current document is printed.
  A09();
  return; /* 22 */ 
 } /* 01 */

A09();
 return; /* 22 */ 
  } /* A00 */
  }
 }
