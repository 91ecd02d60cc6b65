namespace CheatingPhoneApp;

public static class MauiProgram
{
	/// <summary>
	/// The start: builds the app with App as its application and nothing more (there are no fonts).
	/// </summary>
	public static MauiApp CreateMauiApp()
	{
		var builder = MauiApp.CreateBuilder();
		builder.UseMauiApp<App>();
		return builder.Build();
	}
}
