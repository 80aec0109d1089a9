
/*
 * Plugs the shared goods-document spec logic into the ocynk.oc_przyjecie_spec table, labelled
 * "Przyjęcie" with Reverse off, and A09 only runs the base check.
 */
namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR02SPEC: PrzyjecieWydanieTowaruSpec
    {
        protected override string From { get { return "ocynk.oc_przyjecie_spec"; } }
        protected override string Text { get { return "Przyjęcie"; } }
        protected override bool Reverse { get { return false; } }
        public override void A09()
        {
            base.A09();
            if (!result)
                return;
        }
    }
}
