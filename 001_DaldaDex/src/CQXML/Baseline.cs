/*
 * Declares a serializable class with no fields; instances hold no data.
 */
namespace CQXML
{
    [System.SerializableAttribute()]
    public class Baseline
    {

    }
}
