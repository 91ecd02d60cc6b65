// Stand-in for the phone's UI thread dispatcher: runs each action at once, on the calling thread.
using Microsoft.Maui.Dispatching;

namespace PhoneHost;

class HostDispatcher : IDispatcherProvider, IDispatcher
{
	public IDispatcher GetForCurrentThread() => this;

	public bool IsDispatchRequired => false;

	public bool Dispatch(Action action)
	{
		action();
		return true;
	}

	public bool DispatchDelayed(TimeSpan delay, Action action) => Dispatch(action);

	public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
}
