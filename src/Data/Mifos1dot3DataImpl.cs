/*
 * Mifos 1.3 data access that uses the shared base behaviour unchanged.
 */
namespace Mibooks.Data
{
    internal class Mifos1dot3DataImpl : MifosDataImpl
    {
    }
}
