using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01POZ : AlgorBase
    {
        public void A16()
        {
            //Uruchomiony algorytm po zmianie numeru magazynu
            /* 25.01.2013. EDEN-4709

               Po wyborze magazynu na pozycji rezerwacji  programy powinny automatycznie przeliczyć dostepne ilości.
               Jest to szczególnie istotne z punktu widzenia magazynów akyw

            */
            if (SpecPanelName == "MR01SPECREZ")
            {
                // Recalculation runs only when the active spec panel is MR01SPECREZ; on any other
                // panel a warehouse change leaves the quantities untouched.
                RunAlgor("MR01SPECREZ", 2);
            }
        }

        /// <summary>
        /// Creating a new stock record reuses A01 rather than its own logic.
        /// </summary>
        public void A33()
        {
            //Algorytm PoUtworzeniuStanu
            // 25.01.2013
            // Po utworzeniu nowego stanu przeliczyć dostępne ilości.
            A01();
        }


    }
}
