/*
 * Holds a set of values on ZallelorPunkt as plain properties, carries one string in an event
 * argument, and adds a helper that binds an IEdenBindable to a data source member. AddBinding adds
 * the binding to the object's DataBindings on the property it names as BindableProperty. It then
 * hooks the binding's Parse step, so that emptied text is written to a non-string column as a
 * database null.
 */
using System;
using System.Management;
using System.Timers;
using System.Windows.Forms;

namespace Eden.Src.Gui
{
    public partial class EdenControlsEventMethods
    {
        internal partial class ZallelorPunkt
        {
            /// <summary>
            /// Every property here only reads or writes its field, so a setter accepts any value,
            /// including null for the strings, with no check.
            /// </summary>
            public string NazwaPunktuRozkladowego
            {
                get
                {
                    return nazwaPunktuRozkladowego;
                }

                set
                {
                    nazwaPunktuRozkladowego = value;
                }
            }

            public decimal PredkoscMax
            {
                get
                {
                    return predkoscMax;
                }

                set
                {
                    predkoscMax = value;
                }
            }

            /// <summary>
            /// The arrival and departure values are stored as text, so no time parsing or format
            /// check happens in these accessors.
            /// </summary>
            public string CzasPrzyjazdu
            {
                get
                {
                    return czasPrzyjazdu;
                }

                set
                {
                    czasPrzyjazdu = value;
                }
            }

            public int Postoj
            {
                get
                {
                    return postoj;
                }

                set
                {
                    postoj = value;
                }
            }

            public string KodPostoju
            {
                get
                {
                    return kodPostoju;
                }

                set
                {
                    kodPostoju = value;
                }
            }

            public string CzasOdjazdu
            {
                get
                {
                    return czasOdjazdu;
                }

                set
                {
                    czasOdjazdu = value;
                }
            }

            public string PojazdTrakcyjny1
            {
                get
                {
                    return pojazdTrakcyjny1;
                }

                set
                {
                    pojazdTrakcyjny1 = value;
                }
            }

            public string PojazdTrakcyjny2
            {
                get
                {
                    return pojazdTrakcyjny2;
                }

                set
                {
                    pojazdTrakcyjny2 = value;
                }
            }

            public string PojazdTrakcyjny3
            {
                get
                {
                    return pojazdTrakcyjny3;
                }

                set
                {
                    pojazdTrakcyjny3 = value;
                }
            }

            /// <summary>
            /// MasaBrutto and DlugoscPociagu are decimals with no range limit here, so negative or
            /// zero values are stored as given.
            /// </summary>
            public decimal MasaBrutto
            {
                get
                {
                    return masaBrutto;
                }

                set
                {
                    masaBrutto = value;
                }
            }

            public decimal DlugoscPociagu
            {
                get
                {
                    return dlugoscPociagu;
                }

                set
                {
                    dlugoscPociagu = value;
                }
            }

            public string Uwagi
            {
                get
                {
                    return uwagi;
                }

                set
                {
                    uwagi = value;
                }
            }
        }



    }
    /// <summary>
    /// The string is set once by the constructor, and Param has no setter, so a handler can read it
    /// but cannot replace it.
    /// </summary>
    public class MyEventArgs : EventArgs
    {
        string param;

        public string Param
        {
            get
            {
                return param;
            }
        }

        public MyEventArgs(string param)
        {
            this.param = param;
        }
    }

    public static class EdenBindableExtensions
    {
        /// <summary>
        /// formattingEnabled and dataSourceUpdateMode pass straight to DataBindings.Add, and
        /// mappingName names the data source member that the bindable property is tied to.
        /// </summary>
        public static void AddBinding(this IEdenBindable edenBindable, object dataSource,
            string mappingName, bool formattingEnabled = false,
            DataSourceUpdateMode dataSourceUpdateMode = DataSourceUpdateMode.Never)
        {
            // The returned binding is kept only so its Parse event can be hooked on the next line.
            var binding = edenBindable.DataBindings.Add(edenBindable.BindableProperty,
                dataSource, mappingName, formattingEnabled, dataSourceUpdateMode);
            // An empty text is no value for a column of another type (a number's): read as one, it failed, and the
            // binding refused the field's leave and its form's close.
            binding.Parse += (s, e) => { if (e.Value as string == "" && e.DesiredType != typeof(string)) e.Value = DBNull.Value; };
        }
    }

}
