// Stand-in for the phone: starts the app with no platform and shows the page on top as text.
// Commands: "N" taps button N or ticks/unticks checkbox N, "N text" types the text into entry N,
// "back" goes back a page, "quit" or the end of input ends.
using System.Reflection;
using CheatingPhoneApp;
using CheatingPhoneApp.Models;
using Microsoft.Maui.Dispatching;

namespace PhoneHost;

public static class Phone
{
	/// <summary>
	/// Hands the stand-ins in, points the app at the site's address, starts it and returns its Shell
	/// with the Home page made.
	/// </summary>
	public static Shell Start(string sitename)
	{
		DispatcherProvider.SetCurrent(new HostDispatcher());
		SetDefault(typeof(SecureStorage), new HostSecureStorage());
		SetDefault(typeof(FilePicker), new HostFilePicker());
		globals.sitename = sitename;

		var mauiApp = MauiProgram.CreateMauiApp();
		var window = (Window)mauiApp.Services.GetRequiredService<IApplication>().CreateWindow(null);
		var handler = new HostWindowHandler();
		handler.SetMauiContext(new MauiContext(mauiApp.Services));
		window.Handler = handler;
		var shell = (Shell)window.Page;
		((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
		return shell;
	}

	static void SetDefault(Type type, object implementation) =>
		type.GetMethod("SetDefault", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { implementation });

	public static void Main(string[] args)
	{
		var shell = Start(args.Length > 0 ? args[0] : "http://127.0.0.1:5000");
		while (true)
		{
			var controls = new List<View>();
			Console.WriteLine($"==== {shell.CurrentPage.Title} ====");
			Show(shell.CurrentPage, controls);
			Console.Write("> ");
			var line = Console.ReadLine();
			if (line == null || line == "quit") { return; }
			if (line == "back") { shell.Navigation.PopAsync(); continue; }

			var parts = line.Split(' ', 2);
			if (!int.TryParse(parts[0], out var n) || n < 1 || n > controls.Count) { continue; }
			switch (controls[n - 1])
			{
				case Button button: button.SendClicked(); break;
				case CheckBox checkBox: checkBox.IsChecked = !checkBox.IsChecked; break;
				case Entry entry: entry.Text = parts.Length > 1 ? parts[1] : ""; break;
			}
		}
	}

	/// <summary>
	/// Writes the element and what it holds as text; each button, entry and checkbox gets the
	/// number that a command names it by. A list's rows are made from its ItemTemplate.
	/// </summary>
	static void Show(Element element, List<View> controls)
	{
		switch (element)
		{
			case Label label: Console.WriteLine(label.Text); break;
			case Button button: controls.Add(button); Console.WriteLine($"{controls.Count}: [ {button.Text} ]"); break;
			case Entry entry: controls.Add(entry); Console.WriteLine($"{controls.Count}: < {entry.Text} >"); break;
			case CheckBox checkBox: controls.Add(checkBox); Console.WriteLine($"{controls.Count}: [{(checkBox.IsChecked ? "x" : " ")}]"); break;
			case ListView listView:
				foreach (var item in listView.ItemsSource ?? new object[0])
				{
					var cell = (ViewCell)listView.ItemTemplate.CreateContent();
					cell.BindingContext = item;
					Show(cell.View, controls);
				}
				return;
		}
		foreach (var child in ((IVisualTreeElement)element).GetVisualChildren())
		{
			Show((Element)child, controls);
		}
	}
}
