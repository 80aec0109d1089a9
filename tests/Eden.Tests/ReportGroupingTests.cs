using System.Data;
using Eden.Src.AlgorEngine;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A report's rows grouped by key prefixes (SqlSorti), as its A00 routine runs them on Eden's runtime.</summary>
    [Collection("Eden")]
    public class ReportGroupingTests
    {
        [Fact]
        public void ARowWhoseKeyIsShorterThanAStepStillRunsToTheEndOfTheTable()
        {
            var runtime = EdenHost.Runtime();
            var table = new DataTable();
            table.Columns.Add("konto", typeof(string));
            table.Rows.Add("2011");
            table.Rows.Add("2012");
            table.Rows.Add("3");
            table.Rows.Add("4021");
            SqlClient.SetDataTable(table);

            ReportRuntimeHelper.SqlSorti(runtime, "tt", new object[] { 0 }, new object[] { 3, 1 });

            Assert.Equal("4021", ((object[])runtime.GetArrayVariableValue("tt"))[0]);
        }
    }
}
