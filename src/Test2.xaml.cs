using Microsoft.Maui.Controls.Xaml;
using CheatingPhoneApp.Models;

namespace CheatingPhoneApp;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Test2 : ContentPage
{
	public Test2()
	{
		InitializeComponent();
		// One row per person of the last pick, each with its selection flag.
		BindingContext = globals.myuniques;
	}

	/// <summary>
	/// Uploads each chosen person's messages and shows the status of the last upload.
	/// </summary>
	void btnlinktap7(object sender, EventArgs e)
	{
		foreach (var chooser in globals.myuniques.Where(x => x.choose))
		{
			var mymes = globals.submitmessages.Where(x => x.person == chooser.person).ToList();
			outputText.Text = new sendmessagestoapiHelper().Send(chooser.person, mymes);
		}
	}
}
