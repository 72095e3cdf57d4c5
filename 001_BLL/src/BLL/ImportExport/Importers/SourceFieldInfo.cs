/*
 * Pairs a CSV column's name with its column number; the importers pass FieldNumber to the CSV
 * reader, and ToString returns the name.
 */
namespace AssetManager.BLL;

public class SourceFieldInfo
{
    public SourceFieldInfo()
    {
    }

    public string FieldName { get; set; }
    public int FieldNumber { get; set; }

    public override string ToString()
    {
        return FieldName;
    }
}
