#pragma warning disable 1591

namespace CyleLix {
	
	
	/// <summary>
	///  获取资源标识的助手类.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020054
			public static int a1 = 2130837588;

			// aapt resource value: 0x7f020055
			public static int a2 = 2130837589;

			// aapt resource value: 0x7f020056
			public static int a3 = 2130837590;

			// aapt resource value: 0x7f020057
			public static int a4 = 2130837591;

			// aapt resource value: 0x7f020058
			public static int a5 = 2130837592;

			// aapt resource value: 0x7f020059
			public static int a6 = 2130837593;

			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f090069
			public static int imageButton1 = 2131296361;

			// aapt resource value: 0x7f09006a
			public static int adView = 2131296362;

			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f03001b
			public static int Main = 2130903067;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
	}
}
#pragma warning restore 1591
