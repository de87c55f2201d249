/*
 * Validates the date filter a user chose for a transaction query before it is used. The query
 * arrives as a map from QueryParameterType to raw strings: two dates, each with an optional bound
 * option naming a DateComparisonOptions value. validateQueryDateChoices parses these, stops at the
 * first problem it finds, and returns it as a one-item list of the message constants below; an
 * empty list means the choices are usable. lookupDateComparisonOption turns a bound name into the
 * enum value and is also used by the SQL builder in MifosDataImpl.
 */
using System;
using System.Collections.Generic;

namespace Mibooks.Data
{
    public class DateComparisonUtil
    {
        /// <summary>
        /// The message texts are public static fields rather than const, so any code can reassign
        /// them and change what every later validation returns.
        /// </summary>
        public static string DATE_COMPARISON_OPTION_IS_INVALID = "An invalid choice was made for date comparison";

        public static string NO_DATE_RANGE_BOUNDS_SPECIFIED = "Neither a from date limit nor to date limits were specified";

        public static string NO_DATES_SPECIFIED = "Neither a from date nor to date were specified";

        public static string DATES_NOT_ORDERED_CHRONOLOGICALLY = "The dates are not ordered chronologically";

        public static string NO_COMMON_DATE_RANGE = "There are no dates that will satisfy the given date range";

        public static string DATE_NOT_SPECIFIED_FOR_BOUND = "A date was not specified for the date boundary";

        /// <summary>
        /// Enum.IsDefined with a string checks enum member names only and is case-sensitive, so
        /// "After" passes while "after" or a numeric string throws. The guard stops Enum.Parse from
        /// accepting forms that IsDefined would reject.
        /// </summary>
        public static DateComparisonOptions lookupDateComparisonOption(string dateComparisonOptionString)
        {
            if (Enum.IsDefined(typeof(DateComparisonOptions), dateComparisonOptionString))
                return (DateComparisonOptions)Enum.Parse(typeof(DateComparisonOptions), dateComparisonOptionString);
            else
                throw new Exception(DATE_COMPARISON_OPTION_IS_INVALID);
        }

        /// <summary>
        /// Orders the two variables so the first holds the earlier value. Equal values are left as
        /// they are.
        /// </summary>
        public static void sortDatesInPlace(ref DateTime firstDateTime, ref DateTime secondDateTime)
        {
            if (firstDateTime > secondDateTime)
            {
                DateTime swapDateTime = firstDateTime;
                firstDateTime = secondDateTime;
                secondDateTime = swapDateTime;
            }
        }

