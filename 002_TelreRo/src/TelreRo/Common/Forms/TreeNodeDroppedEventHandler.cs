/*
 * Delegate type for events that report a dropped tree node.
 */
namespace TelreRo.Common.Forms
{
    public delegate void TreeNodeDroppedEventHandler(object sender, TreeNodeDroppedEventArgs e);
}
