/*
 * Tree-record contract over IHierarchicalEntity: a DataView source, lookup by key or by WinForms
 * TreeNode, create, add, update and delete, per-entity item counts, and a deletion event.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BLL.Entities
{
    public interface IHierarchicalEntityManager
    {
        DataView GetDataInDataView();
        IHierarchicalEntity GetEntity(int key);
        IHierarchicalEntity GetEntityFromTreeNode(TreeNode node);
        void UpdateEntity(IHierarchicalEntity updatedEntity);
        IHierarchicalEntity AddNewEntity(IHierarchicalEntity newEntity);
        void DeleteEntity(IHierarchicalEntity entityToDelete);
        int GetEntityItemsCount(int entityId);
        IHierarchicalEntity CreateHierarchicalEntity();

        event EventHandler EntityDeleted;
    }
}
