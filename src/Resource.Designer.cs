#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("CyleLix.Resource", IsApplication=true)]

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

			// aapt resource value: 0x7f09006b
			public static int recycler_view_constraint_title_text = 2131296363;

			// aapt resource value: 0x7f09006c
			public static int recycler_view_constraint_message_text = 2131296364;

			// aapt resource value: 0x7f09006d
			public static int my_recyclerView = 2131296365;

			// aapt resource value: 0x7f09006e
			public static int webview1 = 2131296366;

			// aapt resource value: 0x7f09006f
			public static int adView2 = 2131296367;

			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f03001b
			public static int Main = 2130903067;

			// aapt resource value: 0x7f03001c
			public static int recycler_view_constraint = 2130903068;

			// aapt resource value: 0x7f03001d
			public static int show_activity = 2130903069;

			// aapt resource value: 0x7f03001e
			public static int web_layout = 2130903070;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f040000
			public static int GoogleDrive = 2130968576;

			// aapt resource value: 0x7f040001
			public static int Dropbox = 2130968577;

			// aapt resource value: 0x7f040002
			public static int Mega = 2130968578;

			// aapt resource value: 0x7f040003
			public static int Degoo = 2130968579;

			// aapt resource value: 0x7f040004
			public static int YandexDisk = 2130968580;

			// aapt resource value: 0x7f040005
			public static int MediaFire = 2130968581;

			// aapt resource value: 0x7f040006
			public static int MicrosoftOne = 2130968582;

			// aapt resource value: 0x7f040007
			public static int Jumpshare = 2130968583;

			// aapt resource value: 0x7f040008
			public static int ASUS = 2130968584;

			// aapt resource value: 0x7f040009
			public static int pCloud = 2130968585;

			// aapt resource value: 0x7f04000a
			public static int Backblaze = 2130968586;

			// aapt resource value: 0x7f04000b
			public static int Box = 2130968587;

			// aapt resource value: 0x7f04000c
			public static int FlipDrive = 2130968588;

			// aapt resource value: 0x7f04000d
			public static int HiDrive = 2130968589;

			// aapt resource value: 0x7f04000e
			public static int hubiC = 2130968590;

			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
