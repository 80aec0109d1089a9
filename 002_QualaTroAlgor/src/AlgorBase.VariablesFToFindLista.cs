/*
 * Exposes named variables held by algorEngine as dynamic properties on AlgorBase, so derived code
 * can read and write them as ordinary members. Each getter passes a fixed string key to
 * algorEngine.GetVariable and each setter passes the same key and the assigned value to
 * algorEngine.SetVariable. The class keeps no copy of these values, so algorEngine must be set
 * before any property here is used.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string matches the property name exactly; renaming the property alone keeps
        /// reading and writing the old key, so change both together.
        /// </summary>
        public dynamic f
        {
            get
            {
                // Because the result is dynamic, member access and conversions on it are checked
                // only at run time, and a type mismatch shows up as a run-time error rather than a
                // compile error.
                return algorEngine.GetVariable("f");
            }
            set
            {
                // Any value can be assigned, since the property is dynamic; nothing here checks
                // its type or range before handing it to the engine.
                algorEngine.SetVariable("f", value);
            }
        }
        /// <summary>
        /// f0, f1 and f12 each pass their own key, so they are separate from f and from each other.
        /// </summary>
        public dynamic f0
        {
            get
            {
                return algorEngine.GetVariable("f0");
            }
            set
            {
                algorEngine.SetVariable("f0", value);
            }
        }

        public dynamic f1
        {
            get
            {
                return algorEngine.GetVariable("f1");
            }
            set
            {
                algorEngine.SetVariable("f1", value);
            }
        }

        public dynamic f12
        {
            get
            {
                return algorEngine.GetVariable("f12");
            }
            set
            {
                algorEngine.SetVariable("f12", value);
            }
        }

        public dynamic fak
        {
            get
            {
                return algorEngine.GetVariable("fak");
            }
            set
            {
                algorEngine.SetVariable("fak", value);
            }
        }


        /// <summary>
        /// FAKT_id and fakt_idy differ in both case and spelling, and each passes its own literal
        /// key.
        /// </summary>
        public dynamic FAKT_id
        {
            get
            {
                return algorEngine.GetVariable("FAKT_id");
            }
            set
            {
                algorEngine.SetVariable("FAKT_id", value);
            }
        }

        public dynamic fakt_idy
        {
            get
            {
                return algorEngine.GetVariable("fakt_idy");
            }
            set
            {
                algorEngine.SetVariable("fakt_idy", value);
            }
        }

        public dynamic FAKT_panel
        {
            get
            {
                return algorEngine.GetVariable("FAKT_panel");
            }
            set
            {
                algorEngine.SetVariable("FAKT_panel", value);
            }
        }

        public dynamic fakzap
        {
            get
            {
                return algorEngine.GetVariable("fakzap");
            }
            set
            {
                algorEngine.SetVariable("fakzap", value);
            }
        }

        public dynamic faz
        {
            get
            {
                return algorEngine.GetVariable("faz");
            }
            set
            {
                algorEngine.SetVariable("faz", value);
            }
        }

        /// <summary>
        /// FAZ and faz are two properties, allowed because C# names are case-sensitive, and they
        /// pass the different strings "FAZ" and "faz" to the engine.
        /// </summary>
        public dynamic FAZ
        {
            get
            {
                return algorEngine.GetVariable("FAZ");
            }
            set
            {
                algorEngine.SetVariable("FAZ", value);
            }
        }

        public dynamic field_odset
        {
            get
            {
                return algorEngine.GetVariable("field_odset");
            }
            set
            {
                algorEngine.SetVariable("field_odset", value);
            }
        }

        public dynamic fieldName
        {
            get
            {
                return algorEngine.GetVariable("fieldName");
            }
            set
            {
                algorEngine.SetVariable("fieldName", value);
            }
        }
        /// <summary>
        /// The closing brace after this block carries trailing whitespace only; the accessor
        /// pattern is the same as for the other properties.
        /// </summary>
        public dynamic file
        {
            get
            {
                return algorEngine.GetVariable("file");
            }
            set
            {
                algorEngine.SetVariable("file", value);
            }
        } 
        public dynamic finan
        {
            get
            {
                return algorEngine.GetVariable("finan");
            }
            set
            {
                algorEngine.SetVariable("finan", value);
            }
        }

        public dynamic find
        {
            get
            {
                return algorEngine.GetVariable("find");
            }
            set
            {
                algorEngine.SetVariable("find", value);
            }
        }

        public dynamic find_karta
        {
            get
            {
                return algorEngine.GetVariable("find_karta");
            }
            set
            {
                algorEngine.SetVariable("find_karta", value);
            }
        }

         /// <summary>
         /// find_lista follows the same get and set forwarding as find and find_karta, each under
         /// its own key.
         /// </summary>
         public dynamic find_lista
        {
            get
            {
                return algorEngine.GetVariable("find_lista");
            }
            set
            {
                algorEngine.SetVariable("find_lista", value);
            }
        } 
    }
}
