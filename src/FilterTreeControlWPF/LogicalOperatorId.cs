/*
 * Logical operator choices, with InvalidOperator first so the default value of zero means invalid.
 */
namespace FilterTreeControlWPF
{
    public enum LogicalOperatorId
    {
        InvalidOperator,
        ANDOperator,
        OROperator
    }
}
