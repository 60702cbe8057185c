// Stand-in for the Android host: it launches the app as Android does, prints what the screen shows
// (the current page and its visible buttons) and ends.
Android.App.Launcher.Launch();

var page = ((NavigationPage)Application.Current.MainPage).CurrentPage;
Console.WriteLine(page.GetType().Name);
foreach (var button in page.GetVisualTreeDescendants().OfType<Button>().Where(button => button.IsVisible))
    Console.WriteLine($"[ {button.Text} ]");
