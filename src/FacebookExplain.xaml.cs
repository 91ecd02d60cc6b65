using Microsoft.Maui.Controls.Xaml;

namespace CheatingPhoneApp;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FacebookExplain : ContentPage
{
    public FacebookExplain()
	{
        InitializeComponent();
    }

    /// <summary>
    /// Opens the page that reads the exported .ZIP file.
    /// </summary>
    async void btnlinktap6(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new UploadFacebookPosts());
    }
}
