
/*
 * Plugs the shared spec logic into ocynk.oc_wydanie_spec, labelled "Wydanie" with Reverse on. A09
 * adds one flag check after the base check.
 */
namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR05SPEC: PrzyjecieWydanieTowaruSpec
    {
        protected override string From { get { return "ocynk.oc_wydanie_spec"; } }
        protected override string Text { get { return "Wydanie"; } }
        protected override bool Reverse { get { return true; } }
        public override void A09()
        {
            // If the base check fails, result is already false and the flag check is skipped.
            base.A09();
            if(!result)                
                return;

            // T[1] is zwrot and T[2] is czesc, in the order the fields are listed.
            T = ReadField("id", "zwrot", "czesc");
            
            // Both flags true at once shows a message and sets result to false.
            if (T[1] && T[2])
            {
                ShowM("Nie można jednocześnie zaznaczyć 'Wydania częściowego' i 'Zwrot towaru'\n\nPopraw", "Ocynkowania", 0, 2);
                result = false;
                return;
            }                
        }
        public override void A11()
        {
            base.A11();
        }
    }
}
