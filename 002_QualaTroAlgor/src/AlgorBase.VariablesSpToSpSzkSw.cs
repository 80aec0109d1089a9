namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Stawka podstawowa.
        /// </summary>
        public dynamic sp
        {
            // Every property in this class holds no state of its own: each get and set goes
            // straight to the engine variable named by the string literal, so a value set here is
            // seen by anything else that reads that name from the engine.
            get { return algorEngine.GetVariable("sp"); }
            set { algorEngine.SetVariable("sp", value); }
        }
        /// <summary>
        /// Redakcyjna stawka podstawowa (do zaokr¹gleñ do 50 gr).
        /// </summary>
        public dynamic sp_050
        {
            // The engine name is case-sensitive as written, so sp_050 and SP_050 are two separate
            // engine variables; setting one never changes the other.
            get { return algorEngine.GetVariable("sp_050"); }
            set { algorEngine.SetVariable("sp_050", value); }
        }
        /// <summary>
        /// Redakcyjna stawka podstawowa (do zaokr¹gleñ do 50 gr).
        /// </summary>
        public dynamic SP_050
        {
            // Kept as its own variable, distinct from sp_050, because the literal differs only in
            // case; scripts may read either spelling.
            get { return algorEngine.GetVariable("SP_050"); }
            set { algorEngine.SetVariable("SP_050", value); }
        }
        /// <summary>
        /// Redakcyjna stawka podstawowa (do zaokr¹gleñ do 1 z³otego).
        /// </summary>
        public dynamic sp_100
        {
            // Same case rule as the 50-groszy pair: sp_100 and SP_100 refer to different engine
            // variables.
            get { return algorEngine.GetVariable("sp_100"); }
            set { algorEngine.SetVariable("sp_100", value); }
        }
        /// <summary>
        /// Redakcyjna stawka podstawowa (do zaokr¹gleñ do 1 z³otego).
        /// </summary>
        public dynamic SP_100
        {
            get { return algorEngine.GetVariable("SP_100"); }
            set { algorEngine.SetVariable("SP_100", value); }
        }
        /// <summary>
        /// Czas za³o¿ony, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic sp_dojazd
        {
            // The returned value is dynamic, so its type is whatever the engine holds under this
            // name, and member access on it is resolved only at run time.
            get { return algorEngine.GetVariable("sp_dojazd"); }
            set { algorEngine.SetVariable("sp_dojazd", value); }
        }
        /// <summary>
        /// Stawka dzienna za³o¿ona, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic sp_dyz
        {
            // Distinct from SP_dyz below; the two names differ only in case and are not kept in
            // step by this class.
            get { return algorEngine.GetVariable("sp_dyz"); }
            set { algorEngine.SetVariable("sp_dyz", value); }
        }
        /// <summary>
        /// Stawka dzienna za³o¿ona, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic SP_dyz
        {
            get { return algorEngine.GetVariable("SP_dyz"); }
            set { algorEngine.SetVariable("SP_dyz", value); }
        }
        /// <summary>
        /// Czas za³o¿ony, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic sp_ile
        {
            get { return algorEngine.GetVariable("sp_ile"); }
            set { algorEngine.SetVariable("sp_ile", value); }
        }
        /// <summary>
        /// Czas za³o¿ony, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic SP_ile
        {
            get { return algorEngine.GetVariable("SP_ile"); }
            set { algorEngine.SetVariable("SP_ile", value); }
        }
        /// <summary>
        /// Czas nocy za³o¿ony, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic sp_noc
        {
            get { return algorEngine.GetVariable("sp_noc"); }
            set { algorEngine.SetVariable("sp_noc", value); }
        }
        /// <summary>
        /// Czas nocy za³o¿ony, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic SP_noc
        {
            get { return algorEngine.GetVariable("SP_noc"); }
            set { algorEngine.SetVariable("SP_noc", value); }
        }
        /// <summary>
        /// Stawka nadliczb za³o¿ona, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic sp_nor
        {
            // Distinct from SP_nor below; both spellings map to separate engine variables.
            get { return algorEngine.GetVariable("sp_nor"); }
            set { algorEngine.SetVariable("sp_nor", value); }
        }
        /// <summary>
        /// Stawka nadliczb za³o¿ona, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic SP_nor
        {
            get { return algorEngine.GetVariable("SP_nor"); }
            set { algorEngine.SetVariable("SP_nor", value); }
        }
        /// <summary>
        /// Czas za³o¿ony, jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic sp_praca
        {
            // The property name and the engine variable name must match exactly; renaming one
            // without the other makes scripts and engine refer to different values.
            get { return algorEngine.GetVariable("sp_praca"); }
            set { algorEngine.SetVariable("sp_praca", value); }
        }
        /// <summary>
        /// Redakcyjna stawka za szkolenie.
        /// </summary>
        public dynamic sp_szk
        {
            get { return algorEngine.GetVariable("sp_szk"); }
            set { algorEngine.SetVariable("sp_szk", value); }
        }
        /// <summary>
        /// Redakcyjna stawka za szkolenie.
        /// </summary>
        public dynamic SP_szk
        {
            get { return algorEngine.GetVariable("SP_szk"); }
            set { algorEngine.SetVariable("SP_szk", value); }
        }
        /// <summary>
        /// Stawka za szkolenie (sta³y dopisek do ka¿dej godziny szkolenia), jeœli nie zosta³a podana konkretna wartoœæ.
        /// </summary>
        public dynamic sp_szk_sw
        {
            // No uppercase counterpart exists for this name, so only the lowercase spelling is
            // reachable through this class.
            get { return algorEngine.GetVariable("sp_szk_sw"); }
            set { algorEngine.SetVariable("sp_szk_sw", value); }
        }
    }
}
