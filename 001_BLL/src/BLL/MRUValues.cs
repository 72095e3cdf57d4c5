/*
 * Thin subclass of its data-layer base; unlike its neighbours, its constructor sets no connection
 * string.
 */
namespace AssetManager.BLL
{
    public class MRUValues : AssetManager.DAL._MRUValues
    {
        public MRUValues()
        {
        }
    }
}
