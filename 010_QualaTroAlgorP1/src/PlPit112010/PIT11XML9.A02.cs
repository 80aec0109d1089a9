/*
 * A02 takes one row of values held in t and hands its fields to the declaration builders: person
 * fields, then an address, then positions P_35 to P_82. If waliduj is set, it runs DeklValiduj and
 * records the result in pl_pit11_2010 for the row whose id is t[0]. If save is set, it calls
 * DeklSave and marks that row as saved. The calls run in a fixed order: builders, then validation,
 * then save.
 */
namespace QualaTro.Algor.P1.PlPit112010
{
	public partial class PIT11XML9 : AlgorBase
	{
        public void A02()
        {
            DeklPodmiotOsFiz(2,1, t[20], t[22], t[21], t[23], t[24]);			
			
            // Only the exact value "PL" takes the Polish address branch. Any other value,
            // including empty, goes to the foreign branch with t[95] as its first argument, and
            // t[33], t[32], t[29] are passed in a different order there.
            if (t[95] == "PL")
            {
                DeklPodmiotAdresPolski(2, t[26], t[27], t[28], t[29], t[30], t[31], t[32], t[33], t[34]);
            }
            else
            {
                DeklPodmiotAdresZagraniczny(2, t[95], t[33], t[32], t[29], t[30], t[31]);
            }
            // DeklPozSzczNew is called before any position is added. Each label P_n is paired with
            // the same index, e.g. P_35 with t[35].
            DeklPozSzczNew();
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
            DeklPozSzcz("P_72", t[72]);
            DeklPozSzcz("P_73", t[73]);
            DeklPozSzcz("P_74", t[74]);
            DeklPozSzcz("P_75", t[75]);
            DeklPozSzcz("P_76", t[76]);
            DeklPozSzcz("P_77", t[77]);
            DeklPozSzcz("P_78", t[78]);
            DeklPozSzcz("P_79", t[79]);
            DeklPozSzcz("P_80", t[80]);
            DeklPozSzcz("P_81", t[81]);
            DeklPozSzcz("P_82", t[82]);

            if (waliduj)
            {
                // An empty string counts as passing. Any other text is shown through SetCursor
                // with the names from t[91], t[92], t[93] and stored as walidtext with
                // waliduj=false. Both branches reset save and podpis to false.
                s = DeklValiduj();
                if(s != "")
                {
                    SetCursor(2, "Pit11", "Pracownik " + t[91] + " " + t[92] + " " + t[93] + '\n' + s, 2);
                    SqlSetCommand(" update pl_pit11_2010 set waliduj=false,save=false,podpis=false, walidtext=:walidtext  where id=:id ");
                    SqlAddParameter("id", t[0]);
                    SqlAddParameter("walidtext", s);
                    SqlOpenDml();
                }
                else
                {
                    SqlSetCommand(" update pl_pit11_2010 set waliduj=true,save=false,podpis=false, walidtext=:walidtext where id=:id ");
                    SqlAddParameter("id", t[0]);
                    SqlAddParameter("walidtext", s);
                    SqlOpenDml();
                }
            }
            // This step depends only on the save field, not on the validation outcome, so it runs
            // even when s held errors.
            if(save) {
                DeklSave(t[0]);
                SqlSetCommand(" update pl_pit11_2010 set save=true where id=:id ");
                SqlAddParameter("id", t[0]);
                SqlOpenDml();
            }	
        }
	}
}
