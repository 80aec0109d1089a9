/*
 * Builds one declaration record from the row values in the array t and, depending on the waliduj
 * and save fields, validates it, saves it and updates the matching pl_pit11_2013 row whose id is
 * t[0]. The order is fixed: identity, then address, then the positions P_24 to P_71, then
 * validation, then saving. The validation result is held in the shared field s.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.PlPit112011
{
    public partial class PIT11XML2011 : AlgorBase
    {
        public void A02() {
            // Identity values are taken from t[10] to t[13], but passed in the order 10, 12, 11,
            // 13.
            DeklPodmiotOsFiz(2, 1, t[10], t[12], t[11], t[13]);
            // Only the exact value "PL" selects the Polish address. Any other value, including an
            // empty one, takes the foreign branch, which also passes t[84] on as the country.
            if (t[84] == "PL")
            DeklPodmiotAdresPolski(2, t[15], t[16], t[17], t[18], t[19], t[20], t[21], t[22], t[23]);
            else
            DeklPodmiotAdresZagraniczny(2, t[84], t[22], t[21], t[18], t[19], t[20]);
            // Runs before the position entries. Each entry pairs a P_ name with the t column of
            // the same number, so P_24 gets t[24] and P_71 gets t[71].
            DeklPozSzczNew();
            DeklPozSzcz("P_24", t[24]);
            DeklPozSzcz("P_25", t[25]);
            DeklPozSzcz("P_26", t[26]);
            DeklPozSzcz("P_27", t[27]);
            DeklPozSzcz("P_28", t[28]);
            DeklPozSzcz("P_29", t[29]);
            DeklPozSzcz("P_30", t[30]);
            DeklPozSzcz("P_31", t[31]);
            DeklPozSzcz("P_32", t[32]);
            DeklPozSzcz("P_33", t[33]);
            DeklPozSzcz("P_34", t[34]);
            DeklPozSzcz("P_35", t[35]);
            DeklPozSzcz("P_36", t[36]);
            DeklPozSzcz("P_37", t[37]);
            DeklPozSzcz("P_38", t[38]);
            DeklPozSzcz("P_39", t[39]);
            DeklPozSzcz("P_40", t[40]);
            DeklPozSzcz("P_41", t[41]);
            DeklPozSzcz("P_42", t[42]);
            DeklPozSzcz("P_43", t[43]);
            DeklPozSzcz("P_44", t[44]);
            DeklPozSzcz("P_45", t[45]);
            DeklPozSzcz("P_46", t[46]);
            DeklPozSzcz("P_47", t[47]);
            DeklPozSzcz("P_48", t[48]);
            DeklPozSzcz("P_49", t[49]);
            DeklPozSzcz("P_50", t[50]);
            DeklPozSzcz("P_51", t[51]);
            DeklPozSzcz("P_52", t[52]);
            DeklPozSzcz("P_53", t[53]);
            DeklPozSzcz("P_54", t[54]);
            DeklPozSzcz("P_55", t[55]);
            DeklPozSzcz("P_56", t[56]);
            DeklPozSzcz("P_57", t[57]);
            DeklPozSzcz("P_58", t[58]);
            DeklPozSzcz("P_59", t[59]);
            DeklPozSzcz("P_60", t[60]);
            DeklPozSzcz("P_61", t[61]);
            DeklPozSzcz("P_62", t[62]);
            DeklPozSzcz("P_63", t[63]);
            DeklPozSzcz("P_64", t[64]);
            DeklPozSzcz("P_65", t[65]);
            DeklPozSzcz("P_66", t[66]);
            DeklPozSzcz("P_67", t[67]);
            DeklPozSzcz("P_68", t[68]);
            DeklPozSzcz("P_69", t[69]);
            DeklPozSzcz("P_70", t[70]);
            DeklPozSzcz("P_71", t[71]);
            // An empty s means validation passed. Both outcomes clear save and podpis and store s
            // as walidtext. A failure also shows the employee from t[80] to t[82] with the
            // message.
            if (waliduj) {
                s = DeklValiduj();
                if (s!="") {
                 SetCursor(2, "Pit11", "Pracownik " + t[80] + " " + t[81] + " " + t[82] + '\n' + s, 2);
                    SqlSetCommand(" UPDATE pl_pit11_2013 SET waliduj=false, save=false, podpis=false, walidtext=:walidtext WHERE id=:id "); 
                    SqlAddParameter("id",t[0]); 
                    SqlAddParameter("walidtext",s); 
                    SqlOpenDml();}
                else {
                    SqlSetCommand(" UPDATE pl_pit11_2013 SET waliduj=true, save=false, podpis=false, walidtext=:walidtext WHERE id=:id "); 
                    SqlAddParameter("id",t[0]); 
                    SqlAddParameter("walidtext",s); 
                    SqlOpenDml();}}                     
            // Runs after validation, so it sets save back to true after the reset above.
            if (save) {
             DeklSave(t[0]);
             SqlSetCommand(" UPDATE pl_pit11_2013 SET save=true WHERE id=:id "); 
             SqlAddParameter("id",t[0]); 
             SqlOpenDml();}
            // Resets the session date style to ISO,MDY, only for this one idfirm value.
            if (idfirm=="LORRORIX") {
            SqlSetCommand(" set DateStyle to 'ISO,MDY'; ");
            SqlOpenDml();}
     }
  }    
}
