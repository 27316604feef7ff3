/*
 * Declares an empty public class with no members, fields or behaviour.
 */
namespace alleZa.Data.Common
{
    public class SqlManager
    {
    }
}
