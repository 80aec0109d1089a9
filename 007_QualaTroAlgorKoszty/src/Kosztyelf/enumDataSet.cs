namespace QualaTro.Algor.Koszty.Kosztyelf
{
    // Numbers of the engine's query tables that ROZKOSZTELF opens and reads (its declaration was missing).
    static class enumDataSet
    {
        public enum EDataSetIns { Lp18 = 18 }
    }
}
