// Stand-in for the phone's file picker: asks for a file's path on the console; an empty line is a
// cancel and returns null.
namespace PhoneHost;

class HostFilePicker : IFilePicker
{
	public Task<FileResult> PickAsync(PickOptions options = null)
	{
		Console.WriteLine($"{options?.PickerTitle}: type the file's path (an empty line cancels)");
		var path = Console.ReadLine();
		return Task.FromResult(string.IsNullOrEmpty(path) ? null : new FileResult(Path.GetFullPath(path)));
	}

	public async Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null) => new[] { await PickAsync(options) };
}
