/*
 * Exposes engine-held variables as dynamic properties of AlgorBase, each forwarding its get and
 * set to algorEngine under a string key equal to the property's own name. Nothing is stored in
 * this class: every read calls GetVariable and every write calls SetVariable, so each access
 * reflects the engine's state at that moment. The accessors depend on algorEngine being assigned,
 * and any access throws while it is null. Because the type is dynamic, member lookups and
 * conversions on these values are resolved at run time, not checked by the compiler.
 */
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;


namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {


        /// <summary>
        /// The string literal, not the property name, is the key sent to the engine, so renaming
        /// this property alone leaves the engine-side name unchanged and the two must be kept in
        /// step by hand.
        /// </summary>
        public dynamic blad1
        {
            get
            {
                // Assigning this result to a typed local makes a run-time conversion, which throws
                // if the stored value cannot convert to that type.
                return algorEngine.GetVariable("blad1");
            }
            set
            {
                // value is dynamic, so SetVariable is bound at run time from the value's actual type.
                algorEngine.SetVariable("blad1", value);
            }
        }

        public dynamic blad2
        {
            get
            {
                return algorEngine.GetVariable("blad2");
            }
            set
            {
                // A null assigned here is passed on to SetVariable as it is; this class adds no
                // check or default.
                algorEngine.SetVariable("blad2", value);
            }
        }

        public dynamic bledy
        {
            get
            {
                return algorEngine.GetVariable("bledy");
            }
            set
            {
                algorEngine.SetVariable("bledy", value);
            }

        }

        /// <summary>
        /// BLOK, BLOKA and BLOKADALISTY each pass their own full literal, so they are three
        /// separate keys even though the names share a prefix.
        /// </summary>
        public dynamic BLOK
        {
            get
            {
                return algorEngine.GetVariable("BLOK");
            }
            set
            {
                algorEngine.SetVariable("BLOK", value);
            }
        }

        public dynamic BLOKA
        {
            get
            {
                return algorEngine.GetVariable("BLOKA");
            }
            set
            {
                algorEngine.SetVariable("BLOKA", value);
            }
        }

        public dynamic BLOKADALISTY
        {
            get
            {
                return algorEngine.GetVariable("BLOKADALISTY");
            }
            set
            {
                algorEngine.SetVariable("BLOKADALISTY", value);
            }
        }

        public dynamic bmc
        {
            get
            {
                return algorEngine.GetVariable("bmc");
            }
            set
            {
                algorEngine.SetVariable("bmc", value);
            }
        }

        /// <summary>
        /// The underscore is part of the key, so bmc and bmc_kal are two different variables to the
        /// engine.
        /// </summary>
        public dynamic bmc_kal
        {
            get
            {
                return algorEngine.GetVariable("bmc_kal");
            }
            set
            {
                algorEngine.SetVariable("bmc_kal", value);
            }
        }

        public dynamic bn1
        {
            get
            {
                return algorEngine.GetVariable("bn1");
            }
            set
            {
                algorEngine.SetVariable("bn1", value);
            }
        }

        public dynamic bn2
        {
            get
            {
                return algorEngine.GetVariable("bn2");
            }
            set
            {
                algorEngine.SetVariable("bn2", value);
            }
        }

        public dynamic bn3
        {
            get
            {
                return algorEngine.GetVariable("bn3");
            }
            set
            {
                algorEngine.SetVariable("bn3", value);
            }
        }

        public dynamic bo
        {
            get
            {
                return algorEngine.GetVariable("bo");
            }
            set
            {
                algorEngine.SetVariable("bo", value);
            }
        }

        public dynamic bold
        {
            get
            {
                return algorEngine.GetVariable("bold");
            }
            set
            {
                algorEngine.SetVariable("bold", value);
            }
        }

        public dynamic bp
        {
            get
            {
                return algorEngine.GetVariable("bp");
            }
            set
            {
                algorEngine.SetVariable("bp", value);
            }
        }

        public dynamic brak
        {
            get
            {
                return algorEngine.GetVariable("brak");
            }
            set
            {
                algorEngine.SetVariable("brak", value);
            }
        }

        /// <summary>
        /// Like every accessor here, this one has no backing field, so two reads in a row call the
        /// engine twice.
        /// </summary>
        public dynamic brak_rekordow
        {
            get
            {
                return algorEngine.GetVariable("brak_rekordow");
            }
            set
            {
                algorEngine.SetVariable("brak_rekordow", value);
            }
        }
        public dynamic brak_zaliczek_w_kasie
        {
            get
            {
                return algorEngine.GetVariable("brak_zaliczek_w_kasie");
            }
            set
            {
                algorEngine.SetVariable("brak_zaliczek_w_kasie", value);
            }
        }

        /// <summary>
        /// braki and brak differ only by a trailing letter but pass different literals, so writing
        /// one does not change the other here.
        /// </summary>
        public dynamic braki
        {
            get
            {
                return algorEngine.GetVariable("braki");
            }
            set
            {
                algorEngine.SetVariable("braki", value);
            }
        }

    }
}
