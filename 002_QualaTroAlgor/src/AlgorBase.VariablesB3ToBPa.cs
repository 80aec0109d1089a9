/*
 * Exposes a set of engine variables as dynamic properties on the shared base class. Each getter
 * calls algorEngine.GetVariable and each setter calls algorEngine.SetVariable, passing a string
 * key identical to the property's own name. The class keeps no copy of these values, so every read
 * and write goes through algorEngine, and algorEngine must be set before any property is used.
 */
using System.Data.SqlClient;
using Newtonsoft.Json;
using Microsoft.Win32;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string literal, not the property name, selects the engine variable, so renaming the
        /// property without changing the key still reaches "b_3".
        /// </summary>
        public dynamic b_3
        {
            // Because the result is dynamic, member access and conversions on it are resolved at
            // run time, and a wrong type fails only when used.
            get { return algorEngine.GetVariable("b_3"); }
            // No value is cached here, so a later get returns whatever the engine holds for "b_3".
            set { algorEngine.SetVariable("b_3", value); }
        }
        public dynamic b_anal
        {
            get { return algorEngine.GetVariable("b_anal"); }
            set { algorEngine.SetVariable("b_anal", value); }
        }
        public dynamic b_analplan
        {
            get { return algorEngine.GetVariable("b_analplan"); }
            set { algorEngine.SetVariable("b_analplan", value); }
        }
        public dynamic b_analwyk
        {
            get { return algorEngine.GetVariable("b_analwyk"); }
            set { algorEngine.SetVariable("b_analwyk", value); }
        }
        public dynamic b_ceny
        {
            get { return algorEngine.GetVariable("b_ceny"); }
            set { algorEngine.SetVariable("b_ceny", value); }
        }
        public dynamic b_grafika
        {
            get { return algorEngine.GetVariable("b_grafika"); }
            set { algorEngine.SetVariable("b_grafika", value); }
        }
        public dynamic b_jm
        {
            get { return algorEngine.GetVariable("b_jm"); }
            set { algorEngine.SetVariable("b_jm", value); }
        }
        public dynamic b_k
        {
            get { return algorEngine.GetVariable("b_k"); }
            set { algorEngine.SetVariable("b_k", value); }
        }
        public dynamic b_konto
        {
            get { return algorEngine.GetVariable("b_konto"); }
            set { algorEngine.SetVariable("b_konto", value); }
        }
        public dynamic b_kontrakt1
        {
            get { return algorEngine.GetVariable("b_kontrakt1"); }
            set { algorEngine.SetVariable("b_kontrakt1", value); }
        }
        /// <summary>
        /// The key "b_kontrakt2" is separate from "b_kontrakt1", so setting one leaves the other
        /// unchanged.
        /// </summary>
        public dynamic b_kontrakt2
        {
            get { return algorEngine.GetVariable("b_kontrakt2"); }
            set { algorEngine.SetVariable("b_kontrakt2", value); }
        }
        public dynamic b_kwota
        {
            get { return algorEngine.GetVariable("b_kwota"); }
            set { algorEngine.SetVariable("b_kwota", value); }
        }
        public dynamic b_name
        {
            get { return algorEngine.GetVariable("b_name"); }
            set { algorEngine.SetVariable("b_name", value); }
        }
        public dynamic b_odset
        {
            get { return algorEngine.GetVariable("b_odset"); }
            set { algorEngine.SetVariable("b_odset", value); }
        }
        public dynamic b_opis
        {
            get { return algorEngine.GetVariable("b_opis"); }
            set { algorEngine.SetVariable("b_opis", value); }
        }
        /// <summary>
        /// "b_opis2" is its own key, separate from "b_opis".
        /// </summary>
        public dynamic b_opis2
        {
            get { return algorEngine.GetVariable("b_opis2"); }
            set { algorEngine.SetVariable("b_opis2", value); }
        }
        public dynamic b_order
        {
            get { return algorEngine.GetVariable("b_order"); }
            set { algorEngine.SetVariable("b_order", value); }
        }
        public dynamic b_pa
        {
            // Same pattern as the others: both accessors pass the same key, "b_pa".
            get { return algorEngine.GetVariable("b_pa"); }
            set { algorEngine.SetVariable("b_pa", value); }
        }
    }
}
