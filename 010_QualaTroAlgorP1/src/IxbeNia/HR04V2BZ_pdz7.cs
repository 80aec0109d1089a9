namespace QualaTro.Algor.P1.IxbeNia
{
    using QualaTro.Algor;

    /// <summary>
    /// <para>Description: Compare value of field "pdz7" with its value in dictionary "Slownik1"</para>
    /// </summary>
    public class HR04V2BZ_pdz7 : AlgorBase
    {
        /// <summary>
        /// Sets result to true only when the dictionary value for this record's pdz7 equals the
        /// field value, compared as integers.
        /// </summary>
        public void A02()
        {
            this.T = this.ReadField2("pdz7");
            this.s = this.DTVRead("Slownik1", this.ToString(this.T[0]), 2);
            // Both sides go through ToInt, so a text difference like a leading zero still counts
            // as equal.
            result = (this.ToInt(this.s) == this.ToInt(this.T[0]));
        }
    }
}
