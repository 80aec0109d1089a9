namespace QualaTro.Algor
{
    /// <summary>
    /// base class for algorithm implementation, implements helper functions to call
    /// the host's public methods
    /// </summary>
    public abstract partial class AlgorBase
    {
    }
}
