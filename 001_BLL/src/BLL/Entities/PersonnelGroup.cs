/*
 * Data holder for a personnel group. Id, ParentId and Name, required by IHierarchicalEntity, read
 * and write the same values as PersonnelGroupID, ParentPersonnelGroup_ID and PersonnelGroupName,
 * so code can use either set of names.
 */
using System;

namespace BLL.Entities
{
    /// <summary>
    /// Represents a personnel group (department) in the inventory
    /// </summary>
    public class PersonnelGroup : IHierarchicalEntity
    {
        // IHierarchicalEntity implementation
        public int Id
        {
            get => PersonnelGroupID;
            // Setting Id changes PersonnelGroupID, because both use one stored value.
            set => PersonnelGroupID = value;
        }
        public int ParentId
        {
            get => ParentPersonnelGroup_ID;
            set => ParentPersonnelGroup_ID = value;
        }
        public string Name
        {
            get => PersonnelGroupName;
            set => PersonnelGroupName = value;
        }

        // Actual properties for persistence
        public int PersonnelGroupID { get; set; }
        public int ParentPersonnelGroup_ID { get; set; }
        public string PersonnelGroupName { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateUpdated { get; set; }
        public string CostCenter { get; set; }

        // Fields for string conversions
        public string s_PersonnelGroupID { get; set; }
        /// <summary>
        /// These string properties are separate auto-properties with no link to the typed ones. For
        /// example, setting s_PersonnelGroupID to "5" leaves PersonnelGroupID at 0.
        /// </summary>
        public string s_ParentPersonnelGroup_ID { get; set; }
        public string s_PersonnelGroupName { get; set; }
        public string s_DefaultAccountCode { get; set; }
        public string s_FieldTemplate_ID { get; set; }
        public string s_DateCreated { get; set; }
        public string s_DateUpdated { get; set; }
    }
}
