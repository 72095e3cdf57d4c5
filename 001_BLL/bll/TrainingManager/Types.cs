/*
 * Holds shared types of the training manager. These are numbered enums for time frames, template
 * repeat rules, retraining types and enrollment statuses, column-name constants for class session
 * students, an int list usable as an ArrayList, and an exception for a missing lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TelreRo.TrainingManager.BLL
{
    public enum TimeFrameUnit { Days = 0, Weeks = 1, Months = 2, Years = 3 }

    public enum TemplateRepeatRule { OneTime = 0, Calendar = 1, Version = 2 }

    public static class Constants
    {
        // values of RecertificationRequirement_ID: 0 one time, 1 calendar, 2 version
        public enum RetrainingType { Days = 0, NA = 1, Competent_Performer = 2 }
    }

    public static class Enrollment
    {
        public enum EnrollStatus { Enrolled = 0, Cancelled = 1, Completed = 2, Failed = 3, NoShow = 4 }
    }

    public class ClassSessionStudents
    {
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string STATUSDISPLAY = "STATUSDISPLAY";
        }
    }

    /// <summary>Id list that callers take either as List&lt;int&gt; or as ArrayList.</summary>
    public class IdList : List<int>
    {
        /// <summary>
        /// The conversion copies the ids into a new ArrayList, so later changes to either list do
        /// not reach the other.
        /// </summary>
        public static implicit operator ArrayList(IdList ids) => new ArrayList(ids);
    }
}

namespace TelreRo.TrainingManager
{
    public class MissingLookUpException : ApplicationException
    {
        public MissingLookUpException() { }
        public MissingLookUpException(string message) : base(message) { }
    }
}
