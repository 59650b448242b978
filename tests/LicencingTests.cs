/*
 * Checks that StartIfValid, given the dynamic legend licence check, never runs the protected
 * action when the licence is refused, with dialogs closed automatically.
 */
using TelvoTor.Licensing;
using Xunit;

namespace TelvoTor.Tests
{
    public class LicencingTests
    {
        [Fact]
        public void StartIfValid_RefusedLicence_NeverRunsTheProtectedAction()
        {
            var ran = false;

            using (DialogCloser.Start())
            {
                LicencingValidation.StartIfValid(() => ran = true, Licenses.CheckForDynamicLegendLicense);
            }

            Assert.False(ran);
        }
    }
}
