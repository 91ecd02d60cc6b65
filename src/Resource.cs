namespace CheatingPhoneApp {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Microsoft.Android.Resource.Designer", "17.0.0.0")]
	public partial class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant {
	}
}