        /// <summary>
        /// Returns a list that is empty when the choices are valid, or that holds a single message
        /// at the first failed check. A date string that DateTime.Parse cannot read throws instead
        /// of being reported, and so does an unknown bound name.
        /// </summary>
        public static IList<string> validateQueryDateChoices(IDictionary<QueryParameterType, string> queryParameters)
        {
            IList<string> userQueryValidationErrors = new List<string>();

            #region Store the values entered by the user in internal variables

            // get the dates entered by the user
            DateTime? queryFromDate = null;
            string queryFromDateString = null;
            // TryGetValue leaves the string null when the key is absent, so a missing key and an
            // empty value are treated the same.
            queryParameters.TryGetValue(QueryParameterType.FromDate, out queryFromDateString);
            if (!string.IsNullOrEmpty(queryFromDateString))
                queryFromDate = DateTime.Parse(queryFromDateString);

            DateTime? queryToDate = null;
            string queryToDateString = null;
            queryParameters.TryGetValue(QueryParameterType.ToDate, out queryToDateString);
            if (!string.IsNullOrEmpty(queryToDateString))
                queryToDate = DateTime.Parse(queryToDateString);

            // With no usable date there is nothing to filter on, so the bound options are not
            // examined.
            if ((queryFromDate == null) && (queryToDate == null))
            {
                userQueryValidationErrors.Add(NO_DATES_SPECIFIED);
                return userQueryValidationErrors;
            }

            // get the choices entered by the user for the date boundaries; inclusion or exclusion
            bool fromDateOptionWasSpecified = false;

            // These defaults only matter when a date has no bound of its own. The checks below
            // stop validation before they could be used in a comparison.
            DateComparisonOptions fromDateBoundsOption = DateComparisonOptions.After;
            string fromDateBoundsOptionString = null;
            queryParameters.TryGetValue(QueryParameterType.FromDateBound, out  fromDateBoundsOptionString);
            if (!string.IsNullOrEmpty(fromDateBoundsOptionString))
            {
                fromDateBoundsOption = lookupDateComparisonOption(fromDateBoundsOptionString);
                fromDateOptionWasSpecified = true;
            }

            bool toDateOptionWasSpecified = false;

            DateComparisonOptions toDateBoundsOption = DateComparisonOptions.Before;
            string toDateBoundsOptionString = null;
            queryParameters.TryGetValue(QueryParameterType.ToDateBound, out  toDateBoundsOptionString);
            if (!string.IsNullOrEmpty(toDateBoundsOptionString))
            {
                toDateBoundsOption = lookupDateComparisonOption(toDateBoundsOptionString);
                toDateOptionWasSpecified = true;
            }

            // At least one bound is needed. A date whose own bound is missing still passes when
            // the other side has a bound.
            if (!fromDateOptionWasSpecified && !toDateOptionWasSpecified)
            {
                userQueryValidationErrors.Add(NO_DATE_RANGE_BOUNDS_SPECIFIED);
                return userQueryValidationErrors;
            }

            // A bound without its date is an error. The message is the constant with the option
            // name appended directly, for example the text followed by "On".
            if (fromDateOptionWasSpecified && !queryFromDate.HasValue)
            {
                userQueryValidationErrors.Add(DATE_NOT_SPECIFIED_FOR_BOUND + fromDateBoundsOptionString);
                return userQueryValidationErrors;
            }

            if (toDateOptionWasSpecified && !queryToDate.HasValue)
            {
                userQueryValidationErrors.Add(DATE_NOT_SPECIFIED_FOR_BOUND + toDateBoundsOptionString);
                return userQueryValidationErrors;
            }

            #endregion

            #region Compare Dates - Sort out chronology or common range

            // see if the dates are in a usable chronological order
            if (queryFromDate.HasValue && queryToDate.HasValue)
            {
                // Example: from 2021-02-01 and to 2021-01-01 fails here whatever bounds were
                // chosen.
                if (queryFromDate > queryToDate)
                {
                    userQueryValidationErrors.Add(DATES_NOT_ORDERED_CHRONOLOGICALLY);
                    return userQueryValidationErrors;
                }

                // Equal dates return a fresh empty list before the bound pairing is checked, so
                // any combination of bounds is accepted for a single day.
                if (queryFromDate.Equals(queryToDate))
                {
                    return new List<string>();
                }

                if (fromDateOptionWasSpecified)
                {
                    if (toDateOptionWasSpecified)
                    {
                        // This looks for a pair that can never overlap: the from bound points
                        // earlier and the to bound points later. For example, from 2021-01-10 with
                        // Before and to 2021-01-20 with After would ask for dates before 10
                        // January that are also after 20 January.
                        if ((fromDateBoundsOption.Equals(DateComparisonOptions.Before) ||
                             fromDateBoundsOption.Equals(DateComparisonOptions.On_Or_Before) ||
                             fromDateBoundsOption.Equals(DateComparisonOptions.On)))
                        {
                            if (toDateBoundsOption.Equals(DateComparisonOptions.After) ||
                                toDateBoundsOption.Equals(DateComparisonOptions.On_Or_After) ||
                                toDateBoundsOption.Equals(DateComparisonOptions.On))
                            {
                                // Here this is always true, because the dates are already known to
                                // be distinct and in order. Any other pairing, such as From After
                                // with To Before, is accepted.
                                if (queryFromDate < queryToDate)
                                {
                                    userQueryValidationErrors.Add(NO_COMMON_DATE_RANGE);
                                }
                            }
                        }
                    }
                }
            }

            #endregion

            return userQueryValidationErrors;
        }
    }
}
