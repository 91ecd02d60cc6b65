/*
 * Lets the user pick a Facebook zip export, parses it in memory into messages, then replaces the
 * shared message and per-person lists before opening the next page. The binding uses the list
 * present at construction, not the later replacement.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using System;
using System.IO;
using Path = System.IO.Path;
using String = System.String;
using System.Collections.Generic;
using System.Linq;

using CheatingPhoneApp.Models;

namespace CheatingPhoneApp;

public partial class UploadFacebookPosts : ContentPage
{
	public UploadFacebookPosts()
	{
		InitializeComponent();
		BindingContext = globals.myuniques;
    }
    async void SelectZipFile(System.Object sender, System.EventArgs e)
    {
        var zipFile = await FilePicker.Default.PickAsync(new PickOptions { PickerTitle = "Upload Zip file from Facebook" });
        // A cancelled picker returns null, so nothing is read or changed.
        if (zipFile == null) { return; }
        var path = zipFile.FullPath;

        MemoryStream mymemorystream = new MemoryStream();
        using (var zipStream = File.Open(path, FileMode.Open))
        {
            zipStream.CopyTo(mymemorystream);
        }

        var mysubmitmessages = new ExtractFacebookPostsHelper().extract(mymemorystream);
        globals.submitmessages = mysubmitmessages;

        // Duplicate person names collapse, so messages from A, B, A yield two entries, each with
        // choose left false.
        var uniques = mysubmitmessages.Select(x => x.person).Distinct();
        List<chooseuniques> mychooseuniques = new List<chooseuniques>();
        foreach (var person in uniques)
        {
            var chooser = new chooseuniques();
            chooser.person = person;
            mychooseuniques.Add(chooser);
        }
        globals.myuniques = mychooseuniques;

        await Navigation.PushAsync(new Test2());
    }
}
