/*
 * Exposes a set of values held by algorEngine as dynamic properties on AlgorBase, so algorithm
 * code can read and assign them like ordinary members. No property keeps state of its own: each
 * getter passes its key string to algorEngine.GetVariable, and each setter passes the same key
 * with the new value to algorEngine.SetVariable. Every key here matches its property name exactly,
 * so a property and any code that reaches the engine directly by that name share one stored value.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The result is dynamic, so it is whatever algorEngine holds under this key, and
        /// operations on it are bound only at run time; a type mismatch surfaces as an exception
        /// when the using line runs, not at compile time.
        /// </summary>
        public dynamic saldo_maw
        {
            get
            {
                // Nothing is cached, so every read asks the engine again and sees any value set
                // elsewhere under this key since the last read.
                return algorEngine.GetVariable("saldo_maw");
            }
            set
            {
                // The assigned value is handed to the engine under the same key the getter reads,
                // so a write followed by a read round-trips through algorEngine.
                algorEngine.SetVariable("saldo_maw", value);
            }
        }

        public dynamic saldo_poprzednie
        {
            get
            {
                return algorEngine.GetVariable("saldo_poprzednie");
            }
            set
            {
                algorEngine.SetVariable("saldo_poprzednie", value);
            }
        }

        /// <summary>
        /// This key differs from saldo_poprzednie only by its suffix, so the two properties address
        /// separate engine entries, and writing one leaves the other unchanged.
        /// </summary>
        public dynamic saldo_poprzednie_w
        {
            get
            {
                return algorEngine.GetVariable("saldo_poprzednie_w");
            }
            set
            {
                algorEngine.SetVariable("saldo_poprzednie_w", value);
            }
        }

        public dynamic saldo_wn
        {
            get
            {
                return algorEngine.GetVariable("saldo_wn");
            }
            set
            {
                algorEngine.SetVariable("saldo_wn", value);
            }
        }

        public dynamic saldo_wnmas
        {
            get
            {
                return algorEngine.GetVariable("saldo_wnmas");
            }
            set
            {
                algorEngine.SetVariable("saldo_wnmas", value);
            }
        }

        public dynamic saldo_wnpb
        {
            get
            {
                return algorEngine.GetVariable("saldo_wnpb");
            }
            set
            {
                algorEngine.SetVariable("saldo_wnpb", value);
            }
        }

        public dynamic saldo_wnw
        {
            get
            {
                return algorEngine.GetVariable("saldo_wnw");
            }
            set
            {
                algorEngine.SetVariable("saldo_wnw", value);
            }
        }

        public dynamic saldodanef
        {
            get
            {
                return algorEngine.GetVariable("saldodanef");
            }
            set
            {
                algorEngine.SetVariable("saldodanef", value);
            }
        }

        public dynamic saldodanez
        {
            get
            {
                return algorEngine.GetVariable("saldodanez");
            }
            set
            {
                algorEngine.SetVariable("saldodanez", value);
            }
        }

        public dynamic saldopnef
        {
            get
            {
                return algorEngine.GetVariable("saldopnef");
            }
            set
            {
                algorEngine.SetVariable("saldopnef", value);
            }
        }

        public dynamic saldopnez
        {
            get
            {
                return algorEngine.GetVariable("saldopnez");
            }
            set
            {
                algorEngine.SetVariable("saldopnez", value);
            }
        }

        public dynamic sam
        {
            get
            {
                return algorEngine.GetVariable("sam");
            }
            set
            {
                algorEngine.SetVariable("sam", value);
            }
        }

        public dynamic save
        {
            get
            {
                return algorEngine.GetVariable("save");
            }
            set
            {
                algorEngine.SetVariable("save", value);
            }
        }

        public dynamic sb
        {
            get
            {
                return algorEngine.GetVariable("sb");
            }
            set
            {
                algorEngine.SetVariable("sb", value);
            }
        }

        /// <summary>
        /// sc1 through sc4 each use their own key, so they are four independent engine values
        /// rather than slots of one collection.
        /// </summary>
        public dynamic sc1
        {
            get
            {
                return algorEngine.GetVariable("sc1");
            }
            set
            {
                algorEngine.SetVariable("sc1", value);
            }
        }

        public dynamic sc2
        {
            get
            {
                return algorEngine.GetVariable("sc2");
            }
            set
            {
                algorEngine.SetVariable("sc2", value);
            }
        }

        public dynamic sc3
        {
            get
            {
                return algorEngine.GetVariable("sc3");
            }
            set
            {
                algorEngine.SetVariable("sc3", value);
            }
        }

        public dynamic sc4
        {
            get
            {
                // The key string is written apart from the property name, so renaming the property
                // alone keeps the old key; both must change together to stay in step.
                return algorEngine.GetVariable("sc4");
            }
            set
            {
                algorEngine.SetVariable("sc4", value);
            }
        }

    }
}
