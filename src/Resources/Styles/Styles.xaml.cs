/*
 * Backs a MAUI resource dictionary whose XAML is compiled at build time.
 */
namespace CamisaInterMilao;

[Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class Styles : Microsoft.Maui.Controls.ResourceDictionary
{
    public Styles()
    {
        // Fills this dictionary with the entries declared in its XAML.
        this.InitializeComponent();
    }
}
