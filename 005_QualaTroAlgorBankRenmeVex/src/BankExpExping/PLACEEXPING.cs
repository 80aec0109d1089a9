/*
 * Reads company name and address data from iksys.v_firma_fak, records one "P" entry through DTVAdd
 * using that row together with TBank, t and other fields, then runs the PLPRZELEW01 algorithm.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExping
{ 
public class PLACEEXPING : AlgorBase
{
public void A01() 
{ 
// Name parts and address are concatenated, with null name parts treated as empty, and cut into
// four consecutive pieces that the DTVAdd call joins with "|".
s2=@"
            			SELECT
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 0 for 33),
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 33 for 33),
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 66 for 33),
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 99 for 33),
            			adres2,
            			naznip,
            			miejscowosc,
            			www_ik,idfirm FROM iksys.v_firma_fak
            "; 
SqlSetCommand(s2); 
SqlOpenQuery(0);
// Only the row returned by ReadSelect(0) is used, and its first four columns are those name
// pieces.
TFirma1 =  (object[])   ReadSelect(0);
szczegoly=  tyt_p +"|||" ;
in2=  ToString(lp);
// t[12] is scaled by 100 before integer conversion, so 12.5 becomes 1250.
DTVAdd("P" ,in2 ,110 ,ToString(data_p),ToInt(t[12]*100) ,ToInt(TBank[1]) ,0 ,TBank[0]+TBank[1]+TBank[2] ,t[14]+t[15]+t[16] ,TFirma1[0]+"|"+TFirma1[1]+"|"+TFirma1[2]+"|"+TFirma1[3], (object)nazwa_odbio, 0, ToInt(t[15]), szczegoly,     "","","51"); 
run=  1;
RunAlgor("PLPRZELEW01" ,1);

}
}}
