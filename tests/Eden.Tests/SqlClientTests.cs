using System;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    [Collection("Eden")]
    public class SqlClientTests
    {
        [Fact]
        public void AParameterTheScriptBindsTakesThePlaceOfTheFormsValueOfTheSameName()
        {
            EdenHost.Connect();
            var form = new MyForm("Dokumenty", null, "KR01");
            form.SaveView(":rok", 2026);
            form.SaveView(":mc", 5);

            // As a script sets it: the form's month goes in, the year the script binds stays the script's.
            SqlClient.SetCommand("SELECT :rok::int * 100 + :mc::int", null, form, 0);
            SqlClient.AddParameter("rok", 2024);

            Assert.Equal(202405, Convert.ToInt32(SqlClient.SqlOpenFun()));
            form.Dispose();
        }
    }
}
