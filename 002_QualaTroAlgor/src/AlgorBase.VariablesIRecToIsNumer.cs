/*
 * Exposes named variables held by algorEngine as properties on the algorithm base class, so
 * derived code can read and write them with plain member syntax instead of string lookups. Each
 * getter passes a fixed name to GetVariable, and each setter passes the same name and the assigned
 * value to SetVariable. The class keeps no copy of its own, so all of this state lives in the
 * engine. Because each name is a string literal, renaming a property leaves its engine key
 * unchanged, while editing the literal makes the property address a different variable.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region PoleZmTmp

        /// <summary>
        /// The property type is dynamic, so whatever the engine returns is bound at run time, and
        /// member access or conversion on it is checked only then, not by the compiler.
        /// </summary>
        public dynamic iRec
        {
            get
            {
                // Goes to the engine on every read, so a value written elsewhere under the same
                // key is seen here without any refresh step.
                return algorEngine.GetVariable("iRec");
            }

            set
            {
                // The write goes straight to the engine, so a later get of iRec returns whatever
                // the engine then holds under that key.
                algorEngine.SetVariable("iRec", value);
            }
        }

        /// <summary>
        /// The key matches the property name letter for letter, including case, as with every
        /// property in this region; keep them in step when adding or renaming one.
        /// </summary>
        public dynamic IS
        {
            get
            {
                return algorEngine.GetVariable("IS");
            }

            set
            {
                algorEngine.SetVariable("IS", value);
            }
        }

        /// <summary>
        /// Related variables share the is_ prefix, but each property uses its own key string, so
        /// they are separate engine variables.
        /// </summary>
        public dynamic is_asort
        {
            get
            {
                return algorEngine.GetVariable("is_asort");
            }

            set
            {
                algorEngine.SetVariable("is_asort", value);
            }
        }

        public dynamic is_d_waznosci
        {
            get
            {
                return algorEngine.GetVariable("is_d_waznosci");
            }

            set
            {
                algorEngine.SetVariable("is_d_waznosci", value);
            }
        }

        public dynamic is_dok
        {
            get
            {
                return algorEngine.GetVariable("is_dok");
            }

            set
            {
                algorEngine.SetVariable("is_dok", value);
            }
        }

        public dynamic is_fakt_limit
        {
            get
            {
                return algorEngine.GetVariable("is_fakt_limit");
            }

            set
            {
                algorEngine.SetVariable("is_fakt_limit", value);
            }
        }

        public dynamic is_ilosc
        {
            get
            {
                return algorEngine.GetVariable("is_ilosc");
            }

            set
            {
                algorEngine.SetVariable("is_ilosc", value);
            }
        }

        public dynamic is_indeks
        {
            get
            {
                return algorEngine.GetVariable("is_indeks");
            }

            set
            {
                algorEngine.SetVariable("is_indeks", value);
            }
        }

        public dynamic is_konto
        {
            get
            {
                return algorEngine.GetVariable("is_konto");
            }

            set
            {
                algorEngine.SetVariable("is_konto", value);
            }
        }

        public dynamic is_kontrah_nip
        {
            get
            {
                return algorEngine.GetVariable("is_kontrah_nip");
            }

            set
            {
                algorEngine.SetVariable("is_kontrah_nip", value);
            }
        }

        public dynamic is_kontrah_skrot
        {
            get
            {
                return algorEngine.GetVariable("is_kontrah_skrot");
            }

            set
            {
                algorEngine.SetVariable("is_kontrah_skrot", value);
            }
        }

        public dynamic is_magazyn
        {
            get
            {
                return algorEngine.GetVariable("is_magazyn");
            }

            set
            {
                algorEngine.SetVariable("is_magazyn", value);
            }
        }

        public dynamic is_nazwa
        {
            get
            {
                return algorEngine.GetVariable("is_nazwa");
            }

            set
            {
                algorEngine.SetVariable("is_nazwa", value);
            }
        }

        public dynamic is_nieobecnosc
        {
            get
            {
                return algorEngine.GetVariable("is_nieobecnosc");
            }

            set
            {
                algorEngine.SetVariable("is_nieobecnosc", value);
            }
        }

        public dynamic is_nr_boczny
        {
            get
            {
                return algorEngine.GetVariable("is_nr_boczny");
            }

            set
            {
                algorEngine.SetVariable("is_nr_boczny", value);
            }
        }

        public dynamic is_nr_faktury
        {
            get
            {
                return algorEngine.GetVariable("is_nr_faktury");
            }

            set
            {
                algorEngine.SetVariable("is_nr_faktury", value);
            }
        }

        public dynamic is_nr_seryjny
        {
            get
            {
                return algorEngine.GetVariable("is_nr_seryjny");
            }

            set
            {
                algorEngine.SetVariable("is_nr_seryjny", value);
            }
        }

        /// <summary>
        /// A new variable is added by copying a get/set pair like this one and changing both string
        /// literals together.
        /// </summary>
        public dynamic is_numer
        {
            get
            {
                return algorEngine.GetVariable("is_numer");
            }

            set
            {
                algorEngine.SetVariable("is_numer", value);
            }
        }
        #endregion
    }
}
