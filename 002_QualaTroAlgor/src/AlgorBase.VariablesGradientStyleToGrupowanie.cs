/*
 * Exposes named variables held by algorEngine as dynamic properties on AlgorBase, so derived code
 * can read and write them like ordinary fields. Each getter passes its key string to
 * algorEngine.GetVariable, and each setter passes the same key with the assigned value to
 * SetVariable. These properties keep no field of their own, so every read and write goes through
 * the engine.
 */
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;


namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The type is dynamic, so member access and conversions on the returned value are bound at
        /// run time. A mismatch surfaces as a RuntimeBinderException where the value is used, not
        /// at compile time.
        /// </summary>
        public dynamic gradientStyle
        {
            get { return algorEngine.GetVariable("gradientStyle"); }
            set { algorEngine.SetVariable("gradientStyle", value); }
        }   
        /// <summary>
        /// The getter and setter use the same literal key. If only one of them is changed, reads
        /// and writes would reach different variables.
        /// </summary>
        public dynamic greaterThen
        {
            get { return algorEngine.GetVariable("greaterThen"); }
            set { algorEngine.SetVariable("greaterThen", value); }
        }   
        public dynamic grf
        {
            get { return algorEngine.GetVariable("grf"); }
            set { algorEngine.SetVariable("grf", value); }
        }   
        public dynamic grftemp
        {
            get { return algorEngine.GetVariable("grftemp"); }
            set { algorEngine.SetVariable("grftemp", value); }
        }   
        /// <summary>
        /// grid and Grid are separate properties that pass different key strings, "grid" and
        /// "Grid", to the engine. Renaming either one changes which variable it reaches.
        /// </summary>
        public dynamic grid
        {
            get { return algorEngine.GetVariable("grid"); }
            set { algorEngine.SetVariable("grid", value); }
        }   
        public dynamic Grid
        {
            get { return algorEngine.GetVariable("Grid"); }
            set { algorEngine.SetVariable("Grid", value); }
        }   
        /// <summary>
        /// Names with underscores are passed unchanged as keys, spelled exactly like the property.
        /// </summary>
        public dynamic group_wal
        {
            get { return algorEngine.GetVariable("group_wal"); }
            set { algorEngine.SetVariable("group_wal", value); }
        }   
        public dynamic grup
        {
            get { return algorEngine.GetVariable("grup"); }
            set { algorEngine.SetVariable("grup", value); }
        }   
        public dynamic grup_cena
        {
            get { return algorEngine.GetVariable("grup_cena"); }
            set { algorEngine.SetVariable("grup_cena", value); }
        }   
        public dynamic grup_velsavik
        {
            get { return algorEngine.GetVariable("grup_velsavik"); }
            set { algorEngine.SetVariable("grup_velsavik", value); }
        }   
        public dynamic grup_mag
        {
            get { return algorEngine.GetVariable("grup_mag"); }
            set { algorEngine.SetVariable("grup_mag", value); }
        }   
        public dynamic grup_nr_ser
        {
            get { return algorEngine.GetVariable("grup_nr_ser"); }
            set { algorEngine.SetVariable("grup_nr_ser", value); }
        }   
        public dynamic grup_rej
        {
            get { return algorEngine.GetVariable("grup_rej"); }
            set { algorEngine.SetVariable("grup_rej", value); }
        }   
        public dynamic grupa
        {
            get { return algorEngine.GetVariable("grupa"); }
            set { algorEngine.SetVariable("grupa", value); }
        }   
        public dynamic grupa_st
        {
            get { return algorEngine.GetVariable("grupa_st"); }
            set { algorEngine.SetVariable("grupa_st", value); }
        }   
        public dynamic grupadzial
        {
            get { return algorEngine.GetVariable("grupadzial"); }
            set { algorEngine.SetVariable("grupadzial", value); }
        }   
        public dynamic GRUPID
        {
            get { return algorEngine.GetVariable("GRUPID"); }
            set { algorEngine.SetVariable("GRUPID", value); }
        }   
        /// <summary>
        /// The property applies no conversion of its own: a get returns whatever GetVariable yields
        /// for "grupowanie", and a set passes the value to SetVariable as given.
        /// </summary>
        public dynamic grupowanie
        {
            get { return algorEngine.GetVariable("grupowanie"); }
            set { algorEngine.SetVariable("grupowanie", value); }
        }   
    }
}
