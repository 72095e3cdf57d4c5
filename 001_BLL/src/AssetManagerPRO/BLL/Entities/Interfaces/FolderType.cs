/*
 * Folder kinds: asset groups, personnel groups, locations, or All.
 */
namespace BLL.Entities
{
    public enum FolderType { AssetGroup, PersonnelGroup, Location, All };
}
