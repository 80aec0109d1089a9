/*
 * Copies item details from the v_kpr view into the current record when opera and id_mg_kpr pass
 * the check below, using one query by id and then one SaveField call with eight columns.
 */
using System;using System.Data;using System.Drawing;using System.Collections.Generic;
using System.ComponentModel;using System.Data.SqlClient;using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvSprzedaz 
{public class SR02POZ_id_mg_kpr : AlgorBase
{
public void A03(){
TGr1 = (object[])ReadField2(new string[]{"opera","id_mg_kpr"});
if (TGr1[1]!=0 && TGr1[0]=="2"){
// The left join keeps the v_kpr row even when no mg_slin row matches, and id_sl_vat is then null.
s1="\r\n            \t\t\tSELECT v.nazwa, v.id_mg_jmiar, sl.id_sl_vat, v.pkwiu, v.cena0, v.nr_seryjny, v.d_waznosci, v.cena3\r\n            \t\t\tFROM v_kpr v\r\n            \t\t\tleft join mg_slin sl on sl.id=v.id_mg_slin\r\n            \t\t\tWHERE v.id = :id_k\r\n            \t\t";SqlSetCommand(s1);SqlAddParameter("id_k",TGr1[1]);SqlOpenQuery(0,null);
TKpr=(object[])ReadSelect(0);
// The indexes 0 to 7 in TKpr follow the column order of the SELECT above.
SaveField("nazwa2",TKpr[0],"id_mg_jmiar",TKpr[1],"id_sl_vat",TKpr[2],"pkwiu",TKpr[3],"cena0",TKpr[4],"nr_seryjny",TKpr[5],"d_waznosci",TKpr[6],"cena3",TKpr[7]);
}
}}}
