using Microsoft.Maui.Controls.Xaml;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using System.Text.Json;
using RestSharp;
using CheatingPhoneApp.Models;
using HtmlAgilityPack;

namespace CheatingPhoneApp;

    [XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ChooseUploadTexts : ContentPage
{
    public ChooseUploadTexts()
	{
        InitializeComponent();
    }

   

    /// <summary>
    /// Opens the Android text upload page on top of this one, so Back returns here.
    /// </summary>
    async void btnlinktap4(object sender, EventArgs e)
    {
        
        await Navigation.PushAsync(new UploadAndroidTexts());
    }
    /// <summary>
    /// Skipping the text upload goes straight to the social-network export explanation page.
    /// </summary>
    async void btnlinktap5(object sender, EventArgs e)
    {

        await Navigation.PushAsync(new FacebookExplain());
    }
}
