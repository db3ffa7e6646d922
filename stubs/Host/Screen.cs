// Stand-in for the phone's screen and the platform's renderers: it sets up Xamarin.Forms, answers
// dialogs from queued answers, sends appearing to the page that comes on screen, takes a user's taps
// and prints what the screen shows. As on a phone, only the main thread may change its lists.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using Micro.Tau.Interfaces;
using Micro.Tau.Renderers.ListView;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Screen
    {
        private static readonly object _dialogs = new object();

        /// <summary>
        /// What the user answers to the next dialogs: an alert's button text, a prompt's text, or
        /// null to cancel a prompt.
        /// </summary>
        public static Queue<string> Answers { get; } = new Queue<string>();

        /// <summary>
        /// The page on top: the last open popup, else the top of the navigation stack.
        /// </summary>
        public static Page Top => (Page)PopupNavigation.PopupStack.LastOrDefault() ?? Application.Current.MainPage.Navigation.NavigationStack.Last();

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<ISnackBarService, SnackBarService>();

            MessagingCenter.Subscribe<Page, AlertArguments>(_dialogs, Page.AlertSignalName, (page, args) =>
            {
                var answer = NextAnswer();
                Console.WriteLine($"Alert: {args.Title} - {args.Message} [{args.Accept}/{args.Cancel}] -> {answer}");
                args.SetResult(answer == args.Accept);
            });
            MessagingCenter.Subscribe<Page, PromptArguments>(_dialogs, Page.PromptSignalName, (page, args) =>
            {
                var answer = NextAnswer();
                Console.WriteLine($"Prompt: {args.Title} - {args.Message} -> {answer ?? args.Cancel}");
                args.SetResult(answer);
            });
        }

        /// <summary>
        /// The thread that put the app on screen; it runs what the app posts to it while it waits.
        /// </summary>
        public static MainThread MainThread { get; private set; }

        /// <summary>
        /// Puts the app's main page on screen from this thread, which becomes its main thread, and
        /// follows its navigation, as the platform does.
        /// </summary>
        public static void Start(Application app)
        {
            SynchronizationContext.SetSynchronizationContext(MainThread = new MainThread());
            if (app.MainPage is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) =>
                {
                    navigation.Navigation.NavigationStack[navigation.Navigation.NavigationStack.Count - 2].SendDisappearing();
                    Render(e.Page);
                };
                navigation.Popped += (sender, e) =>
                {
                    e.Page.SendDisappearing();
                    Render(navigation.CurrentPage);
                };
            }
            Render(app.MainPage);
        }

        /// <summary>
        /// Taps the toolbar item, button or list row on the top page that shows this text.
        /// </summary>
        public static void Tap(string text)
        {
            var page = Top;
            var item = page.ToolbarItems.FirstOrDefault(p => p.Text == text);
            var button = InOrder(page).OfType<Button>().FirstOrDefault(p => p.Text == text);
            if (item != null)
            {
                ((IMenuItemController)item).Activate();
            }
            else if (button != null)
            {
                button.SendClicked();
            }
            else
            {
                var (listView, index, cell) = FindRow(page, text);
                listView.NotifyRowTapped(index, cell);
            }
        }

        /// <summary>
        /// Long-presses the list row on the top page that shows this text.
        /// </summary>
        public static void Hold(string text)
        {
            var (listView, _, cell) = FindRow(Top, text);
            ((ListViewEx)listView).OnItemLongClicked(cell.BindingContext);
        }

        /// <summary>
        /// Types into the named entry, or turns the named switch on ("true") or off.
        /// </summary>
        public static void Set(string name, string value)
        {
            var element = Top.FindByName(name);
            if (element is Switch toggle)
            {
                toggle.IsToggled = bool.Parse(value);
            }
            else
            {
                ((Entry)element).Text = value;
            }
        }

        /// <summary>
        /// The rows of the lists on the top page, as "text | detail".
        /// </summary>
        public static List<string> Rows(Element element = null) =>
            Cells(element ?? Top).Select(p => p.cell is TextCell text ? $"{text.Text} | {text.Detail}" : p.cell.ToString()).ToList();

        public static void Show()
        {
            var page = Top;
            Console.WriteLine($"== {page.Title ?? page.GetType().Name}");
            foreach (var item in page.ToolbarItems)
            {
                Console.WriteLine($"[{item.Text}]");
            }
            foreach (var element in InOrder(page).OfType<VisualElement>().Where(p => p.IsVisible))
            {
                if (element is Label label) Console.WriteLine(label.Text);
                if (element is Entry entry) Console.WriteLine($"{entry.Placeholder}: {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}");
                if (element is Switch toggle) Console.WriteLine(toggle.IsToggled ? "(on)" : "(off)");
                if (element is Button button) Console.WriteLine($"[{button.Text}]");
                if (element is ListView listView) Rows(listView).ForEach(p => Console.WriteLine($"  {p}"));
            }
        }

        private static void Render(Page page)
        {
            foreach (var shown in new[] { page }.Concat(InOrder(page).OfType<Page>()))
            {
                shown.IsPlatformEnabled = true;
            }
            foreach (var listView in InOrder(page).OfType<ListView>())
            {
                var rows = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                rows.CollectionChanged -= OnRowsChanged;
                rows.CollectionChanged += OnRowsChanged;
            }
            page.SendAppearing();
        }

        private static void OnRowsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Environment.CurrentManagedThreadId != MainThread.ThreadId)
            {
                throw new InvalidOperationException("Only the main thread may change the rows on screen.");
            }
        }

        /// <summary>
        /// The elements below this one, each followed by its own, in the order the screen shows them.
        /// </summary>
        private static IEnumerable<Element> InOrder(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(p => new[] { p }.Concat(InOrder(p)));

        private static string NextAnswer() => Answers.Count > 0 ? Answers.Dequeue() : null;

        private static IEnumerable<(ListView listView, int index, Cell cell)> Cells(Element element) =>
            new[] { element }.Concat(InOrder(element)).OfType<ListView>().Where(p => p.IsVisible).SelectMany(listView =>
            {
                var cells = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                return Enumerable.Range(0, cells.Count).Select(i => (listView, i, cells[i]));
            });

        private static (ListView listView, int index, Cell cell) FindRow(Page page, string text) =>
            Cells(page).First(p => (p.cell as TextCell)?.Text == text);
    }
}
