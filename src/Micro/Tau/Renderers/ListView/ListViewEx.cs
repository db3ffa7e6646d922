namespace Micro.Tau.Renderers.ListView
{
    /// <summary>
    /// A ListView with a long press on a row, raised by the platform's renderer, and scroll bars
    /// that the renderer shows or hides.
    /// </summary>
    public class ListViewEx : Xamarin.Forms.ListView
    {
        public event ListViewLongClicked ItemLongClicked;

        public bool HorizontalScrollBarEnabled { get; set; } = true;

        public bool VerticalScrollBarEnabled { get; set; } = true;

        public void OnItemLongClicked(object item)
        {
            ItemLongClicked?.Invoke(this, item);
        }
    }
}
