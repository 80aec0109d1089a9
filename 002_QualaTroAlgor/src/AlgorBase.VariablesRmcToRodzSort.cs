/*
 * Exposes the algorithm's variables as dynamic properties. Each property keeps no state of its
 * own: its getter reads, and its setter writes, the variable with the same name through
 * algorEngine. The values therefore live wherever the engine keeps them.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// nameof turns the property's identifier into the string key at compile time, so renaming
        /// a property also changes which engine variable it touches.
        /// </summary>
        public dynamic rmc { get => algorEngine.GetVariable(nameof(rmc)); set => algorEngine.SetVariable(nameof(rmc), value); }
        public dynamic rmkal_new { get => algorEngine.GetVariable(nameof(rmkal_new)); set => algorEngine.SetVariable(nameof(rmkal_new), value); }
        public dynamic rmkal_old { get => algorEngine.GetVariable(nameof(rmkal_old)); set => algorEngine.SetVariable(nameof(rmkal_old), value); }
        public dynamic roczek { get => algorEngine.GetVariable(nameof(roczek)); set => algorEngine.SetVariable(nameof(roczek), value); }
        public dynamic rodz { get => algorEngine.GetVariable(nameof(rodz)); set => algorEngine.SetVariable(nameof(rodz), value); }
        /// <summary>
        /// RODZ and rodz differ only in case. Each passes its own exact spelling, and whether they
        /// reach separate variables depends on how algorEngine compares names.
        /// </summary>
        public dynamic RODZ { get => algorEngine.GetVariable(nameof(RODZ)); set => algorEngine.SetVariable(nameof(RODZ), value); }
        public dynamic rodz_ab { get => algorEngine.GetVariable(nameof(rodz_ab)); set => algorEngine.SetVariable(nameof(rodz_ab), value); }
        public dynamic rodz_badania { get => algorEngine.GetVariable(nameof(rodz_badania)); set => algorEngine.SetVariable(nameof(rodz_badania), value); }
        public dynamic rodz_dok { get => algorEngine.GetVariable(nameof(rodz_dok)); set => algorEngine.SetVariable(nameof(rodz_dok), value); }
        public dynamic rodz_fakt { get => algorEngine.GetVariable(nameof(rodz_fakt)); set => algorEngine.SetVariable(nameof(rodz_fakt), value); }
        public dynamic rodz_faktur { get => algorEngine.GetVariable(nameof(rodz_faktur)); set => algorEngine.SetVariable(nameof(rodz_faktur), value); }
        public dynamic rodz_k { get => algorEngine.GetVariable(nameof(rodz_k)); set => algorEngine.SetVariable(nameof(rodz_k), value); }
        public dynamic rodz_kat { get => algorEngine.GetVariable(nameof(rodz_kat)); set => algorEngine.SetVariable(nameof(rodz_kat), value); }
        public dynamic rodz_naklejki { get => algorEngine.GetVariable(nameof(rodz_naklejki)); set => algorEngine.SetVariable(nameof(rodz_naklejki), value); }
        public dynamic rodz_nr { get => algorEngine.GetVariable(nameof(rodz_nr)); set => algorEngine.SetVariable(nameof(rodz_nr), value); }
        public dynamic rodz_plat { get => algorEngine.GetVariable(nameof(rodz_plat)); set => algorEngine.SetVariable(nameof(rodz_plat), value); }
        public dynamic rodz_rap { get => algorEngine.GetVariable(nameof(rodz_rap)); set => algorEngine.SetVariable(nameof(rodz_rap), value); }
        /// <summary>
        /// Because the type is dynamic, uses of the returned value are bound at run time and can
        /// throw if the stored value doesn't fit.
        /// </summary>
        public dynamic rodz_sort { get => algorEngine.GetVariable(nameof(rodz_sort)); set => algorEngine.SetVariable(nameof(rodz_sort), value); }
    }
}
