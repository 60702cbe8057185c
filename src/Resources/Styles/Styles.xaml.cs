namespace __XamlGeneratedCode__;

[Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
public partial class __Type242EB98584A01790 : Microsoft.Maui.Controls.ResourceDictionary
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    public __Type242EB98584A01790()
    {
        this.InitializeComponent();
    }
}
