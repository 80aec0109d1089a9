/*
 * Handles the id_st_typdow field: A01 keeps its value in TT0, and A03 refills the id_st_sldow
 * combo for that type, keeps the value in TT1 and runs TR01D_numeracja.
 */
namespace QualaTro.Algor.S1.CvSrodki
{
    public class TR01D_id_st_typdow : AlgorBase
    {
        public void A01()
        {
            edit_dowod = "1";
            TT0 = ReadField("id_st_typdow");
        }

        public void A03()
        {
            R = ReadField("id_st_typdow","id","d_dowodu", "nr_dowodu"); 
            // With no type chosen, the combo keeps its current options.
            if (!IsEmpty(R[0]))
            {
                s = "select id as v, opis as k from st_sldow where id_st_typdow=" + ToString(R[0]);
                GridSetComboSelect("id_st_sldow", s);
            }
            TT1 = ReadField("id_st_typdow");
            RunAlgor("TR01D_numeracja", 0);
        }
    }
}
