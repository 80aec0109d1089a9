/*
 * Makes variables kept by the algorithm engine readable and writable as dynamic properties of
 * AlgorBase, so derived algorithm code can use them like ordinary members. Every property here
 * follows one pattern: its getter passes a fixed string key, equal to the property name, to
 * algorEngine.GetVariable, and its setter passes the same key and the new value to SetVariable. No
 * value is stored in this class, so the state lives in the engine, and algorEngine must be
 * assigned before any of these properties is touched, or the access throws NullReferenceException.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


using Newtonsoft.Json;
using System.Data.SqlClient;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key literal is what ties the property to its engine variable; renaming the property
        /// alone leaves the key unchanged, so both must be edited together.
        /// </summary>
        public dynamic _lporz
        {
            get
            {
                // The result is passed through as dynamic without conversion, so any operation a
                // caller applies to it is resolved at run time against whatever type the engine
                // returned.
                return this.algorEngine.GetVariable("_lporz");
            }
            set
            {
                // value is dynamic, so SetVariable is bound at run time from the value's actual type; if no
                // overload fits that type, the binder throws when the setter runs, not at compile time.
                this.algorEngine.SetVariable("_lporz", value);
            }
        }
        /// <summary>
        /// Nothing is cached here: each read calls GetVariable again, so two reads of _m can differ
        /// if the engine's value changes between them.
        /// </summary>
        public dynamic _m
        {
            get
            {
                return this.algorEngine.GetVariable("_m");
            }
            set
            {
                // A compound assignment such as _m += 1 runs the getter and then this setter as
                // two separate engine calls: it reads the current value, adds 1 to the dynamic
                // result and writes the sum back.
                this.algorEngine.SetVariable("_m", value);
            }
        }
        public dynamic _marg
        {
            get
            {
                return this.algorEngine.GetVariable("_marg");
            }
            set
            {
                this.algorEngine.SetVariable("_marg", value);
            }
        }
        public dynamic _mc
        {
            get
            {
                return this.algorEngine.GetVariable("_mc");
            }
            set
            {
                this.algorEngine.SetVariable("_mc", value);
            }
        }
        public dynamic _mci
        {
            get
            {
                return this.algorEngine.GetVariable("_mci");
            }
            set
            {
                this.algorEngine.SetVariable("_mci", value);
            }
        }
        public dynamic _miesiac
        {
            get
            {
                return this.algorEngine.GetVariable("_miesiac");
            }
            set
            {
                this.algorEngine.SetVariable("_miesiac", value);
            }
        }
        /// <summary>
        /// _minuty1 and _minuty2 use distinct keys, so they address separate engine entries and are
        /// read and written independently.
        /// </summary>
        public dynamic _minuty1
        {
            get
            {
                return this.algorEngine.GetVariable("_minuty1");
            }
            set
            {
                this.algorEngine.SetVariable("_minuty1", value);
            }
        }
        public dynamic _minuty2
        {
            get
            {
                return this.algorEngine.GetVariable("_minuty2");
            }
            set
            {
                this.algorEngine.SetVariable("_minuty2", value);
            }
        }
        public dynamic _nazwa
        {
            get
            {
                return this.algorEngine.GetVariable("_nazwa");
            }
            set
            {
                this.algorEngine.SetVariable("_nazwa", value);
            }
        }
        public dynamic _nb
        {
            get
            {
                return this.algorEngine.GetVariable("_nb");
            }
            set
            {
                this.algorEngine.SetVariable("_nb", value);
            }
        }
        public dynamic _nip
        {
            get
            {
                return this.algorEngine.GetVariable("_nip");
            }
            set
            {
                this.algorEngine.SetVariable("_nip", value);
            }
        }
        public dynamic _nr
        {
            get
            {
                return this.algorEngine.GetVariable("_nr");
            }
            set
            {
                this.algorEngine.SetVariable("_nr", value);
            }
        }
        public dynamic _nrstrony
        {
            get
            {
                return this.algorEngine.GetVariable("_nrstrony");
            }
            set
            {
                this.algorEngine.SetVariable("_nrstrony", value);
            }
        }
        public dynamic _numer
        {
            get
            {
                return this.algorEngine.GetVariable("_numer");
            }
            set
            {
                this.algorEngine.SetVariable("_numer", value);
            }
        }
        public dynamic _ogonek
        {
            get
            {
                return this.algorEngine.GetVariable("_ogonek");
            }
            set
            {
                this.algorEngine.SetVariable("_ogonek", value);
            }
        }
        public dynamic _order
        {
            get
            {
                return this.algorEngine.GetVariable("_order");
            }
            set
            {
                this.algorEngine.SetVariable("_order", value);
            }
        }
        public dynamic _osoba
        {
            get
            {
                return this.algorEngine.GetVariable("_osoba");
            }
            set
            {
                this.algorEngine.SetVariable("_osoba", value);
            }
        }
        /// <summary>
        /// Like every property in this file, _p36 has both accessors public, so any caller holding
        /// an AlgorBase can overwrite this engine variable, not only derived classes.
        /// </summary>
        public dynamic _p36
        {
            get
            {
                return this.algorEngine.GetVariable("_p36");
            }
            set
            {
                this.algorEngine.SetVariable("_p36", value);
            }
        }
    }
}
