/*
 * Prints one page per cash document chosen in the grid: the selection becomes one row id per
 * document, and each id runs a database print call, then A02's table output.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKasowe
{
public partial class BKR04RAPDR1B : QualaTro.Algor.ReportBase 
{
 public void A92()
 {
  p = 1;
 }
public void A00 ()
{
SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma ",0);SqlOpenQuery(0,null);TFirma = (object[])ReadSelect(0);ab = 1;ok_y = 20;org_kop = "Oryginał";sum=0;raport = "BKR04RAPDR1B";c = ",";
var s1 = GridSelRow();
// Keeps only the parts that parse as long, so " 1,x,3" becomes "1,3", since this text is spliced
// into the SQL.
s1 = string.Join(",", (s1 ?? "").Split(',').Select(x => x.Trim()).Where(x => { long v; return long.TryParse(x, out v); }));
if(s1 == "") {return;}
flaga = true;
// Keeps one id per id_sl_sd and ndowo pair, the one with the lowest pozyc.
s5 = @"
      		select
      			 distinct on (id_sl_sd,ndowo) id
      		from ks_kasa_poz
      		where id in ("+s1+@")
      		order by id_sl_sd,ndowo,pozyc ";
SqlSetCommand(s5,0);
SqlOpenQuery(5,null);
dynamic Row;
   while(SqlRead(5,out Row)) 
   {
   _id = Row[0];    DTVRemove("SUM");DTVRemove("PK");            A90();
      // Only the first document gets the header; each later one starts a new page.
      if(flaga ) { Header (raport,91);flaga = false;}
      else NowaStrona();
      SqlSetCommand("SELECT iksys.kasa_druk('ks_kasa_poz'::text, :id::int8 ) ",0);
      SqlAddParameter(0,"id",_id);
      SqlOpenDml();
      A02();

   };// po wszystkich odczytach
}

public void A02()
{
tp = Tabl(2,3,4,5,6);   DTVDru("PK", "p03", "tp"); RunAlgor (raport,20);
p = 1;
}
}
}//report
