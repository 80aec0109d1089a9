/*
 * Overrides the base report's Init, passing fixed constant arguments to three inherited setup
 * calls.
 */
using QualaTro.Algor;





namespace QualaTro.Report.M1.SprzetTransp

{
    public partial class PKPGODZPR : Algor.ReportBase

    {

        public override void Init()

        {

            MarginesInit(1, 5, 5, 2);



            Orientacja(true);



            Skala(100, 95);

        }

    }

}
