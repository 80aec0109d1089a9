/*
 * Exposes a set of named values as properties of the algorithm base class, with every property
 * forwarding to algorEngine: the getter calls GetVariable and the setter calls SetVariable, each
 * with a string key identical to the property name. The class itself stores none of these values,
 * so every read and write goes through the engine, and what is read reflects whatever the engine
 * holds under that key at that moment.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The type is dynamic, so member access, operators and conversions on the returned value
        /// are bound at run time; a mismatch surfaces as a run-time exception rather than a compile
        /// error.
        /// </summary>
        public dynamic url_dod_biez_m
        {
            get
            {
                // The literal key must stay equal to the property name; renaming one without the
                // other would make the property read and write a different engine variable.
                return algorEngine.GetVariable("url_dod_biez_m");
            }
            set
            {
                // The incoming value is handed to the engine unchanged, with no conversion or
                // checks in this class.
                algorEngine.SetVariable("url_dod_biez_m", value);
            }

        }
        public dynamic url_dod_zal_g
        {
            get
            {
                return algorEngine.GetVariable("url_dod_zal_g");
            }
            set
            {
                algorEngine.SetVariable("url_dod_zal_g", value);
            }

        }
        public dynamic url_dod_zal_m
        {
            get
            {
                return algorEngine.GetVariable("url_dod_zal_m");
            }
            set
            {
                algorEngine.SetVariable("url_dod_zal_m", value);
            }

        }
        public dynamic url_zal_g
        {
            get
            {
                return algorEngine.GetVariable("url_zal_g");
            }
            set
            {
                algorEngine.SetVariable("url_zal_g", value);
            }

        }
        public dynamic url_zal_m
        {
            get
            {
                return algorEngine.GetVariable("url_zal_m");
            }
            set
            {
                algorEngine.SetVariable("url_zal_m", value);
            }

        }
        public dynamic urlop_d
        {
            get
            {
                return algorEngine.GetVariable("urlop_d");
            }
            set
            {
                algorEngine.SetVariable("urlop_d", value);
            }

        }
        public dynamic urlop_d_d
        {
            get
            {
                return algorEngine.GetVariable("urlop_d_d");
            }
            set
            {
                algorEngine.SetVariable("urlop_d_d", value);
            }

        }
        public dynamic urlop_d_g
        {
            get
            {
                return algorEngine.GetVariable("urlop_d_g");
            }
            set
            {
                algorEngine.SetVariable("urlop_d_g", value);
            }

        }
        public dynamic urlop_g
        {
            get
            {
                return algorEngine.GetVariable("urlop_g");
            }
            set
            {
                algorEngine.SetVariable("urlop_g", value);
            }

        }
        /// <summary>
        /// This property and USER below differ only in letter case; they are separate C# members
        /// passing different key strings, so code must use the intended spelling.
        /// </summary>
        public dynamic user
        {
            get
            {
                return algorEngine.GetVariable("user");
            }
            set
            {
                algorEngine.SetVariable("user", value);
            }

        }
        public dynamic USER
        {
            get
            {
                return algorEngine.GetVariable("USER");
            }
            set
            {
                algorEngine.SetVariable("USER", value);
            }

        }
        public dynamic uwagi
        {
            get
            {
                return algorEngine.GetVariable("uwagi");
            }
            set
            {
                algorEngine.SetVariable("uwagi", value);
            }

        }
        public dynamic uwz_ang
        {
            get
            {
                return algorEngine.GetVariable("uwz_ang");
            }
            set
            {
                algorEngine.SetVariable("uwz_ang", value);
            }

        }
        public dynamic uwz_um
        {
            get
            {
                return algorEngine.GetVariable("uwz_um");
            }
            set
            {
                algorEngine.SetVariable("uwz_um", value);
            }

        }
        /// <summary>
        /// This property and V below are another pair differing only in case, each forwarding its
        /// own key string.
        /// </summary>
        public dynamic v
        {
            get
            {
                return algorEngine.GetVariable("v");
            }
            set
            {
                algorEngine.SetVariable("v", value);
            }

        }
        public dynamic V
        {
            get
            {
                return algorEngine.GetVariable("V");
            }
            set
            {
                algorEngine.SetVariable("V", value);
            }

        }
        /// <summary>
        /// Like the others, this property keeps no backing field, so two reads in a row call
        /// GetVariable twice.
        /// </summary>
        public dynamic VAL
        {
            get
            {
                return algorEngine.GetVariable("VAL");
            }
            set
            {
                algorEngine.SetVariable("VAL", value);
            }

        }
        /// <summary>
        /// Follows the same pattern as every property in this file; a new engine variable is
        /// exposed by copying this get/set pair with the new name as both identifier and key.
        /// </summary>
        public dynamic var_selekt
        {
            get
            {
                return algorEngine.GetVariable("var_selekt");
            }
            set
            {
                algorEngine.SetVariable("var_selekt", value);
            }

        }
    }
}
