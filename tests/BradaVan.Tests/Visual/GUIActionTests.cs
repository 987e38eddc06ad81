/*
 * Checks that GUIAction asks its execute test and its visibility test separately, that a null
 * execute test counts as executable, and that Execute runs the action even when CanExecute is
 * false.
 */
using BradaVan.Common.Visual.MVVM;
using Xunit;

namespace BradaVan.Tests.Visual
{
    public class GUIActionTests
    {
        [Fact]
        public void VisibilityAndCanExecuteAreAskedSeparately()
        {
            var executed = false;
            var disabledButShown = new GUIAction(_ => executed = true, _ => false, _ => true, "Delete", "");
            var hidden = new GUIAction(_ => { }, null, _ => false, "Patch", "");

            Assert.False(disabledButShown.CanExecute(null));
            Assert.True(disabledButShown.CheckVisibility());
            Assert.True(hidden.CanExecute(null));
            Assert.False(hidden.CheckVisibility());
            disabledButShown.Execute(null);
            Assert.True(executed);
        }
    }
}
