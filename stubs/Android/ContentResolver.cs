// Stand-in for the Android members that UploadAndroidTexts calls; the phone build uses Android's own.
// The SMS inbox is the tab-separated file that the SMS_INBOX environment variable names, one text a
// line: address, date, body. With no variable or no file the inbox is empty.
namespace Android.App
{
	public class Application
	{
		public static Android.Content.Context Context { get; } = new Android.Content.Context();
	}
}

namespace Android.Content
{
	public class Context
	{
		public ContentResolver ContentResolver { get; } = new ContentResolver();
	}

	public class ContentResolver
	{
		public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			var file = Environment.GetEnvironmentVariable("SMS_INBOX");
			var rows = uri.ToString() == "content://sms/inbox" && File.Exists(file) ? File.ReadAllLines(file) : new string[0];
			return new Android.Database.Cursor(rows.Select(x => x.Split('\t', 3)).ToList());
		}
	}
}

namespace Android.Net
{
	public class Uri
	{
		string text;

		public static Uri Parse(string text) => new Uri { text = text };

		public override string ToString() => text;
	}
}

namespace Android.Database
{
	public interface ICursor
	{
		bool MoveToNext();
		int GetColumnIndex(string column);
		string GetString(int column);
		void Close();
	}

	class Cursor : ICursor
	{
		static readonly string[] columns = { "address", "date", "body" };
		readonly List<string[]> rows;
		int position = -1;

		public Cursor(List<string[]> rows) => this.rows = rows;

		public bool MoveToNext() => ++position < rows.Count;

		public int GetColumnIndex(string column) => Array.IndexOf(columns, column);

		public string GetString(int column) => rows[position][column];

		public void Close() => rows.Clear();
	}
}
