/*
 * Declares only a long-click handler that receives the sender and the affected item.
 */
using Xamarin.Forms;

namespace Micro.Tau.Renderers.ListView
{
    public delegate void ListViewLongClicked(object sender, object item);
}
