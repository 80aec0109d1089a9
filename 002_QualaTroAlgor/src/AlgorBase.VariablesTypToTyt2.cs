/*
 * Exposes a fixed set of algorithm variables as dynamic properties of AlgorBase without storing
 * any value itself. Each getter passes a string key to algorEngine.GetVariable, and each setter
 * passes the same key and the assigned value to algorEngine.SetVariable. Every read and write
 * therefore goes through the shared algorEngine instance and sees whatever any other code stored
 * under that key. Because algorEngine is dereferenced on every access, it must be assigned before
 * any of these properties is used.
 */
using System.Dynamic;

namespace QualaTro.Algor {
    /// <summary>
    /// Wszystkie zmienne deklarowane na początku definicji Algor muszą być obiektami dynamicznymi. Przypisywanie.
    /// Pobieranie wartości przynajmniej przypisywanie do zmiennej dynamicznej, przekazanie do metody która oczekkuje
    /// dynamicznego parametru.
    /// </summary>
    public abstract partial class AlgorBase {

        /// <summary>
        /// The key is the string literal, not the property name, so renaming the property leaves
        /// the stored variable unchanged. Because the type is dynamic, members and operators used
        /// on the returned value are resolved at run time.
        /// </summary>
        public dynamic typ {
            get { return algorEngine.GetVariable("typ"); }
            set { algorEngine.SetVariable("typ", value); }
        }

        public dynamic typ_deklaracji {
            get { return algorEngine.GetVariable("typ_deklaracji"); }
            set { algorEngine.SetVariable("typ_deklaracji", value); }
        }

        public dynamic typ_dok {
            get { return algorEngine.GetVariable("typ_dok"); }
            set { algorEngine.SetVariable("typ_dok", value); }
        }

        public dynamic typ_old {
            get { return algorEngine.GetVariable("typ_old"); }
            set { algorEngine.SetVariable("typ_old", value); }
        }

        public dynamic typ_raportu {
            get { return algorEngine.GetVariable("typ_raportu"); }
            set { algorEngine.SetVariable("typ_raportu", value); }
        }

        public dynamic TYP0 {
            get { return algorEngine.GetVariable("TYP0"); }
            set { algorEngine.SetVariable("TYP0", value); }
        }

        public dynamic typam {
            get { return algorEngine.GetVariable("typam"); }
            set { algorEngine.SetVariable("typam", value); }
        }

        public dynamic TypDok {
            get { return algorEngine.GetVariable("TypDok"); }
            set { algorEngine.SetVariable("TypDok", value); }
        }

        public dynamic TYPKM {
            get { return algorEngine.GetVariable("TYPKM"); }
            set { algorEngine.SetVariable("TYPKM", value); }
        }

        public dynamic tyt {
            get { return algorEngine.GetVariable("tyt"); }
            set { algorEngine.SetVariable("tyt", value); }
        }

        /// <summary>
        /// This key and the one used by tyt differ only in letter case, so whether they name two
        /// variables or one depends on how algorEngine compares names.
        /// </summary>
        public dynamic TYT {
            get { return algorEngine.GetVariable("TYT"); }
            set { algorEngine.SetVariable("TYT", value); }
        }

        public dynamic tyt_p {
            get { return algorEngine.GetVariable("tyt_p"); }
            set { algorEngine.SetVariable("tyt_p", value); }
        }

        public dynamic tyt_rap {
            get { return algorEngine.GetVariable("tyt_rap"); }
            set { algorEngine.SetVariable("tyt_rap", value); }
        }

        public dynamic tyt0 {
            get { return algorEngine.GetVariable("tyt0"); }
            set { algorEngine.SetVariable("tyt0", value); }
        }

        public dynamic tyt1 {
            get { return algorEngine.GetVariable("tyt1"); }
            set { algorEngine.SetVariable("tyt1", value); }
        }

        public dynamic tyt1_1 {
            get { return algorEngine.GetVariable("tyt1_1"); }
            set { algorEngine.SetVariable("tyt1_1", value); }
        }

        public dynamic tyt1_2 {
            get { return algorEngine.GetVariable("tyt1_2"); }
            set { algorEngine.SetVariable("tyt1_2", value); }
        }

        /// <summary>
        /// A new variable follows the same pattern: one property whose getter and setter use one
        /// identical key.
        /// </summary>
        public dynamic tyt2 {
            get { return algorEngine.GetVariable("tyt2"); }
            set { algorEngine.SetVariable("tyt2", value); }
        }

    }
}
