namespace QualaTro.Algor.F1.CvKsiegowosc
{
    /// <summary>
    /// Oplaty - wyliczenie zaleglosci na dany rok
    /// </summary>
	public class OPL41_oplata_rok : AlgorBase
	{
		/// <summary>
		/// The body is empty, so calling this entry step calculates nothing.
		/// </summary>
		public void A03()
		{
		}
        public OPL41_oplata_rok()
        {
        }
	}
}
