// Stand-in for the base class that an Android build generates for Resource; this build has no Android resources.
namespace _Microsoft.Android.Resource.Designer
{
	public class ResourceConstant
	{
	}
}
