// Stand-in for the site's API that sendmessagestoapiHelper posts to: takes each upload on
// POST /API4/Create and prints it, the messages split on ";;;;" with the empty pieces dropped.
var app = WebApplication.Create(args);

app.MapPost("/API4/Create", (Upload upload) =>
{
	var messages = upload.message.Split(";;;;", StringSplitOptions.RemoveEmptyEntries);
	Console.WriteLine($"{upload.username} uploaded {messages.Length} messages of {upload.person}:");
	foreach (var message in messages)
	{
		Console.WriteLine("  " + message);
	}
	return Results.Ok();
});

app.Run("http://127.0.0.1:5000");

record Upload(string username, string person, string message);
