/*
 * Empty types; X, Y and Z meet the Base constraint that Wrapper and Dummy place on their type
 * argument.
 */
namespace TasksAndInstances
{
    public class Base
    {
    }

    public class X : Base
    {
    }

    public class Y : Base
    {
    }

    public class Z : Base
    {
    }
}
