/*
 * Declares ECompoundLogicalOperator, an enum whose sole member is And.
 */
namespace Entities
{
    public enum ECompoundLogicalOperator
    {
        And
    }
}
