/*
 * Converts a loaded PersonnelGroupsRepository row into a PersonnelGroup entity, used after loading
 * or saving a group.
 */
using AssetManager.BLL;

namespace BLL.Entities
{
    public static class PersonnelGroupExtension 
    {
        public  static PersonnelGroup ToEntity(this PersonnelGroupsRepository group) 
        {
            // A null parent column becomes 0, so root-level groups report parent 0.
            return new PersonnelGroup
            {
                PersonnelGroupID = group.PersonnelGroupID,
                ParentPersonnelGroup_ID = group.IsColumnNull("ParentPersonnelGroup_ID") ? 0 : group.ParentPersonnelGroup_ID,
                Name = group.PersonnelGroupName
            };
        }
    }
}
