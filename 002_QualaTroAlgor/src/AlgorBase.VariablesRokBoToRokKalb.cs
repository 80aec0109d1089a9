/*
 * Exposes named engine variables as properties of the algorithm base class, so derived algorithm
 * code can read and write them like ordinary members. Each getter calls algorEngine.GetVariable
 * with the string key written in it. Each setter passes the assigned value to
 * algorEngine.SetVariable under that same key. The class keeps none of these values itself, so
 * every read goes back to the engine and sees whatever was last stored there, including writes
 * made by other means. algorEngine must be assigned before any of these properties is used, or the
 * call on it throws.
 */
#region NameSpace Import
using Newtonsoft.Json;
using QualaTro.Algor;
#endregion

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The property name and the variable it reaches are linked only by the string literal
        /// inside it. Changing that literal points the property at a different engine variable,
        /// while callers keep using the same name.
        /// </summary>
        public dynamic rok_bo
        {
            get
            {
                // The result is typed dynamic, so member access and operators on it are resolved
                // at run time. A wrong assumption about its type shows up as a runtime binder
                // exception, not a compile error.
                return algorEngine.GetVariable("rok_bo");
            }
            set
            {
                // value is dynamic, so SetVariable is bound at run time from the value's actual type, which needs
                // the Microsoft.CSharp runtime binder.
                algorEngine.SetVariable("rok_bo", value);
            }
        }

        public dynamic rok_combo
        {
            get
            {
                return algorEngine.GetVariable("rok_combo");
            }
            set
            {
                algorEngine.SetVariable("rok_combo", value);
            }
        }

        public dynamic rok_dek
        {
            get
            {
                return algorEngine.GetVariable("rok_dek");
            }
            set
            {
                algorEngine.SetVariable("rok_dek", value);
            }
        }

        public dynamic rok_info
        {
            get
            {
                return algorEngine.GetVariable("rok_info");
            }
            set
            {
                algorEngine.SetVariable("rok_info", value);
            }
        }

        public dynamic rok_kal
        {
            get
            {
                return algorEngine.GetVariable("rok_kal");
            }
            set
            {
                algorEngine.SetVariable("rok_kal", value);
            }
        }

        /// <summary>
        /// This key differs from the one in rok_kal, so this property reads and writes a separate
        /// variable even though the two names share a prefix.
        /// </summary>
        public dynamic rok_kal_in
        {
            get
            {
                return algorEngine.GetVariable("rok_kal_in");
            }
            set
            {
                algorEngine.SetVariable("rok_kal_in", value);
            }
        }

        public dynamic rok_mc
        {
            get
            {
                return algorEngine.GetVariable("rok_mc");
            }
            set
            {
                algorEngine.SetVariable("rok_mc", value);
            }
        }

        /// <summary>
        /// rok_mc, rok_mc1 and rok_mc2 pass three different keys and so address three separate
        /// engine variables.
        /// </summary>
        public dynamic rok_mc1
        {
            get
            {
                return algorEngine.GetVariable("rok_mc1");
            }
            set
            {
                algorEngine.SetVariable("rok_mc1", value);
            }
        }

        public dynamic rok_mc2
        {
            get
            {
                return algorEngine.GetVariable("rok_mc2");
            }
            set
            {
                algorEngine.SetVariable("rok_mc2", value);
            }
        }

        public dynamic rok_obl
        {
            get
            {
                return algorEngine.GetVariable("rok_obl");
            }
            set
            {
                algorEngine.SetVariable("rok_obl", value);
            }
        }

        public dynamic rok_t
        {
            get
            {
                return algorEngine.GetVariable("rok_t");
            }
            set
            {
                algorEngine.SetVariable("rok_t", value);
            }
        }

        public dynamic rok_xml
        {
            get
            {
                return algorEngine.GetVariable("rok_xml");
            }
            set
            {
                algorEngine.SetVariable("rok_xml", value);
            }
        }

        public dynamic rok_zapis
        {
            get
            {
                return algorEngine.GetVariable("rok_zapis");
            }
            set
            {
                algorEngine.SetVariable("rok_zapis", value);
            }
        }

        /// <summary>
        /// From this property on, the keys have no underscore after rok. The literal, not the
        /// property name, decides which variable is accessed.
        /// </summary>
        public dynamic roka
        {
            get
            {
                return algorEngine.GetVariable("roka");
            }
            set
            {
                algorEngine.SetVariable("roka", value);
            }
        }

        public dynamic rokb
        {
            get
            {
                return algorEngine.GetVariable("rokb");
            }
            set
            {
                algorEngine.SetVariable("rokb", value);
            }
        }

        public dynamic roki
        {
            get
            {
                return algorEngine.GetVariable("roki");
            }
            set
            {
                algorEngine.SetVariable("roki", value);
            }
        }

        public dynamic rokKala
        {
            get
            {
                return algorEngine.GetVariable("rokKala");
            }
            set
            {
                algorEngine.SetVariable("rokKala", value);
            }
        }

        /// <summary>
        /// None of the setters checks or converts the value. Whatever is assigned, null included,
        /// goes to SetVariable unchanged.
        /// </summary>
        public dynamic rokKalb
        {
            get
            {
                return algorEngine.GetVariable("rokKalb");
            }
            set
            {
                algorEngine.SetVariable("rokKalb", value);
            }
        }
    }
}
