
/*
 * Exposes values kept by algorEngine as dynamic properties of AlgorBase, so algorithm code can
 * read and write them as if they were fields. Each getter passes a fixed string key to
 * algorEngine.GetVariable, and each setter passes the same key and the incoming value to
 * algorEngine.SetVariable. No state is stored in this class, so every read and write goes to the
 * engine. Because the class is partial, these members join the rest of AlgorBase.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region Data magazynowa ostatniego dnia miesiaca
        /// <summary>
        /// The type is dynamic, so the compiler checks no member access or conversion on the
        /// result. Type mismatches appear only at run time and depend on what the engine returns
        /// for the key.
        /// </summary>
        public dynamic p_ksiegi3
        {
            // Nothing is cached here; every read calls the engine again with the key.
            get { return algorEngine.GetVariable("p_ksiegi3"); }
            // The value is forwarded as given, with no null or type check in this code.
            set { algorEngine.SetVariable("p_ksiegi3", value); }
        }
        #endregion
        #region Data magazynowa ostatniego dnia ROKU
        public dynamic p_ksiegi4
        {
            get { return algorEngine.GetVariable("p_ksiegi4"); }
            set { algorEngine.SetVariable("p_ksiegi4", value); }
        }
        #endregion
        #region Parametr magazyn
        public dynamic p_mc
        {
            get { return algorEngine.GetVariable("p_mc"); }
            set { algorEngine.SetVariable("p_mc", value); }
        }
        #endregion
        #region Magazynu Kalkulacyjnego
        public dynamic p_mc_kal
        {
            get { return algorEngine.GetVariable("p_mc_kal"); }
            set { algorEngine.SetVariable("p_mc_kal", value); }
        }
        #endregion
        #region Innego magazynu (1)
        public dynamic p_mc1
        {
            get { return algorEngine.GetVariable("p_mc1"); }
            set { algorEngine.SetVariable("p_mc1", value); }
        }
        #endregion
        #region Innego magazynu (2)
        public dynamic p_mc2
        {
            get { return algorEngine.GetVariable("p_mc2"); }
            set { algorEngine.SetVariable("p_mc2", value); }
        }
        #endregion
        #region Innego magazynu (3)
        public dynamic p_mc3
        {
            get { return algorEngine.GetVariable("p_mc3"); }
            set { algorEngine.SetVariable("p_mc3", value); }
        }
        #endregion
        #region Innego magazynu (4)
        public dynamic p_mc4
        {
            get { return algorEngine.GetVariable("p_mc4"); }
            set { algorEngine.SetVariable("p_mc4", value); }
        }
        #endregion
        #region Magazyn
        /// <summary>
        /// p_mckal, p_mcKal, p_mckal2 and p_mcKal2 are separate C# members because identifiers are
        /// case-sensitive. Each one sends its key with the same exact casing as its name, so an
        /// edit must keep the name and the key matched letter for letter.
        /// </summary>
        public dynamic p_mckal
        {
            get { return algorEngine.GetVariable("p_mckal"); }
            set { algorEngine.SetVariable("p_mckal", value); }
        }
        #endregion
        #region Magazynu kal.x
        public dynamic p_mcKal
        {
            get { return algorEngine.GetVariable("p_mcKal"); }
            set { algorEngine.SetVariable("p_mcKal", value); }
        }
        #endregion
        #region Magazynu
        public dynamic p_mcKal1
        {
            get { return algorEngine.GetVariable("p_mcKal1"); }
            set { algorEngine.SetVariable("p_mcKal1", value); }
        }
        #endregion
        #region Magazynu rozliczeniowego kalkulacyjnego
        public dynamic p_mckal2
        {
            get { return algorEngine.GetVariable("p_mckal2"); }
            set { algorEngine.SetVariable("p_mckal2", value); }
        }
        #endregion
        #region Magazynu kalkulacyjnego
        /// <summary>
        /// This key differs from p_mckal2 only in the case of one letter. Swapping the two reads or
        /// writes the other variable.
        /// </summary>
        public dynamic p_mcKal2
        {
            get { return algorEngine.GetVariable("p_mcKal2"); }
            set { algorEngine.SetVariable("p_mcKal2", value); }
        }
        #endregion
        #region Magazynu x
        public dynamic p_mcKal3
        {
            get { return algorEngine.GetVariable("p_mcKal3"); }
            set { algorEngine.SetVariable("p_mcKal3", value); }
        }
        #endregion
        #region Magazynu xx
        public dynamic p_mcKal4
        {
            get { return algorEngine.GetVariable("p_mcKal4"); }
            set { algorEngine.SetVariable("p_mcKal4", value); }
        }
        #endregion
        #region Oddział
        public dynamic p_oddzial
        {
            get { return algorEngine.GetVariable("p_oddzial"); }
            set { algorEngine.SetVariable("p_oddzial", value); }
        }
        #endregion
        #region Parametr kursu
        /// <summary>
        /// In every accessor in this file, the key string equals the property name, so a rename
        /// must change both.
        /// </summary>
        public dynamic p_prrmm
        {
            get { return algorEngine.GetVariable("p_prrmm"); }
            set { algorEngine.SetVariable("p_prrmm", value); }
        }
        #endregion
        #region Parametr kursu rejestru kontrahentow
        /// <summary>
        /// The key is p_prrmm_k, separate from p_prrmm. In this code, setting one does not touch
        /// the other.
        /// </summary>
        public dynamic p_prrmm_k
        {
            get { return algorEngine.GetVariable("p_prrmm_k"); }
            set { algorEngine.SetVariable("p_prrmm_k", value); }
        }
        #endregion
    }
}
