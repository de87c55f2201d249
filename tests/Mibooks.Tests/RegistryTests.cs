/*
 * Checks that both registries reject unknown names and that a missing configuration key throws
 * with the CONFIGURATION_KEY_NOT_FOUND message.
 */
using System;
using Mibooks.App;
using Xunit;

namespace Mibooks.Tests
{
    public class RegistryTests
    {
        [Fact]
        public void UnknownNamesThrow()
        {
            // Assert.Throws<Exception> passes only when the exception type is exactly Exception,
            // not a subclass of it.
            Assert.Throws<Exception>(() => AccountsFormatterRegistry.getAccountsFormatterInstance("tally 7.2"));
            Assert.Throws<Exception>(() => MifosAccountingDataRegistry.getMifosUtility("Mifos 1.4"));
            Exception missingKey = Assert.Throws<Exception>(
                () => CustomConfigurationManager.getSingleAppConfigurationValue("usedsn"));
            Assert.Equal(CustomConfigurationManager.CONFIGURATION_KEY_NOT_FOUND, missingKey.Message);
        }
    }
}
