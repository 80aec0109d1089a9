/*
 * Exposes named values held by the algorithm engine as dynamic properties on AlgorBase, so derived
 * algorithms can read and write them like ordinary members. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable with a string key that
 * matches the property name exactly. Nothing is stored in this class itself; every access goes
 * through the engine.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the type is dynamic, member access and conversions on the returned value are
        /// bound at run time, so a wrong assumption about what the engine holds fails only when the
        /// code runs.
        /// </summary>
        public dynamic d_new
        {
            get { return algorEngine.GetVariable("d_new"); }
            set { algorEngine.SetVariable("d_new", value); }
        }

        public dynamic d_old
        {
            get { return algorEngine.GetVariable("d_old"); }
            set { algorEngine.SetVariable("d_old", value); }
        }

        public dynamic d_pit
        {
            get { return algorEngine.GetVariable("d_pit"); }
            set { algorEngine.SetVariable("d_pit", value); }
        }

        public dynamic d_pit1
        {
            get { return algorEngine.GetVariable("d_pit1"); }
            set { algorEngine.SetVariable("d_pit1", value); }
        }

        /// <summary>
        /// D_Pit1 and d_pit1 pass keys that differ only in letter case. Renaming either property
        /// means keeping its key string in step, since the key, not the property name, decides
        /// which engine variable is touched.
        /// </summary>
        public dynamic D_Pit1
        {
            get { return algorEngine.GetVariable("D_Pit1"); }
            set { algorEngine.SetVariable("D_Pit1", value); }
        }

        public dynamic d_pit2
        {
            get { return algorEngine.GetVariable("d_pit2"); }
            set { algorEngine.SetVariable("d_pit2", value); }
        }

        /// <summary>
        /// D_Pit2 likewise sends a key that differs from d_pit2's only in case.
        /// </summary>
        public dynamic D_Pit2
        {
            get { return algorEngine.GetVariable("D_Pit2"); }
            set { algorEngine.SetVariable("D_Pit2", value); }
        }

        public dynamic d_podpis
        {
            get { return algorEngine.GetVariable("d_podpis"); }
            set { algorEngine.SetVariable("d_podpis", value); }
        }

        public dynamic d_podpisy
        {
            get { return algorEngine.GetVariable("d_podpisy"); }
            set { algorEngine.SetVariable("d_podpisy", value); }
        }

        public dynamic d_pomoc
        {
            get { return algorEngine.GetVariable("d_pomoc"); }
            set { algorEngine.SetVariable("d_pomoc", value); }
        }

        public dynamic d_powr_brak
        {
            get { return algorEngine.GetVariable("d_powr_brak"); }
            set { algorEngine.SetVariable("d_powr_brak", value); }
        }

        public dynamic d_raportu
        {
            get { return algorEngine.GetVariable("d_raportu"); }
            set { algorEngine.SetVariable("d_raportu", value); }
        }

        public dynamic d_sprzedazy
        {
            get { return algorEngine.GetVariable("d_sprzedazy"); }
            set { algorEngine.SetVariable("d_sprzedazy", value); }
        }

        public dynamic d_ter
        {
            get { return algorEngine.GetVariable("d_ter"); }
            set { algorEngine.SetVariable("d_ter", value); }
        }

        public dynamic d_ter1
        {
            get { return algorEngine.GetVariable("d_ter1"); }
            set { algorEngine.SetVariable("d_ter1", value); }
        }

        public dynamic d_ter2
        {
            get { return algorEngine.GetVariable("d_ter2"); }
            set { algorEngine.SetVariable("d_ter2", value); }
        }

        public dynamic d_terO
        {
            get { return algorEngine.GetVariable("d_terO"); }
            set { algorEngine.SetVariable("d_terO", value); }
        }

        /// <summary>
        /// A new variable follows the same pattern: one property whose get and set both use the
        /// same key string.
        /// </summary>
        public dynamic d_vat
        {
            get { return algorEngine.GetVariable("d_vat"); }
            set { algorEngine.SetVariable("d_vat", value); }
        }
    }
}
