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
public partial class emailinsertpage : ContentPage
{

    public string name = "";
    public emailinsertpage()
	{
        name = "test";
        InitializeComponent();
    }

   

    /// <summary>
    /// Runs on every keystroke, so both the stored "cfa_email" value and globals.username always
    /// hold the latest text.
    /// </summary>
    async void OnEntryTextChanged(object sender, TextChangedEventArgs e)
    {
        // Null text is stored as an empty string.
        await SecureStorage.Default.SetAsync("cfa_email", entry.Text ?? "");
        // This copy can be null, unlike the stored value.
        globals.username = entry.Text;
    }

    /// <summary>
    /// Moves on without checking that an e-mail was entered.
    /// </summary>
    async void btnlinktap(object sender, EventArgs e)
    {


        await Navigation.PushAsync(new ChooseUploadTexts());
    }
}
