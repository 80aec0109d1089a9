/*
 * Exposes named variables held by algorEngine as dynamic properties of the abstract partial
 * AlgorBase, so derived algorithm classes can read and write them like ordinary members. No
 * property keeps state of its own: each getter calls algorEngine.GetVariable with a string equal
 * to the property's name, and each setter passes the assigned value to algorEngine.SetVariable
 * under that same string. All values therefore live in the engine, and a read returns whatever the
 * engine holds for that name at that moment, including values written through the engine by other
 * code.
 */
using System.Data.SqlClient;
using System.Dynamic;
using System.Web;

namespace QualaTro.Algor
{    
    public abstract partial class AlgorBase 
    {
        //-------------------------------------------------
        public dynamic opis1
        {
            get
            {
                // The key string must stay identical to the property name; changing one without
                // the other makes the property address a different engine variable.
                return algorEngine.GetVariable("opis1");
            }
            set
            {
                // The assigned value goes to the engine without any check here, so null or a value
                // of any type reaches SetVariable as it was assigned.
                algorEngine.SetVariable("opis1", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis1a
        {
            get
            {
                // opis1a uses its own key string, distinct from "opis1", so the two properties are
                // not aliases of each other.
                return algorEngine.GetVariable("opis1a");
            }
            set
            {
                algorEngine.SetVariable("opis1a", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis2
        {
            get
            {
                return algorEngine.GetVariable("opis2");
            }
            set
            {
                algorEngine.SetVariable("opis2", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis2a
        {
            get
            {
                return algorEngine.GetVariable("opis2a");
            }
            set
            {
                algorEngine.SetVariable("opis2a", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis3
        {
            get
            {
                // Because the result is dynamic, member access or conversion on it is bound at run
                // time, so a wrong assumed type fails only when that code runs.
                return algorEngine.GetVariable("opis3");
            }
            set
            {
                algorEngine.SetVariable("opis3", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis3a
        {
            get
            {
                return algorEngine.GetVariable("opis3a");
            }
            set
            {
                algorEngine.SetVariable("opis3a", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis4a
        {
            get
            {
                return algorEngine.GetVariable("opis4a");
            }
            set
            {
                algorEngine.SetVariable("opis4a", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis5a
        {
            get
            {
                // Nothing is cached in this class, so every read makes a fresh GetVariable call,
                // even when repeated inside a loop.
                return algorEngine.GetVariable("opis5a");
            }
            set
            {
                algorEngine.SetVariable("opis5a", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis6a
        {
            get
            {
                return algorEngine.GetVariable("opis6a");
            }
            set
            {
                algorEngine.SetVariable("opis6a", value);
            }
        }

        //-------------------------------------------------
        public dynamic opis7a
        {
            get
            {
                return algorEngine.GetVariable("opis7a");
            }
            set
            {
                algorEngine.SetVariable("opis7a", value);
            }
        }

        //-------------------------------------------------
        public dynamic opisy
        {
            get
            {
                // opisy reads its own key; it is not assembled from the numbered opis properties
                // above.
                return algorEngine.GetVariable("opisy");
            }
            set
            {
                algorEngine.SetVariable("opisy", value);
            }
        }

        //-------------------------------------------------
        public dynamic opisy_miejsc
        {
            get
            {
                return algorEngine.GetVariable("opisy_miejsc");
            }
            set
            {
                algorEngine.SetVariable("opisy_miejsc", value);
            }
        }

        //-------------------------------------------------
        public dynamic opxx
        {
            get
            {
                return algorEngine.GetVariable("opxx");
            }
            set
            {
                algorEngine.SetVariable("opxx", value);
            }
        }

        //-------------------------------------------------
        public dynamic or
        {
            get
            {
                // The identifier or compiles as a property name because or is only a contextual
                // keyword inside patterns; the key is the plain string "or".
                return algorEngine.GetVariable("or");
            }
            set
            {
                algorEngine.SetVariable("or", value);
            }
        }

        //-------------------------------------------------
        public dynamic order
        {
            get
            {
                return algorEngine.GetVariable("order");
            }
            // A compound assignment such as order += 1 expands into one GetVariable call followed
            // by one SetVariable call.
            set
            {
                algorEngine.SetVariable("order", value);
            }
        }

        //-------------------------------------------------
        public dynamic orderf
        {
            get
            {
                return algorEngine.GetVariable("orderf");
            }
            set
            {
                algorEngine.SetVariable("orderf", value);
            }
        }

        //-------------------------------------------------
        public dynamic org_kop
        {
            get
            {
                // org_kop and orgkop differ only by the underscore and pass different key strings,
                // so writing one does not change the other's key.
                return algorEngine.GetVariable("org_kop");
            }
            set
            {
                algorEngine.SetVariable("org_kop", value);
            }
        }

        //-------------------------------------------------
        public dynamic orgkop
        {
            get
            {
                return algorEngine.GetVariable("orgkop");
            }
            set
            {
                // Like every setter here, this replaces the engine's value for "orgkop" with
                // exactly what was assigned.
                algorEngine.SetVariable("orgkop", value);
            }
        }
    }
}
