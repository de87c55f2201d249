/*
 * Declares how accounting rows are fetched and shaped: a query keyed by date-bound parameter names
 * returns a DataTable, which the ledger method turns into LedgerEntry objects keyed by string.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Mibooks.Domain;
using System.Data;
using Mibooks.Packages;
using System.Windows.Forms;

namespace Mibooks.Data
{
    public enum DateComparisonOptions { After, Before, On, On_Or_Before, On_Or_After };
    public enum QueryParameterType { FromDate, ToDate, FromDateBound, ToDateBound };

    public interface IMifosAccountingData
    {
        DataTable getDataSet(IDictionary<QueryParameterType, string> queryParameters);
        IDictionary<string, LedgerEntry> getLedgerEntries(DataTable ledgerDataTable);
        string formatDateTime(DateTime inputTime);
    }
}
