
/*
 * Exposes named variables held by the algorEngine object as dynamic properties of AlgorBase, so
 * algorithm code can read and write them like ordinary members. Each getter passes its own
 * property name as a string to GetVariable and returns the result. Each setter passes that name
 * and the assigned value to SetVariable. The class keeps no copy, so every read goes back to the
 * engine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string key must match the property name exactly; renaming the property without
        /// changing the string would leave it reading and writing the old engine variable.
        /// </summary>
        public dynamic TfakW
        {
            // Because the result is dynamic, member access on it is bound at run time, and type
            // mistakes surface only where the value is used.
            get { return algorEngine.GetVariable("TfakW"); }
            set { algorEngine.SetVariable("TfakW", value); }
        }
        public dynamic TFaz
        {
            get { return algorEngine.GetVariable("TFaz"); }
            set { algorEngine.SetVariable("TFaz", value); }
        }
        public dynamic TFirma
        {
            get { return algorEngine.GetVariable("TFirma"); }
            set { algorEngine.SetVariable("TFirma", value); }
        }
        /// <summary>
        /// TFIRMA differs from TFirma only by letter case; they are two separate C# properties
        /// passing two different key strings, and whether they share a value depends on how the
        /// engine matches names.
        /// </summary>
        public dynamic TFIRMA
        {
            get { return algorEngine.GetVariable("TFIRMA"); }
            set { algorEngine.SetVariable("TFIRMA", value); }
        }
        public dynamic TFirma1
        {
            get { return algorEngine.GetVariable("TFirma1"); }
            set { algorEngine.SetVariable("TFirma1", value); }
        }
        public dynamic TFirmaN
        {
            get { return algorEngine.GetVariable("TFirmaN"); }
            set { algorEngine.SetVariable("TFirmaN", value); }
        }
        public dynamic TFirmaZ
        {
            get { return algorEngine.GetVariable("TFirmaZ"); }
            set { algorEngine.SetVariable("TFirmaZ", value); }
        }
        public dynamic TFzG
        {
            get { return algorEngine.GetVariable("TFzG"); }
            set { algorEngine.SetVariable("TFzG", value); }
        }
        public dynamic TG
        {
            get { return algorEngine.GetVariable("TG"); }
            set { algorEngine.SetVariable("TG", value); }
        }
        public dynamic Tgil
        {
            get { return algorEngine.GetVariable("Tgil"); }
            set { algorEngine.SetVariable("Tgil", value); }
        }
        public dynamic TGL
        {
            get { return algorEngine.GetVariable("TGL"); }
            set { algorEngine.SetVariable("TGL", value); }
        }
        public dynamic TGlowka
        {
            get { return algorEngine.GetVariable("TGlowka"); }
            set { algorEngine.SetVariable("TGlowka", value); }
        }
        public dynamic TGMr
        {
            get { return algorEngine.GetVariable("TGMr"); }
            set { algorEngine.SetVariable("TGMr", value); }
        }
        public dynamic TGodz
        {
            get { return algorEngine.GetVariable("TGodz"); }
            set { algorEngine.SetVariable("TGodz", value); }
        }
        public dynamic Tgodz_rozp
        {
            get { return algorEngine.GetVariable("Tgodz_rozp"); }
            set { algorEngine.SetVariable("Tgodz_rozp", value); }
        }
        public dynamic TGr
        {
            get { return algorEngine.GetVariable("TGr"); }
            set { algorEngine.SetVariable("TGr", value); }
        }
        /// <summary>
        /// Uses its own key, separate from TGr, and nothing in these accessors copies TGr into it.
        /// </summary>
        public dynamic TGr_Old
        {
            get { return algorEngine.GetVariable("TGr_Old"); }
            set { algorEngine.SetVariable("TGr_Old", value); }
        }
        public dynamic TGr1
        {
            get { return algorEngine.GetVariable("TGr1"); }
            // No checking or conversion happens here; the assigned value goes to SetVariable as
            // given.
            set { algorEngine.SetVariable("TGr1", value); }
        }
    }
}
