/*
 * Reads the current rodzaj choice from the HR11E1C toolbar, looks up its parametr in the POZYCZKI
 * dictionary, and hides the k_skladka column when that parametr is empty.
 */
namespace QualaTro.Algor.P1.IxbeNia {
    #pragma warning disable 109

    public class HR11E1C_rodzaj:  AlgorBase {

        public void A07() {
            rodz = GetToolStripValue("HR11E1C", "HR11E1C_rodzaj");
            s1 = @"
            	SELECT parametr
            	FROM ka_slownik_poz poz
            	WHERE poz.kods = :_rodz AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'POZYCZKI')
                 ";
            SqlSetCommand(s1);
            // The toolbar value is bound as the :_rodz parameter rather than concatenated into the
            // SQL text.
            SqlAddParameter("_rodz", rodz);
            SqlOpenQuery();
            dynamic[] v = ReadSelect();
            // v[0] is the parametr column that the query selects.
            if (IsEmpty(v[0])) {
                HideColumn("k_skladka", true);
            }
            else {
                HideColumn("k_skladka", false);
            }
        }
    }

    #pragma warning restore 109
}
