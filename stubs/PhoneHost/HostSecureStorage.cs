// Stand-in for the phone's secure storage: keeps the values in memory while the host runs.
namespace PhoneHost;

class HostSecureStorage : ISecureStorage
{
	readonly Dictionary<string, string> values = new Dictionary<string, string>();

	public Task<string> GetAsync(string key) => Task.FromResult(values.GetValueOrDefault(key));

	public Task SetAsync(string key, string value)
	{
		values[key] = value;
		return Task.CompletedTask;
	}

	public bool Remove(string key) => values.Remove(key);

	public void RemoveAll() => values.Clear();
}
