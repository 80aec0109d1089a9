namespace QualaTro.Algor.M1.LanraVan
{
    /// <summary>
    /// Procedura obslugi kraty
    /// </summary>
    public partial class PRR01SPEC_rodzaj : AlgorBase
    {
        /// <summary>
        /// rodzaj
        /// </summary>
        public void A01()
        {
            // The cast throws InvalidCastException if the field value is not an object array.
            TRODZ = (object[])ReadField("rodzaj");
        }
    }
}
