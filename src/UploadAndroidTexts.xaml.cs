using Microsoft.Maui.Controls.Xaml;
using CheatingPhoneApp.Models;

namespace CheatingPhoneApp;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UploadAndroidTexts : ContentPage
{
	public UploadAndroidTexts()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Reads every text of the SMS inbox into globals, one entry per distinct sender, then opens
	/// the choose-and-upload page.
	/// </summary>
	async void btnlinktap8(object sender, EventArgs e)
	{
		var mysubmitmessages = new List<submitmessage>();
		var cursor = Android.App.Application.Context.ContentResolver.Query(Android.Net.Uri.Parse("content://sms/inbox"), null, null, null, null);
		while (cursor.MoveToNext())
		{
			var newmessage = new submitmessage();
			newmessage.person = cursor.GetString(cursor.GetColumnIndex("address"));
			newmessage.message = cursor.GetString(cursor.GetColumnIndex("body"));
			newmessage.timestamp = cursor.GetString(cursor.GetColumnIndex("date"));
			mysubmitmessages.Add(newmessage);
		}
		cursor.Close();
		globals.submitmessages = mysubmitmessages;

		globals.myuniques = mysubmitmessages.Select(x => x.person).Distinct().Select(person => new chooseuniques { person = person }).ToList();

		await Navigation.PushAsync(new Test2());
	}
}
