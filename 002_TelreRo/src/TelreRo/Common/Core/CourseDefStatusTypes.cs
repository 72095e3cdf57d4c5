namespace TelreRo.Common;

// Course status pick-list ids (Courses.Status_ID).
public enum CourseDefStatusTypes
{
    Active = 15,
    Inactive = 16
}
