/*
 * Each property here reads and writes a variable stored in algorEngine, so AlgorBase keeps no copy
 * of the value itself. Every getter calls GetVariable and every setter calls SetVariable, passing
 * a string key that matches the property name exactly. Because the properties are typed dynamic,
 * the type of each value is known only at run time, and member access on it is bound then too.
 * Other partial parts of AlgorBase can use these properties as ordinary members, while the engine
 * stays the single place where the values are held.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The getter and setter must pass the same key string, or a value written here would be
        /// read back from a different variable.
        /// </summary>
        public dynamic grupprac {
            get { return algorEngine.GetVariable("grupprac"); }
            set { algorEngine.SetVariable("grupprac", value); }
        }

        public dynamic grupstan {
            get { return algorEngine.GetVariable("grupstan"); }
            set { algorEngine.SetVariable("grupstan", value); }
        }

        public dynamic grupuj {
            get { return algorEngine.GetVariable("grupuj"); }
            set { algorEngine.SetVariable("grupuj", value); }
        }

        public dynamic grupuj_parag {
            get { return algorEngine.GetVariable("grupuj_parag"); }
            set { algorEngine.SetVariable("grupuj_parag", value); }
        }

        public dynamic grupy {
            get { return algorEngine.GetVariable("grupy"); }
            set { algorEngine.SetVariable("grupy", value); }
        }

        public dynamic grz {
            get { return algorEngine.GetVariable("grz"); }
            set { algorEngine.SetVariable("grz", value); }
        }

        public dynamic grztemp {
            get { return algorEngine.GetVariable("grztemp"); }
            set { algorEngine.SetVariable("grztemp", value); }
        }

        public dynamic gsub {
            get { return algorEngine.GetVariable("gsub"); }
            set { algorEngine.SetVariable("gsub", value); }
        }

        public dynamic h {
            get { return algorEngine.GetVariable("h"); }
            set { algorEngine.SetVariable("h", value); }
        }

        /// <summary>
        /// This property passes the key "H", while the one above passes "h", so the two reach the
        /// engine under different strings.
        /// </summary>
        public dynamic H {
            get { return algorEngine.GetVariable("H"); }
            set { algorEngine.SetVariable("H", value); }
        }

        public dynamic h0 {
            get { return algorEngine.GetVariable("h0"); }
            set { algorEngine.SetVariable("h0", value); }
        }

        public dynamic h1 {
            get { return algorEngine.GetVariable("h1"); }
            set { algorEngine.SetVariable("h1", value); }
        }

        public dynamic hely {
            get { return algorEngine.GetVariable("hely"); }
            set { algorEngine.SetVariable("hely", value); }
        }

        public dynamic HS20DATA {
            get { return algorEngine.GetVariable("HS20DATA"); }
            set { algorEngine.SetVariable("HS20DATA", value); }
        }

        public dynamic i {
            get { return algorEngine.GetVariable("i"); }
            set { algorEngine.SetVariable("i", value); }
        }

        public dynamic i_dopisanych {
            get { return algorEngine.GetVariable("i_dopisanych"); }
            set { algorEngine.SetVariable("i_dopisanych", value); }
        }

        public dynamic i_egz {
            get { return algorEngine.GetVariable("i_egz"); }
            set { algorEngine.SetVariable("i_egz", value); }
        }

        /// <summary>
        /// Renaming a property does not change its key string; the key has to be edited by hand to
        /// match.
        /// </summary>
        public dynamic i_id_ks_planzsz {
            get { return algorEngine.GetVariable("i_id_ks_planzsz"); }
            set { algorEngine.SetVariable("i_id_ks_planzsz", value); }
        }
    }
}
