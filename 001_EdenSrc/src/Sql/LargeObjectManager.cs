/*
 * Adapts an Npgsql large-object manager to ILargeObjectManager, casting int ids to uint oids, and
 * commits the transaction it was given on Close.
 */
using System.Data;
using System.IO;
using Npgsql;

namespace Eden.Src.Sql
{
    public class LargeObjectManager : ILargeObjectManager
    {
        private readonly NpgsqlLargeObjectManager underlying;
        private readonly IDbTransaction transaction;

        public LargeObjectManager(NpgsqlLargeObjectManager largeObjectManager, IDbTransaction transaction)
        {
            underlying = largeObjectManager;
            this.transaction = transaction;
        }

        /// <summary>
        /// Oid 0 lets the server pick the new object's oid.
        /// </summary>
        public int Create() => (int)underlying.Create(0u);

        public Stream Open(int id) => underlying.OpenReadWrite((uint)id);

        public void Unlink(int id) => underlying.Unlink((uint)id);

        /// <summary>
        /// Commits, then disposes, the constructor's transaction.
        /// </summary>
        public void Close()
        {
            transaction.Commit();
            transaction.Dispose();
        }
    }
}
