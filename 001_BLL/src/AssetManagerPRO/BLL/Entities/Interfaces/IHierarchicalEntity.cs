/*
 * Tree item contract: its own id, its parent's id, a name.
 */
namespace BLL.Entities
{
    public interface IHierarchicalEntity
    {
        int Id { get; set; }
        int ParentId { get; set; }
        string Name { get; set; }
    }
}
