/*
 * Exposes a fixed set of engine-held values as properties of AlgorBase, so algorithm subclasses
 * can read and write them like fields. No property keeps state of its own. Each getter asks
 * algorEngine for the variable whose name matches the property, and each setter hands the new
 * value back under that same name, so the engine is the one store behind every property. Values
 * are typed dynamic, so member access and conversions on them are resolved at run time, not at
 * compile time.
 */
namespace QualaTro.Algor
{
    /// <summary>
    /// Clase AlgorBase, que se usa como base para implementar clases de 
    /// algoritmos Algor, de tal forma que estas únicamente tienen acceso
    /// a la variables necesarias.
    /// </summary>
    public abstract partial class AlgorBase
    {
        #region Global Variables

        /// <summary>
        /// The string key must stay equal to the property name; renaming the property without its
        /// key would make it read and write a different engine variable.
        /// </summary>
        public dynamic _p37
        {
            // Every read goes to the engine with no cached copy here, so it returns whatever the
            // engine holds at that moment.
            get { return this.algorEngine.GetVariable("_p37"); }
            // Assignment writes straight through to the engine, so the next get on this property
            // fetches the value again through GetVariable.
            set { this.algorEngine.SetVariable("_p37", value); }
        }

        public dynamic _p38
        {
            get { return this.algorEngine.GetVariable("_p38"); }
            set { this.algorEngine.SetVariable("_p38", value); }
        }

        public dynamic _p41
        {
            get { return this.algorEngine.GetVariable("_p41"); }
            set { this.algorEngine.SetVariable("_p41", value); }
        }

        public dynamic _p56
        {
            get { return this.algorEngine.GetVariable("_p56"); }
            set { this.algorEngine.SetVariable("_p56", value); }
        }

        public dynamic _p57
        {
            get { return this.algorEngine.GetVariable("_p57"); }
            set { this.algorEngine.SetVariable("_p57", value); }
        }

        public dynamic _p58
        {
            get { return this.algorEngine.GetVariable("_p58"); }
            set { this.algorEngine.SetVariable("_p58", value); }
        }

        public dynamic _p59
        {
            get { return this.algorEngine.GetVariable("_p59"); }
            set { this.algorEngine.SetVariable("_p59", value); }
        }

        public dynamic _pac
        {
            get { return this.algorEngine.GetVariable("_pac"); }
            set { this.algorEngine.SetVariable("_pac", value); }
        }

        public dynamic _pal
        {
            get { return this.algorEngine.GetVariable("_pal"); }
            set { this.algorEngine.SetVariable("_pal", value); }
        }

        public dynamic _panel
        {
            get { return this.algorEngine.GetVariable("_panel"); }
            set { this.algorEngine.SetVariable("_panel", value); }
        }

        public dynamic _path
        {
            get { return this.algorEngine.GetVariable("_path"); }
            set { this.algorEngine.SetVariable("_path", value); }
        }

        public dynamic _pmw
        {
            get { return this.algorEngine.GetVariable("_pmw"); }
            set { this.algorEngine.SetVariable("_pmw", value); }
        }

        /// <summary>
        /// The one-letter key is passed verbatim, like every other key in this region.
        /// </summary>
        public dynamic _r
        {
            get { return this.algorEngine.GetVariable("_r"); }
            set { this.algorEngine.SetVariable("_r", value); }
        }

        public dynamic _rej
        {
            get { return this.algorEngine.GetVariable("_rej"); }
            set { this.algorEngine.SetVariable("_rej", value); }
        }

        public dynamic _rodz
        {
            get { return this.algorEngine.GetVariable("_rodz"); }
            set { this.algorEngine.SetVariable("_rodz", value); }
        }

        public dynamic _rodzaj
        {
            get { return this.algorEngine.GetVariable("_rodzaj"); }
            set { this.algorEngine.SetVariable("_rodzaj", value); }
        }

        public dynamic _rok
        {
            get { return this.algorEngine.GetVariable("_rok"); }
            set { this.algorEngine.SetVariable("_rok", value); }
        }

        /// <summary>
        /// _roki and _rok are separate keys, so they map to separate engine variables.
        /// </summary>
        public dynamic _roki
        {
            get { return this.algorEngine.GetVariable("_roki"); }
            set { this.algorEngine.SetVariable("_roki", value); }
        }
        #endregion

    }
}
