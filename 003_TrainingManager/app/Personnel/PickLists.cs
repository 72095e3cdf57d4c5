namespace TelreRo.TrainingManager.BLL
{
    /// <summary>The pick lists (PickList_ID), as PickList.PickListTypeOfValues numbers them.</summary>
    public enum PickLists { TrainingStatus = 0, PersonnelStatus = 1, Classification = 2, JobRole = 3, CourseStatus = 4, Location = 5, SystemRoles = 6 }

    /// <summary>PickListValueID of the classifications the code names (seed rows).</summary>
    public enum ClassificationType { Employee = 7, Contractor = 8 }

    public enum PersonnelStatus { Active = 5, Inactive = 6 }
}
