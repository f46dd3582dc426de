// Stand-in for the one step of COM that hands a wrapper its control: on Windows, AxHost's GetOcx
// creates the control from the wrapper's CLSID and the wrapper's AttachInterfaces keeps it in ocx.
namespace Stubs
{
    using System.Reflection;
    using System.Windows.Forms;

    public static class ActiveX
    {
        /// <summary>
        /// Sets the wrapper's private field ocx to the control, as AttachInterfaces does.
        /// </summary>
        public static void Attach(AxHost host, object control)
        {
            host.GetType().GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host, control);
        }
    }
}
