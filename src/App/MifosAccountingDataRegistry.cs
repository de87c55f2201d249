/*
 * Returns a new Mifos data-access object for an exact version string, and throws a general
 * Exception naming the version for any other value.
 */
using System;
using Mibooks.Data;

namespace Mibooks.App
{
    public class MifosAccountingDataRegistry
    {
        public static IMifosAccountingData getMifosUtility(string mifosVersion)
        {
            switch(mifosVersion)
            {
                case "Mifos 1.3":
                    return new Mifos1dot3DataImpl();

                default:
                    throw new Exception("No class was found to support the desired version of Mifos: "+mifosVersion);
            }
        }
    }
}
