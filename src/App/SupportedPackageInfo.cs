/*
 * Reports which accounting packages, Mifos versions and transaction export targets the application
 * offers, plus the running assembly's version. Each getter builds a fresh one-item list on every
 * call, so a caller can change its list without affecting later calls. The package names and
 * export targets both hold the Tally name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Mibooks.App
{
    public static class SupportedPackageInfo
    {
        public const string Mifos1dot3Name = "Mifos 1.3";
        public const string Tally7dot2Name = "Tally 7.2";

        public static ICollection<string> getSupportedPackageNames()
        {
            ICollection<String> packageNames = new List<String>();
            packageNames.Add(Tally7dot2Name);
            return packageNames;
        }

        public static ICollection<string> getSupportedMifosVersions()
        {
            ICollection<String> mifosVersions = new List<String>();
            mifosVersions.Add(Mifos1dot3Name);
            return mifosVersions;
        }

        public static ICollection<string> getSupportedTxnExportTargets()
        {
            ICollection<String> txnExportTargets = new List<String>();
            txnExportTargets.Add(Tally7dot2Name);
            return txnExportTargets;
        }

        public static string getMyVersionInformation()
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // Version.ToString yields all four dotted parts: major, minor, build and revision.
            return thisExe.GetName().Version.ToString();
        }
    }
}
