/*
 * Declares the parameterless void delegate type that the defence interfaces use for their events.
 */
namespace Sh.Defence
{
    public delegate void VoidDelegate();
}
