using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using CheatingPhoneApp;
using CheatingPhoneApp.Models;
using PhoneHost;
using Xunit;

// The pages share static state (globals), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CheatingPhoneApp.Tests;

public class AppTests
{
	// Each test starts as a new run of the app does: no e-mail entered yet.
	public AppTests() => globals.username = "";

	// The site's address that the app ships with, before a test points it at this machine.
	static readonly string AppSite;
	static AppTests() => AppSite = globals.sitename;

	static T Find<T>(Element element) => element.GetVisualTreeDescendants().OfType<T>().Single();

	static void Tap(Shell shell, string text) =>
		shell.CurrentPage.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == text).SendClicked();

	/// <summary>
	/// Starts the app as the phone host does and goes through Steps 1 and 2 to Step 3, typing the
	/// e-mail on Step 2 when one is given.
	/// </summary>
	static Shell StartToStep3(string email, string sitename = "http://127.0.0.1:5000")
	{
		var shell = Phone.Start(sitename);
		Tap(shell, "Next:  Step 2");
		if (email != null) { Find<Entry>(shell.CurrentPage).Text = email; }
		Tap(shell, "Next:  Step 3");
		return shell;
	}

	static string Message(string person, string text, string time) =>
		$"<div class=\"_a6-g\"><div class=\"_a6-h _a6-i\">{person}</div><div class=\"_a6-p\"><div><div></div><div>{text}</div></div></div>" +
		$"<div class=\"_a6-o\"><div class=\"_a72d\">{time}</div></div></div>";

	static byte[] Zip(params (string name, string html)[] entries)
	{
		var stream = new MemoryStream();
		using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
		{
			foreach (var (name, html) in entries)
			{
				using var writer = new StreamWriter(archive.CreateEntry(name).Open());
				writer.Write($"<html><body>{html}</body></html>");
			}
		}
		return stream.ToArray();
	}

	/// <summary>
	/// Skips the texts on Step 3, goes on to the Facebook upload page and picks an export of two
	/// people's chat there.
	/// </summary>
	static void PickFacebookZip(Shell shell)
	{
		Tap(shell, "Skip This Step");
		Assert.IsType<FacebookExplain>(shell.CurrentPage);
		Tap(shell, "Next:  Upload Facebook Posts");
		Assert.IsType<UploadFacebookPosts>(shell.CurrentPage);

		var path = Path.GetTempFileName();
		File.WriteAllBytes(path, Zip(("messages/inbox/alice_1/message_1.html",
			Message("Alice", "hi there", "Jan 1") + Message("Bob", "hello", "Jan 2") + Message("Alice", "see you", "Jan 3"))));
		Console.SetIn(new StringReader(path));
		Tap(shell, "Upload Facebook .ZIP file");
	}

	[Fact]
	public void StartsOnStep1AndTheEmailOfStep2IsKept()
	{
		var shell = Phone.Start("http://127.0.0.1:5000");
		Assert.IsType<MainPage>(shell.CurrentPage);
		Tap(shell, "Next:  Step 2");
		Assert.IsType<emailinsertpage>(shell.CurrentPage);

		Find<Entry>(shell.CurrentPage).Text = "me@example.com";
		Assert.Equal("me@example.com", globals.username);
		Assert.Equal("me@example.com", SecureStorage.Default.GetAsync("cfa_email").Result);

		Tap(shell, "Next:  Step 3");
		Assert.IsType<ChooseUploadTexts>(shell.CurrentPage);
	}

	[Fact]
	public void FacebookZipListsEachSenderOnceAndACancelStays()
	{
		var shell = StartToStep3("me@example.com");
		PickFacebookZip(shell);
		var test2 = Assert.IsType<Test2>(shell.CurrentPage);
		Assert.Equal(new[] { "Alice", "Bob" }, ((IEnumerable<chooseuniques>)Find<ListView>(test2).ItemsSource).Select(u => u.person));

		shell.Navigation.PopAsync();
		Console.SetIn(new StringReader(""));
		Tap(shell, "Upload Facebook .ZIP file");
		Assert.IsType<UploadFacebookPosts>(shell.CurrentPage);
	}

	/// <summary>
	/// Ticks Alice on Test2, taps Upload and returns what the page shows and each request that
	/// the site, a listener on this machine, got.
	/// </summary>
	static (string status, List<string> requests) UploadAlice(string email)
	{
		var port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		var sitename = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}";
		port.Stop();
		using var listener = new HttpListener();
		listener.Prefixes.Add(sitename + "/");
		listener.Start();
		var requests = new List<string>();
		Task.Run(async () =>
		{
			while (true)
			{
				var context = await listener.GetContextAsync();
				requests.Add($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {new StreamReader(context.Request.InputStream).ReadToEnd()}");
				context.Response.Close();
			}
		});

		var shell = StartToStep3(email, sitename);
		PickFacebookZip(shell);
		var cell = (ViewCell)Find<ListView>(shell.CurrentPage).ItemTemplate.CreateContent();
		cell.BindingContext = globals.myuniques.Single(u => u.person == "Alice");
		Find<CheckBox>(cell.View).IsChecked = true;
		Tap(shell, "Upload");
		// The status is the label under the button.
		return (shell.CurrentPage.GetVisualTreeDescendants().OfType<Label>().ElementAt(1).Text, requests);
	}

	[Fact]
	public void UploadPostsTheTickedPersonsMessagesWithTheEmail()
	{
		var (status, requests) = UploadAlice("me@example.com");
		Assert.Equal("Data Uploaded", status);
		var request = Assert.Single(requests);
		Assert.StartsWith("POST /API4/Create ", request);
		var json = JsonDocument.Parse(request.Substring("POST /API4/Create ".Length)).RootElement;
		Assert.Equal("me@example.com", json.GetProperty("username").GetString());
		Assert.Equal("Alice", json.GetProperty("person").GetString());
		Assert.Equal(";;;;hi there;;;;see you", json.GetProperty("message").GetString());
		// Off this machine the messages and the e-mail go over HTTPS.
		Assert.StartsWith("https://", AppSite);
	}

	[Fact]
	public void UploadWithNoEmailPostsNothing()
	{
		var (status, requests) = UploadAlice(null);
		Assert.Equal("No Username", status);
		Assert.Empty(requests);
	}

	[Fact]
	public void SendGivesErrorForAnAddressThatCantBeUsed()
	{
		globals.username = "me@example.com";
		globals.sitename = "not an address";
		Assert.Equal("Error", new sendmessagestoapiHelper().Send("Alice", new List<submitmessage>()));
	}

	[Fact]
	public void ExtractSkipsChatNoticesDuplicatesAndOtherFiles()
	{
		var zip = Zip(
			("messages/inbox/alice_1/message_1.html",
				Message("Alice", "Alice started this chat.", "Jan 1") + Message("Alice", "hi", "Jan 2") + Message("Bob", "hi", "Jan 3") + Message("Bob", "bye", "Jan 4")),
			("messages/inbox/alice_1/message_2.html", Message("Carol", "older", "Dec 1")));

		var result = new ExtractFacebookPostsHelper().extract(new MemoryStream(zip));
		Assert.Equal(new[] { "Alice: hi", "Bob: bye" }, result.Select(m => $"{m.person}: {m.message}"));
	}

	[Fact]
	public void AndroidTextsListEachSenderOnce()
	{
		var inbox = Path.GetTempFileName();
		File.WriteAllText(inbox, "+15550001\t1700000000000\tare you up?\n+15550002\t1700000100000\tlunch\n+15550001\t1700000200000\tcall me\n");
		Environment.SetEnvironmentVariable("SMS_INBOX", inbox);

		var shell = StartToStep3("me@example.com");
		Tap(shell, "Upload Android Texts");
		Assert.IsType<UploadAndroidTexts>(shell.CurrentPage);
		Tap(shell, "Read Android Texts");

		var test2 = Assert.IsType<Test2>(shell.CurrentPage);
		Assert.Equal(new[] { "+15550001", "+15550002" }, ((IEnumerable<chooseuniques>)Find<ListView>(test2).ItemsSource).Select(u => u.person));
		Assert.Equal(new[] { "+15550001 1700000000000 are you up?", "+15550002 1700000100000 lunch", "+15550001 1700000200000 call me" },
			globals.submitmessages.Select(m => $"{m.person} {m.timestamp} {m.message}"));
	}
}
