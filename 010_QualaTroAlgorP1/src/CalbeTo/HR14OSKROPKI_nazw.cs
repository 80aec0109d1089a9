/*
 * Fills the grid with kadry.osoby rows whose zlepr equals the master record's, narrowed to
 * surnames matching the toolbar text case-insensitively from their start, ordered by surname then
 * first name.
 */
namespace QualaTro.Algor.P1.CalbeTo
{
    public class HR14OSKROPKI_nazw : AlgorBase
    {
        public void A05()
        {
            T = ReadFieldMaster("zlepr");
            nazwisko = GetToolStripValue("HR14OSKROPKI", "HR14OSKROPKI_nazw");

            // The database quotes both values so they can be spliced into the WHERE text, and the
            // '^' anchors the pattern at the surname's start.
            SqlSetCommand(" SELECT quote_literal('^' || valid_regular(:a ::text)), quote_literal(:b ::text) ", 0);
            this.SqlAddParameterT<string>("a", this.nazwisko);
            this.SqlAddParameterT<string>("b", ToString(T[0]));
            SqlOpenQuery(0);

            VAL = ReadSelect(0);

            wh = " zlepr=" + ToString(VAL[1]) + " ";
            // With an empty surname only the zlepr filter applies.
            if (Length(this.nazwisko) > 0)
            {
                wh = wh + " and nazwisko ~* " + ToString(VAL[0]);
            }
            fr = " kadry.osoby  ";

            GridSelect("*", fr, wh, "", "", "", "nazwisko,imie");
            GridFirstRec();
        }
    }
}
