/*
 * Orders grid rows by one column's value. The values are cast to T and compared with
 * Comparer<T>.Default, and null or DBNull values sort after every real value.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;

    public class GridListDataSourceRowComparer<T> : IComparer<IGridDataSourceRow>
    {
        private readonly string propertyName;
        private readonly IComparer<T> defaultComparer = Comparer<T>.Default;

        public GridListDataSourceRowComparer(string propertyName)
        {
            this.propertyName = propertyName;
        }

        public int Compare(IGridDataSourceRow r1, IGridDataSourceRow r2)
        {
            if (r1 == null)
            {
                throw new ArgumentNullException("r1");
            }

            if (r2 == null)
            {
                throw new ArgumentNullException("r2");
            }

            object o1 = r1.GetValue(this.propertyName);
            object o2 = r2.GetValue(this.propertyName);

            // Example: values 3 and DBNull give -1, so 3 comes first, and two missing values
            // compare equal (0).
            if ((o1 == null || o1 == DBNull.Value) && (o2 == null || o2 == DBNull.Value))
                return 0;

            if (o1 == null || o1 == DBNull.Value)
                return 1;

            if (o2 == null || o2 == DBNull.Value)
                return -1;

            // The cast unboxes, so a stored value that is not exactly T throws
            // InvalidCastException.
            return this.defaultComparer.Compare((T)o1, (T)o2);
        }
    }
}
