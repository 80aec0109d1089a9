namespace QualaTro.Algor.N1.CvNarzedziownia
{
    /// <summary>
    /// <para>Wielokrotnego użytku algorytm ND_L.ID_NA_ZLEC_REJESTRY.
    /// </para>
    /// </summary>
    public class NN01_id_na_zlec_rejestry : AlgorBase
    {
        /// <summary>
        /// A07: id_na_zlec_rejestry
        /// </summary>
        public void A07()
        {
            // Starts the shared COMBOSUB routine with lookup number 22, which lists order
            // registers for selection.
            RunAlgor("COMBOSUB", 22);
        }
    }
}
