namespace QualaTro.Algor.Core
{
    /// <summary>
    /// Connection codes for SqlSetCommand: the iksys schema lives in the main database, which is
    /// connection 0.
    /// </summary>
    public static class SQLC
    {
        public const int IKSYS = 0;
    }
}
