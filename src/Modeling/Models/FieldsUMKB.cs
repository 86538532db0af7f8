/*
 * Local name for the library's modeling field type, adding no members.
 */
namespace FennoNor.Modeling.Models
{
    public class FieldsUMKB : UMKBRequests.FieldsUMKB
    {
    }
}
