using Microsoft.Maui.Controls.Xaml;

namespace CheatingPhoneApp;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class App : Application
{
	/// <summary>
	/// Sets the shell as the root page, so every later page is pushed onto the shell's navigation
	/// stack.
	/// </summary>
	public App()
	{
		this.InitializeComponent();

		MainPage = new AppShell();
	}
}
