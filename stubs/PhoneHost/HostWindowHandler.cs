// Stand-in for the phone's window handler: it makes no platform view and only carries the
// MauiContext that the Shell needs to make its pages.
using Microsoft.Maui.Handlers;

namespace PhoneHost;

class HostWindowHandler : ElementHandler<IElement, object>
{
	public HostWindowHandler() : base(new PropertyMapper<IElement, HostWindowHandler>())
	{
	}

	protected override object CreatePlatformElement() => new object();
}
