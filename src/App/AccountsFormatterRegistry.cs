/*
 * Maps an accounting package name to a new formatter instance, so callers get an
 * IAccountsFormatter without naming the concrete class.
 */
using System;
using Mibooks.Domain;
using Mibooks.Packages;

namespace Mibooks.App
{
    public class AccountsFormatterRegistry
    {
        public static IAccountsFormatter getAccountsFormatterInstance (string forDesiredPackage)
        {
            switch (forDesiredPackage)
            {
                case "Tally 7.2":
                    return new Tally7dot2AccountsFormatterImpl();

                case "Mifos 1.3":
                    return new Mifos1dot3AccountsFormatterImpl();

                default:
                    // The match is exact and case-sensitive, so any other name or spacing, and
                    // also null, ends here with a general Exception.
                    throw new Exception("No class was found that supports the desired accounting package");
            }
        }
    }
}
