using System.IO;

namespace Eden.Src.Sql
{
    /// <summary>PostgreSQL large objects, within the transaction that Close commits.</summary>
    public interface ILargeObjectManager
    {
        int Create();
        Stream Open(int id);
        void Unlink(int id);
        void Close();
    }
}
