using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
namespace CheatingPhoneApp;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AppShell : Shell
{
	
	/// <summary>
	/// Shell with one Home route to MainPage; the flyout is disabled.
	/// </summary>
	public AppShell()
	{
		InitializeComponent();
	}
}
