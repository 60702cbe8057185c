// Stand-in for Android, the host: its UI thread, the launch of the app as Android does it, and the
// screen that shows the app's window and pages. There is no renderer here: pages get plain
// handlers that answer navigation at once, and an alert is answered as if its button were tapped.
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace Android.OS
{
    /// <summary>The UI thread: work posted to it runs on the thread that loops it.</summary>
    public sealed class Looper : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> queue = new();
        int running;

        public override void Post(SendOrPostCallback callback, object state) => queue.Add((callback, state));

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted() => Interlocked.Decrement(ref running);

        /// <summary>The app's UI thread, from its launch on.</summary>
        public static Looper MainLooper { get; private set; }

        /// <summary>
        /// Runs the work on the calling thread as the UI thread, then the work it posts, until every
        /// handler that it started has ended.
        /// </summary>
        public void Run(Action work)
        {
            MainLooper = this;
            SetSynchronizationContext(this);
            work();
            while (Volatile.Read(ref running) > 0 || queue.Count > 0)
            {
                if (!queue.TryTake(out var posted, TimeSpan.FromSeconds(30)))
                    throw new TimeoutException("the UI thread waited 30 s for work that never came");
                posted.Item1(posted.Item2);
            }
        }
    }
}

namespace Android.App
{
    public static class Launcher
    {
        /// <summary>
        /// Starts the app as Android does, on the calling thread as its UI thread: the
        /// [Application] class through its JNI constructor, its OnCreate, then the MainLauncher
        /// activity and its OnCreate.
        /// </summary>
        public static Activity Launch()
        {
            // Android gives each installed app its own data folder.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            var types = Assembly.GetExecutingAssembly().GetTypes();
            Activity activity = null;
            new Android.OS.Looper().Run(() =>
            {
                var application = (Application)Activator.CreateInstance(
                    types.Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null),
                    IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                activity = (Activity)Activator.CreateInstance(
                    types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
                activity.Create(null);
            });
            return activity;
        }
    }

    /// <summary>The screen: it shows the window and every page that is navigated to.</summary>
    public static class Screen
    {
        /// <summary>The alerts shown, in order; each is answered with its accept button.</summary>
        public static List<AlertArguments> Alerts { get; } = new();

        internal static void Show(Microsoft.Maui.Controls.Window window, IServiceProvider services)
        {
            var context = new MauiContext(new Services(services));
            var handler = new WindowView();
            handler.SetMauiContext(context);
            window.Handler = handler;
            Show(window.Page, context);
        }

        static void Show(IView page, IMauiContext context)
        {
            if (page.Handler == null)
            {
                var handler = new PageView();
                handler.SetMauiContext(context);
                page.Handler = handler;
            }
            if (page is NavigationPage navigation)
                Show(navigation.CurrentPage, context);
        }

        static Task<bool> Alert(Page page, AlertArguments alert)
        {
            Alerts.Add(alert);
            return Task.FromResult(true);
        }

        sealed class WindowView() : ElementHandler<IElement, object>(new PropertyMapper<IElement, WindowView>())
        {
            protected override object CreatePlatformElement() => new object();
        }

        sealed class PageView() : ViewHandler<IView, object>(new PropertyMapper<IView, PageView>(), Commands)
        {
            static readonly CommandMapper<IView, PageView> Commands = new()
            {
                [nameof(IStackNavigation.RequestNavigation)] = (handler, view, request) =>
                {
                    var stack = ((NavigationRequest)request).NavigationStack;
                    foreach (var page in stack)
                        Show(page, handler.MauiContext);
                    ((IStackNavigation)view).NavigationFinished(stack);
                },
            };

            protected override object CreatePlatformView() => new object();
        }

        /// <summary>The app's services, with the platform's alert dialog.</summary>
        sealed class Services(IServiceProvider app) : IKeyedServiceProvider
        {
            public object GetService(Type serviceType) => app.GetService(serviceType);

            public object GetKeyedService(Type serviceType, object serviceKey) =>
                "Microsoft.Maui.Controls.DisplayAlert".Equals(serviceKey)
                    ? (Func<Page, AlertArguments, Task<bool>>)Alert
                    : ((IKeyedServiceProvider)app).GetKeyedService(serviceType, serviceKey);

            public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
                GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"no service {serviceType} for {serviceKey}");
        }
    }
}
