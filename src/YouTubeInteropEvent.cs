/*
 * Declares a delegate type for callbacks that take no arguments and return nothing.
 */
namespace DesktopTube
{
    public delegate void VoidDelegate();
}
