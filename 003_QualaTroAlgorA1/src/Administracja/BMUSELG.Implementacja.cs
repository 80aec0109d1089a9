/*
 * Declares one private, untyped field on the partial BMUSELG class.
 */
namespace QualaTro.Algor.A1.Administracja
{
    public partial class BMUSELG: AlgorBase
    {
        /// <summary>
        /// Held as object, so any read needs a cast.
        /// </summary>
        private object rewers;
    }
}
