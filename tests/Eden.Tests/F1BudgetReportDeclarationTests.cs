using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 AvFinanse on MMF1's menu Inne: the declaration of the RB-N and RB-Z reports FA08, read-only outside the databases its rule names.</summary>
    [Collection("Eden")]
    public class F1BudgetReportDeclarationTests
    {
        [Fact]
        public void Fa08IsReadOnlyOutsideTheDatabasesItsRuleNames()
        {
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1FA08", "FA08");
            try
            {
                var controller = panel.ControlPanelController;
                Assert.Equal("eden False False False", EdenHost.Scalar("SELECT current_database()") + " " + controller.EnableInsert + " " + controller.EnableUpdate + " " + controller.EnableDelete);
                Assert.Empty(EdenHost.Dialogs);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
