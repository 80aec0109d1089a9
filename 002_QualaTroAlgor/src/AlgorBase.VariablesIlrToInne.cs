/*
 * Exposes named variables of the algorithm engine as properties of AlgorBase, so algorithm code
 * can read and write engine state with plain member syntax. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, passing a string key that
 * matches the property name. The engine therefore holds the values, and every property here is
 * only a view onto that shared store. Because the properties are dynamic, a value's type is
 * whatever was last stored under its key, and operations on it are bound at run time.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region Accessors

        /// <summary>
        /// The literal key must stay identical to the property name; renaming one without the other
        /// makes the property read and write a different engine variable.
        /// </summary>
        public dynamic ilr // ilość rozliczenia w schemacie
        {
            get
            {
                // The result is dynamic, so the caller's arithmetic or member access on it is
                // checked only at run time, and a wrong stored type fails there rather than at
                // compile time.
                return algorEngine.GetVariable("ilr");
            }
            set
            {
                // A value written here is visible to any code that reads "ilr" from the engine,
                // not only to code using this property.
                algorEngine.SetVariable("ilr", value);
            }
        }

        public dynamic ilREK // ilość rozliczenia w schemacie
        {
            get
            {
                return algorEngine.GetVariable("ilREK");
            }
            set
            {
                algorEngine.SetVariable("ilREK", value);
            }
        }

        public dynamic IM // 1/|M|
        {
            get
            {
                return algorEngine.GetVariable("IM");
            }
            set
            {
                algorEngine.SetVariable("IM", value);
            }
        }

        public dynamic imax // 1/(1 + %zmiany cen do 31.03 danego roku)
        {
            get
            {
                return algorEngine.GetVariable("imax");
            }
            set
            {
                algorEngine.SetVariable("imax", value);
            }
        }

        public dynamic imie // 12/IM(31.03)
        {
            get
            {
                return algorEngine.GetVariable("imie");
            }
            set
            {
                algorEngine.SetVariable("imie", value);
            }
        }

        public dynamic imie_odp // Tab(imie)
        {
            get
            {
                return algorEngine.GetVariable("imie_odp");
            }
            set
            {
                algorEngine.SetVariable("imie_odp", value);
            }
        }

        public dynamic in2 // wskaźnik zmiany cen i usług towarów i usług konsumpcyjnych
        {
            get
            {
                return algorEngine.GetVariable("in2");
            }
            set
            {
                algorEngine.SetVariable("in2", value);
            }
        }

        public dynamic iNazwa // Nazwa kolumny ze zmianami cen
        {
            get
            {
                return algorEngine.GetVariable("iNazwa");
            }
            set
            {
                algorEngine.SetVariable("iNazwa", value);
            }
        }

        /// <summary>
        /// ind, Ind and IND are separate properties that pass three different spellings as keys.
        /// Which engine variable each one reaches depends on how the engine compares names, so
        /// callers must keep the exact casing.
        /// </summary>
        public dynamic ind // 1/(1 + %zmiany cen od 31.03 danego roku do 31.03 następnego)
        {
            get
            {
                return algorEngine.GetVariable("ind");
            }
            set
            {
                algorEngine.SetVariable("ind", value);
            }
        }

        public dynamic Ind // 1/(1 + %zmiany cen do 31.03 danego roku)
        {
            get
            {
                return algorEngine.GetVariable("Ind");
            }
            set
            {
                algorEngine.SetVariable("Ind", value);
            }
        }

        public dynamic IND // 1/(1 + %zmiany cen od 31.03 danego roku do 31.03 następnego)
        {
            get
            {
                return algorEngine.GetVariable("IND");
            }
            set
            {
                algorEngine.SetVariable("IND", value);
            }
        }

        /// <summary>
        /// This getter does no calculation of its own; it returns whatever the engine yields for
        /// the key "ind_kumul".
        /// </summary>
        public dynamic ind_kumul // iloczyn indeksów: ind + IND
        {
            get
            {
                return algorEngine.GetVariable("ind_kumul");
            }
            set
            {
                algorEngine.SetVariable("ind_kumul", value);
            }
        }

        public dynamic indek // Indeks rocznej zmiany cen
        {
            get
            {
                return algorEngine.GetVariable("indek");
            }
            set
            {
                algorEngine.SetVariable("indek", value);
            }
        }

        /// <summary>
        /// indek, indeks and index are three distinct keys. Because all of them are dynamic, using
        /// the wrong one in calling code reads or writes another variable with no compile-time
        /// warning.
        /// </summary>
        public dynamic indeks // Skumulowany indeks zmiany cen
        {
            get
            {
                return algorEngine.GetVariable("indeks");
            }
            set
            {
                algorEngine.SetVariable("indeks", value);
            }
        }

        public dynamic index // Indeks zmiany cen
        {
            get
            {
                return algorEngine.GetVariable("index");
            }
            set
            {
                algorEngine.SetVariable("index", value);
            }
        }

        public dynamic indobcy // Indeks zmiany cen (ustawowe waloryzowanie składki: okres jednostkowy od 31.03 danego roku do 31.03 następnego)
        {
            get
            {
                return algorEngine.GetVariable("indobcy");
            }
            set
            {
                algorEngine.SetVariable("indobcy", value);
            }
        }

        /// <summary>
        /// The property type is dynamic, so nothing here restricts what may be stored under "info".
        /// </summary>
        public dynamic info // column
        {
            get
            {
                return algorEngine.GetVariable("info");
            }
            set
            {
                algorEngine.SetVariable("info", value);
            }
        }

        /// <summary>
        /// inne and in2 are separate engine variables, so setting one leaves the other unchanged.
        /// </summary>
        public dynamic inne // Wskażnik zmiany cen towarów i usług konsumpcyjnych
        {
            get
            {
                return algorEngine.GetVariable("inne");
            }
            set
            {
                algorEngine.SetVariable("inne", value);
            }
        }
        #endregion
    }
}
