using Microsoft.Maui.Controls.Xaml;

namespace CheatingPhoneApp;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MainPage : ContentPage
{
    public MainPage()
	{
        InitializeComponent();
    }

    /// <summary>
    /// Opens Step 2, where the user enters their e-mail.
    /// </summary>
    async void btnlinktap1(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new emailinsertpage());
    }
}
