/*
 * Collects validation errors. ValidationFailure holds one error's message, numeric code and
 * affected member names. ValidationReport groups failures into lists keyed by an ID string.
 * Failures are added one at a time or as a list, and Merge folds another report's entries into
 * this one, appending to any list already stored under the same key.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters;


namespace QuabeTix.CommonApp.Schema.Validation
{
    public class ValidationFailure
    {
        /// <summary>
        /// Format strings with one placeholder, used by ToString to label the code and the member
        /// list.
        /// </summary>
        public const string ErrorCodeFormat = "Error code: {0}.";
        public const string MemberNamesFormat = "Member Names: {0}.";

        public List<string> MemberNames { get; set; }
        public string ErrorMessage { get; set; }
        public int ErrorCode { get; set; }

        /// <summary>
        /// MemberNames starts out null for a new object, so this check always creates the empty
        /// list.
        /// </summary>
        public ValidationFailure()
        {
            if (MemberNames == null)
                MemberNames = new List<string>();
        }

        public ValidationFailure(string memberName, int errorCode, string errorMessage)
            : this(new List<string>() { memberName }, errorCode, errorMessage)
        {
        }

        /// <summary>
        /// AddRange throws if memberNames is null, so callers must pass a list, which may be empty.
        /// </summary>
        public ValidationFailure(List<string> memberNames, int errorCode, string errorMessage)
        {
            if (MemberNames == null)
                MemberNames = new List<string>();
            MemberNames.AddRange(memberNames);
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Example: message "Bad", code 2807 and members Name and Code give "Bad Error code: 2807.
        /// Member Names: Name, Code." A code of 0 drops the code part but keeps its separating
        /// spaces.
        /// </summary>
        public override string ToString()
        {
            String errorCodeString = ErrorCode != 0
                ?
                string.Format(ErrorCodeFormat, ErrorCode)
                :
                String.Empty;

            String memberNamesString = MemberNames != null
                ? 
                string.Format(MemberNamesFormat, string.Join(", ", MemberNames)) 
                : 
                string.Empty;

            return (ErrorMessage ?? string.Empty) + " " + errorCodeString + " " + memberNamesString;
        }
    }

    /// <summary>
    /// Holds failures grouped by an ID string, with one list per key, created the first time that
    /// key is used.
    /// </summary>
    public class ValidationReport
    {
        public Dictionary<string, List<ValidationFailure>> ValidationResult { get; set; }

        public ValidationReport()
        {
            if (ValidationResult == null)
                ValidationResult = new Dictionary<string, List<ValidationFailure>>();
               
        }

        /// <summary>
        /// A null failure is ignored. A null ID makes the dictionary throw, because keys cannot be
        /// null.
        /// </summary>
        public void AddValidationFailure(string ID, ValidationFailure failure)
        {
            if (failure == null)
                return;
            if (!ValidationResult.ContainsKey(ID))
                ValidationResult.Add(ID, new List<ValidationFailure>());

            ValidationResult[ID].Add(failure);
        }

        /// <summary>
        /// Adds each element through the single-failure overload, so null elements are skipped and
        /// the key is created on demand.
        /// </summary>
        public void AddValidationFailure(string ID, List<ValidationFailure> failures)
        {
            if (failures != null)
                failures.ForEach(failure => AddValidationFailure(ID, failure));
        }

        /// <summary>
        /// Failures are appended by reference, so both reports then share the same
        /// ValidationFailure objects.
        /// </summary>
        public void Merge(ValidationReport report)
        {
            if(report == null)
                throw new NullReferenceException("report is null");

            if (report.ValidationResult != null && report.ValidationResult.Count > 0)
            {
                foreach (var item in report.ValidationResult)
                {
                    this.AddValidationFailure(item.Key, item.Value);
                }
            }
        }
    }
}
