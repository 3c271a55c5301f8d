/*
 * Declares the toolbar click delegates, and only myClickDelegate passes its ButtonToolbar sender.
 */
namespace vFactory
{
    public delegate void myClickDelegate(ButtonToolbar sender);

    public delegate void mouseClickDelegate();
    public delegate void mouseDoubleClickDelegate();

}
