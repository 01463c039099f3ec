/*
 * Serializable class without members; Project.ExtendedAttributes holds a list of it.
 */
namespace CQXML
{
    [System.SerializableAttribute()]
    public class ExtendedAttribute
    {

    }
}
