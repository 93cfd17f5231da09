#pragma warning disable 1591

namespace VelvaDex.Haxe.Android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}

		public class Attribute {
			
			// aapt resource value: 0x7f010003
			public static int buttonSize = 2130771971;
			
			// aapt resource value: 0x7f010006
			public static int cardBackgroundColor = 2130771974;
			
			// aapt resource value: 0x7f010007
			public static int cardCornerRadius = 2130771975;
			
			// aapt resource value: 0x7f010008
			public static int cardElevation = 2130771976;
			
			// aapt resource value: 0x7f010009
			public static int cardMaxElevation = 2130771977;
			
			// aapt resource value: 0x7f01000b
			public static int cardPreventCornerOverlap = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public static int cardUseCompatPadding = 2130771978;
			
			// aapt resource value: 0x7f010002
			public static int circleCrop = 2130771970;
			
			// aapt resource value: 0x7f010004
			public static int colorScheme = 2130771972;
			
			// aapt resource value: 0x7f010015
			public static int com_facebook_auxiliary_view_position = 2130771989;
			
			// aapt resource value: 0x7f010017
			public static int com_facebook_confirm_logout = 2130771991;
			
			// aapt resource value: 0x7f010011
			public static int com_facebook_foreground_color = 2130771985;
			
			// aapt resource value: 0x7f010016
			public static int com_facebook_horizontal_alignment = 2130771990;
			
			// aapt resource value: 0x7f01001c
			public static int com_facebook_is_cropped = 2130771996;
			
			// aapt resource value: 0x7f010018
			public static int com_facebook_login_text = 2130771992;
			
			// aapt resource value: 0x7f010019
			public static int com_facebook_logout_text = 2130771993;
			
			// aapt resource value: 0x7f010012
			public static int com_facebook_object_id = 2130771986;
			
			// aapt resource value: 0x7f010013
			public static int com_facebook_object_type = 2130771987;
			
			// aapt resource value: 0x7f01001b
			public static int com_facebook_preset_size = 2130771995;
			
			// aapt resource value: 0x7f010014
			public static int com_facebook_style = 2130771988;
			
			// aapt resource value: 0x7f01001a
			public static int com_facebook_tooltip_mode = 2130771994;
			
			// aapt resource value: 0x7f01000c
			public static int contentPadding = 2130771980;
			
			// aapt resource value: 0x7f010010
			public static int contentPaddingBottom = 2130771984;
			
			// aapt resource value: 0x7f01000d
			public static int contentPaddingLeft = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public static int contentPaddingRight = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public static int contentPaddingTop = 2130771983;
			
			// aapt resource value: 0x7f010001
			public static int imageAspectRatio = 2130771969;
			
			// aapt resource value: 0x7f010000
			public static int imageAspectRatioAdjust = 2130771968;
			
			// aapt resource value: 0x7f010005
			public static int scopeUris = 2130771973;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute() {
			}
		}

		public class Color {

			// aapt resource value: 0x7f060008
			public static int cardview_dark_background = 2131099656;

			// aapt resource value: 0x7f060009
			public static int cardview_light_background = 2131099657;

			// aapt resource value: 0x7f06000a
			public static int cardview_shadow_end_color = 2131099658;

			// aapt resource value: 0x7f06000b
			public static int cardview_shadow_start_color = 2131099659;

			// aapt resource value: 0x7f06000c
			public static int com_facebook_blue = 2131099660;

			// aapt resource value: 0x7f06000d
			public static int com_facebook_button_background_color = 2131099661;

			// aapt resource value: 0x7f06000e
			public static int com_facebook_button_background_color_disabled = 2131099662;

			// aapt resource value: 0x7f06000f
			public static int com_facebook_button_background_color_focused = 2131099663;

			// aapt resource value: 0x7f060010
			public static int com_facebook_button_background_color_focused_disabled = 2131099664;

			// aapt resource value: 0x7f060011
			public static int com_facebook_button_background_color_pressed = 2131099665;

			// aapt resource value: 0x7f060012
			public static int com_facebook_button_background_color_selected = 2131099666;

			// aapt resource value: 0x7f060013
			public static int com_facebook_button_border_color_focused = 2131099667;

			// aapt resource value: 0x7f060014
			public static int com_facebook_button_login_silver_background_color = 2131099668;

			// aapt resource value: 0x7f060015
			public static int com_facebook_button_login_silver_background_color_pressed = 2131099669;

			// aapt resource value: 0x7f060016
			public static int com_facebook_button_send_background_color = 2131099670;

			// aapt resource value: 0x7f060017
			public static int com_facebook_button_send_background_color_pressed = 2131099671;

			// aapt resource value: 0x7f06001e
			public static int com_facebook_button_text_color = 2131099678;

			// aapt resource value: 0x7f060018
			public static int com_facebook_device_auth_text = 2131099672;

			// aapt resource value: 0x7f060019
			public static int com_facebook_likeboxcountview_border_color = 2131099673;

			// aapt resource value: 0x7f06001a
			public static int com_facebook_likeboxcountview_text_color = 2131099674;

			// aapt resource value: 0x7f06001b
			public static int com_facebook_likeview_text_color = 2131099675;

			// aapt resource value: 0x7f06001c
			public static int com_facebook_messenger_blue = 2131099676;

			// aapt resource value: 0x7f06001f
			public static int com_facebook_send_button_text_color = 2131099679;

			// aapt resource value: 0x7f06001d
			public static int com_facebook_share_button_text_color = 2131099677;

			// aapt resource value: 0x7f060020
			public static int common_google_signin_btn_text_dark = 2131099680;

			// aapt resource value: 0x7f060000
			public static int common_google_signin_btn_text_dark_default = 2131099648;

			// aapt resource value: 0x7f060001
			public static int common_google_signin_btn_text_dark_disabled = 2131099649;

			// aapt resource value: 0x7f060002
			public static int common_google_signin_btn_text_dark_focused = 2131099650;

			// aapt resource value: 0x7f060003
			public static int common_google_signin_btn_text_dark_pressed = 2131099651;

			// aapt resource value: 0x7f060021
			public static int common_google_signin_btn_text_light = 2131099681;

			// aapt resource value: 0x7f060004
			public static int common_google_signin_btn_text_light_default = 2131099652;

			// aapt resource value: 0x7f060005
			public static int common_google_signin_btn_text_light_disabled = 2131099653;

			// aapt resource value: 0x7f060006
			public static int common_google_signin_btn_text_light_focused = 2131099654;

			// aapt resource value: 0x7f060007
			public static int common_google_signin_btn_text_light_pressed = 2131099655;

			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f080000
			public static int cardview_compat_inset_shadow = 2131230720;
			
			// aapt resource value: 0x7f080001
			public static int cardview_default_elevation = 2131230721;
			
			// aapt resource value: 0x7f080002
			public static int cardview_default_radius = 2131230722;
			
			// aapt resource value: 0x7f080003
			public static int com_facebook_auth_dialog_corner_radius = 2131230723;
			
			// aapt resource value: 0x7f080004
			public static int com_facebook_auth_dialog_corner_radius_oversized = 2131230724;
			
			// aapt resource value: 0x7f080005
			public static int com_facebook_button_corner_radius = 2131230725;
			
			// aapt resource value: 0x7f080006
			public static int com_facebook_likeboxcountview_border_radius = 2131230726;
			
			// aapt resource value: 0x7f080007
			public static int com_facebook_likeboxcountview_border_width = 2131230727;
			
			// aapt resource value: 0x7f080008
			public static int com_facebook_likeboxcountview_caret_height = 2131230728;
			
			// aapt resource value: 0x7f080009
			public static int com_facebook_likeboxcountview_caret_width = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public static int com_facebook_likeboxcountview_text_padding = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public static int com_facebook_likeboxcountview_text_size = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public static int com_facebook_likeview_edge_padding = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public static int com_facebook_likeview_internal_padding = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public static int com_facebook_likeview_text_size = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public static int com_facebook_profilepictureview_preset_size_large = 2131230735;
			
			// aapt resource value: 0x7f080010
			public static int com_facebook_profilepictureview_preset_size_normal = 2131230736;
			
			// aapt resource value: 0x7f080011
			public static int com_facebook_profilepictureview_preset_size_small = 2131230737;
			
			// aapt resource value: 0x7f080012
			public static int com_facebook_share_button_compound_drawable_padding = 2131230738;
			
			// aapt resource value: 0x7f080013
			public static int com_facebook_share_button_padding_bottom = 2131230739;
			
			// aapt resource value: 0x7f080014
			public static int com_facebook_share_button_padding_left = 2131230740;
			
			// aapt resource value: 0x7f080015
			public static int com_facebook_share_button_padding_right = 2131230741;
			
			// aapt resource value: 0x7f080016
			public static int com_facebook_share_button_padding_top = 2131230742;
			
			// aapt resource value: 0x7f080017
			public static int com_facebook_share_button_text_size = 2131230743;
			
			// aapt resource value: 0x7f080018
			public static int com_facebook_tooltip_horizontal_padding = 2131230744;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int com_facebook_auth_dialog_background = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int com_facebook_auth_dialog_cancel_background = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int com_facebook_auth_dialog_header_background = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int com_facebook_button_background = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int com_facebook_button_icon = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int com_facebook_button_icon_blue = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int com_facebook_button_icon_white = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int com_facebook_button_like_background = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int com_facebook_button_like_icon_selected = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int com_facebook_button_login_silver_background = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int com_facebook_button_send_background = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int com_facebook_button_send_icon_blue = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int com_facebook_button_send_icon_white = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int com_facebook_close = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int com_facebook_favicon_white = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public static int com_facebook_profile_picture_blank_portrait = 2130837519;
			
			// aapt resource value: 0x7f020010
			public static int com_facebook_profile_picture_blank_square = 2130837520;
			
			// aapt resource value: 0x7f020011
			public static int com_facebook_send_button_icon = 2130837521;
			
			// aapt resource value: 0x7f020012
			public static int com_facebook_tooltip_black_background = 2130837522;
			
			// aapt resource value: 0x7f020013
			public static int com_facebook_tooltip_black_bottomnub = 2130837523;
			
			// aapt resource value: 0x7f020014
			public static int com_facebook_tooltip_black_topnub = 2130837524;
			
			// aapt resource value: 0x7f020015
			public static int com_facebook_tooltip_black_xout = 2130837525;
			
			// aapt resource value: 0x7f020016
			public static int com_facebook_tooltip_blue_background = 2130837526;
			
			// aapt resource value: 0x7f020017
			public static int com_facebook_tooltip_blue_bottomnub = 2130837527;
			
			// aapt resource value: 0x7f020018
			public static int com_facebook_tooltip_blue_topnub = 2130837528;
			
			// aapt resource value: 0x7f020019
			public static int com_facebook_tooltip_blue_xout = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public static int common_full_open_on_phone = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public static int common_google_signin_btn_icon_dark = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public static int common_google_signin_btn_icon_dark_disabled = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public static int common_google_signin_btn_icon_dark_focused = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public static int common_google_signin_btn_icon_dark_normal = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public static int common_google_signin_btn_icon_dark_pressed = 2130837535;
			
			// aapt resource value: 0x7f020020
			public static int common_google_signin_btn_icon_light = 2130837536;
			
			// aapt resource value: 0x7f020021
			public static int common_google_signin_btn_icon_light_disabled = 2130837537;
			
			// aapt resource value: 0x7f020022
			public static int common_google_signin_btn_icon_light_focused = 2130837538;
			
			// aapt resource value: 0x7f020023
			public static int common_google_signin_btn_icon_light_normal = 2130837539;
			
			// aapt resource value: 0x7f020024
			public static int common_google_signin_btn_icon_light_pressed = 2130837540;
			
			// aapt resource value: 0x7f020025
			public static int common_google_signin_btn_text_dark = 2130837541;
			
			// aapt resource value: 0x7f020026
			public static int common_google_signin_btn_text_dark_disabled = 2130837542;
			
			// aapt resource value: 0x7f020027
			public static int common_google_signin_btn_text_dark_focused = 2130837543;
			
			// aapt resource value: 0x7f020028
			public static int common_google_signin_btn_text_dark_normal = 2130837544;
			
			// aapt resource value: 0x7f020029
			public static int common_google_signin_btn_text_dark_pressed = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public static int common_google_signin_btn_text_light = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public static int common_google_signin_btn_text_light_disabled = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public static int common_google_signin_btn_text_light_focused = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public static int common_google_signin_btn_text_light_normal = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public static int common_google_signin_btn_text_light_pressed = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public static int common_ic_googleplayservices = 2130837551;
			
			// aapt resource value: 0x7f020030
			public static int Icon = 2130837552;
			
			// aapt resource value: 0x7f020031
			public static int messenger_bubble_large_blue = 2130837553;
			
			// aapt resource value: 0x7f020032
			public static int messenger_bubble_large_white = 2130837554;
			
			// aapt resource value: 0x7f020033
			public static int messenger_bubble_small_blue = 2130837555;
			
			// aapt resource value: 0x7f020034
			public static int messenger_bubble_small_white = 2130837556;
			
			// aapt resource value: 0x7f020035
			public static int messenger_button_blue_bg_round = 2130837557;
			
			// aapt resource value: 0x7f020036
			public static int messenger_button_blue_bg_selector = 2130837558;
			
			// aapt resource value: 0x7f020037
			public static int messenger_button_send_round_shadow = 2130837559;
			
			// aapt resource value: 0x7f020038
			public static int messenger_button_white_bg_round = 2130837560;
			
			// aapt resource value: 0x7f020039
			public static int messenger_button_white_bg_selector = 2130837561;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f090000
			public static int adjust_height = 2131296256;
			
			// aapt resource value: 0x7f090001
			public static int adjust_width = 2131296257;
			
			// aapt resource value: 0x7f090006
			public static int auto = 2131296262;
			
			// aapt resource value: 0x7f090014
			public static int automatic = 2131296276;
			
			// aapt resource value: 0x7f09000e
			public static int bottom = 2131296270;
			
			// aapt resource value: 0x7f09000c
			public static int box_count = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public static int button = 2131296269;
			
			// aapt resource value: 0x7f09001f
			public static int cancel_button = 2131296287;
			
			// aapt resource value: 0x7f090011
			public static int center = 2131296273;
			
			// aapt resource value: 0x7f090021
			public static int com_facebook_body_frame = 2131296289;
			
			// aapt resource value: 0x7f090023
			public static int com_facebook_button_xout = 2131296291;
			
			// aapt resource value: 0x7f09001c
			public static int com_facebook_device_auth_instructions = 2131296284;
			
			// aapt resource value: 0x7f09001b
			public static int com_facebook_device_dialog_title = 2131296283;
			
			// aapt resource value: 0x7f09001a
			public static int com_facebook_fragment_container = 2131296282;
			
			// aapt resource value: 0x7f090020
			public static int com_facebook_login_activity_progress_bar = 2131296288;
			
			// aapt resource value: 0x7f090025
			public static int com_facebook_tooltip_bubble_view_bottom_pointer = 2131296293;
			
			// aapt resource value: 0x7f090024
			public static int com_facebook_tooltip_bubble_view_text_body = 2131296292;
			
			// aapt resource value: 0x7f090022
			public static int com_facebook_tooltip_bubble_view_top_pointer = 2131296290;
			
			// aapt resource value: 0x7f09001d
			public static int confirmation_code = 2131296285;
			
			// aapt resource value: 0x7f090007
			public static int dark = 2131296263;
			
			// aapt resource value: 0x7f090015
			public static int display_always = 2131296277;
			
			// aapt resource value: 0x7f090003
			public static int icon_only = 2131296259;
			
			// aapt resource value: 0x7f09000f
			public static int inline = 2131296271;
			
			// aapt resource value: 0x7f090017
			public static int large = 2131296279;
			
			// aapt resource value: 0x7f090012
			public static int left = 2131296274;
			
			// aapt resource value: 0x7f090008
			public static int light = 2131296264;
			
			// aapt resource value: 0x7f090026
			public static int messenger_send_button = 2131296294;
			
			// aapt resource value: 0x7f090016
			public static int never_display = 2131296278;
			
			// aapt resource value: 0x7f090002
			public static int none = 2131296258;
			
			// aapt resource value: 0x7f090018
			public static int normal = 2131296280;
			
			// aapt resource value: 0x7f090009
			public static int open_graph = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public static int page = 2131296266;
			
			// aapt resource value: 0x7f09001e
			public static int progress_bar = 2131296286;
			
			// aapt resource value: 0x7f090013
			public static int right = 2131296275;
			
			// aapt resource value: 0x7f090019
			public static int small = 2131296281;
			
			// aapt resource value: 0x7f090004
			public static int standard = 2131296260;
			
			// aapt resource value: 0x7f090010
			public static int top = 2131296272;
			
			// aapt resource value: 0x7f09000b
			public static int unknown = 2131296267;
			
			// aapt resource value: 0x7f090005
			public static int wide = 2131296261;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f040000
			public static int google_play_services_version = 2130968576;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public static int com_facebook_activity_layout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int com_facebook_device_auth_dialog_fragment = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int com_facebook_login_fragment = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int com_facebook_tooltip_bubble = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int messenger_button_send_blue_large = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int messenger_button_send_blue_round = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int messenger_button_send_blue_small = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int messenger_button_send_white_large = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int messenger_button_send_white_round = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int messenger_button_send_white_small = 2130903049;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f050015
			public static int ApplicationName = 2131034133;
			
			// aapt resource value: 0x7f050014
			public static int Hello = 2131034132;
			
			// aapt resource value: 0x7f050016
			public static int com_facebook_device_auth_instructions = 2131034134;
			
			// aapt resource value: 0x7f050017
			public static int com_facebook_image_download_unknown_error = 2131034135;
			
			// aapt resource value: 0x7f050018
			public static int com_facebook_internet_permission_error_message = 2131034136;
			
			// aapt resource value: 0x7f050019
			public static int com_facebook_internet_permission_error_title = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public static int com_facebook_like_button_liked = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public static int com_facebook_like_button_not_liked = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public static int com_facebook_loading = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public static int com_facebook_loginview_cancel_action = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public static int com_facebook_loginview_log_in_button = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public static int com_facebook_loginview_log_in_button_long = 2131034143;
			
			// aapt resource value: 0x7f050020
			public static int com_facebook_loginview_log_out_action = 2131034144;
			
			// aapt resource value: 0x7f050021
			public static int com_facebook_loginview_log_out_button = 2131034145;
			
			// aapt resource value: 0x7f050022
			public static int com_facebook_loginview_logged_in_as = 2131034146;
			
			// aapt resource value: 0x7f050023
			public static int com_facebook_loginview_logged_in_using_facebook = 2131034147;
			
			// aapt resource value: 0x7f050024
			public static int com_facebook_send_button_text = 2131034148;
			
			// aapt resource value: 0x7f050025
			public static int com_facebook_share_button_text = 2131034149;
			
			// aapt resource value: 0x7f050026
			public static int com_facebook_tooltip_default = 2131034150;

			// aapt resource value: 0x7f050001
			public static int common_google_play_services_enable_button = 2131034113;

			// aapt resource value: 0x7f050002
			public static int common_google_play_services_enable_text = 2131034114;

			// aapt resource value: 0x7f050003
			public static int common_google_play_services_enable_title = 2131034115;

			// aapt resource value: 0x7f050004
			public static int common_google_play_services_install_button = 2131034116;

			// aapt resource value: 0x7f050005
			public static int common_google_play_services_install_text_phone = 2131034117;

			// aapt resource value: 0x7f050006
			public static int common_google_play_services_install_text_tablet = 2131034118;

			// aapt resource value: 0x7f050007
			public static int common_google_play_services_install_title = 2131034119;

			// aapt resource value: 0x7f050008
			public static int common_google_play_services_notification_ticker = 2131034120;

			// aapt resource value: 0x7f050000
			public static int common_google_play_services_unknown_issue = 2131034112;

			// aapt resource value: 0x7f050009
			public static int common_google_play_services_unsupported_text = 2131034121;

			// aapt resource value: 0x7f05000a
			public static int common_google_play_services_unsupported_title = 2131034122;

			// aapt resource value: 0x7f05000b
			public static int common_google_play_services_update_button = 2131034123;

			// aapt resource value: 0x7f05000c
			public static int common_google_play_services_update_text = 2131034124;

			// aapt resource value: 0x7f05000d
			public static int common_google_play_services_update_title = 2131034125;

			// aapt resource value: 0x7f05000e
			public static int common_google_play_services_updating_text = 2131034126;

			// aapt resource value: 0x7f05000f
			public static int common_google_play_services_updating_title = 2131034127;

			// aapt resource value: 0x7f050010
			public static int common_google_play_services_wear_update_text = 2131034128;

			// aapt resource value: 0x7f050011
			public static int common_open_on_phone = 2131034129;

			// aapt resource value: 0x7f050012
			public static int common_signin_button_text = 2131034130;

			// aapt resource value: 0x7f050013
			public static int common_signin_button_text_long = 2131034131;

			// aapt resource value: 0x7f050028
			public static int library_name = 2131034152;

			// aapt resource value: 0x7f050027
			public static int messenger_send_button_text = 2131034151;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f070001
			public static int Base_CardView = 2131165185;
			
			// aapt resource value: 0x7f070000
			public static int CardView = 2131165184;
			
			// aapt resource value: 0x7f070002
			public static int CardView_Dark = 2131165186;
			
			// aapt resource value: 0x7f070003
			public static int CardView_Light = 2131165187;
			
			// aapt resource value: 0x7f070004
			public static int MessengerButton = 2131165188;
			
			// aapt resource value: 0x7f070005
			public static int MessengerButton_Blue = 2131165189;
			
			// aapt resource value: 0x7f070006
			public static int MessengerButton_Blue_Large = 2131165190;
			
			// aapt resource value: 0x7f070007
			public static int MessengerButton_Blue_Small = 2131165191;
			
			// aapt resource value: 0x7f070008
			public static int MessengerButton_White = 2131165192;
			
			// aapt resource value: 0x7f070009
			public static int MessengerButton_White_Large = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public static int MessengerButton_White_Small = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public static int MessengerButtonText = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public static int MessengerButtonText_Blue = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public static int MessengerButtonText_Blue_Large = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public static int MessengerButtonText_Blue_Small = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public static int MessengerButtonText_White = 2131165199;
			
			// aapt resource value: 0x7f070010
			public static int MessengerButtonText_White_Large = 2131165200;
			
			// aapt resource value: 0x7f070011
			public static int MessengerButtonText_White_Small = 2131165201;
			
			// aapt resource value: 0x7f070012
			public static int com_facebook_auth_dialog = 2131165202;
			
			// aapt resource value: 0x7f070013
			public static int com_facebook_button = 2131165203;
			
			// aapt resource value: 0x7f070014
			public static int com_facebook_button_like = 2131165204;
			
			// aapt resource value: 0x7f070015
			public static int com_facebook_button_send = 2131165205;
			
			// aapt resource value: 0x7f070016
			public static int com_facebook_button_share = 2131165206;
			
			// aapt resource value: 0x7f070017
			public static int com_facebook_loginview_default_style = 2131165207;
			
			// aapt resource value: 0x7f070018
			public static int com_facebook_loginview_silver_style = 2131165208;
			
			// aapt resource value: 0x7f070019
			public static int tooltip_bubble_text = 2131165209;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] CardView = new int[] {
					16843071,
					16843072,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			
			// aapt resource value: 1
			public static int CardView_android_minHeight = 1;
			
			// aapt resource value: 0
			public static int CardView_android_minWidth = 0;
			
			// aapt resource value: 2
			public static int CardView_cardBackgroundColor = 2;
			
			// aapt resource value: 3
			public static int CardView_cardCornerRadius = 3;
			
			// aapt resource value: 4
			public static int CardView_cardElevation = 4;
			
			// aapt resource value: 5
			public static int CardView_cardMaxElevation = 5;
			
			// aapt resource value: 7
			public static int CardView_cardPreventCornerOverlap = 7;
			
			// aapt resource value: 6
			public static int CardView_cardUseCompatPadding = 6;
			
			// aapt resource value: 8
			public static int CardView_contentPadding = 8;
			
			// aapt resource value: 12
			public static int CardView_contentPaddingBottom = 12;
			
			// aapt resource value: 9
			public static int CardView_contentPaddingLeft = 9;
			
			// aapt resource value: 10
			public static int CardView_contentPaddingRight = 10;
			
			// aapt resource value: 11
			public static int CardView_contentPaddingTop = 11;
			
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 2
			public static int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public static int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public static int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public static int[] SignInButton = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 0
			public static int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public static int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public static int SignInButton_scopeUris = 2;
			
			public static int[] com_facebook_like_view = new int[] {
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990};
			
			// aapt resource value: 4
			public static int com_facebook_like_view_com_facebook_auxiliary_view_position = 4;
			
			// aapt resource value: 0
			public static int com_facebook_like_view_com_facebook_foreground_color = 0;
			
			// aapt resource value: 5
			public static int com_facebook_like_view_com_facebook_horizontal_alignment = 5;
			
			// aapt resource value: 1
			public static int com_facebook_like_view_com_facebook_object_id = 1;
			
			// aapt resource value: 2
			public static int com_facebook_like_view_com_facebook_object_type = 2;
			
			// aapt resource value: 3
			public static int com_facebook_like_view_com_facebook_style = 3;
			
			public static int[] com_facebook_login_view = new int[] {
					2130771991,
					2130771992,
					2130771993,
					2130771994};
			
			// aapt resource value: 0
			public static int com_facebook_login_view_com_facebook_confirm_logout = 0;
			
			// aapt resource value: 1
			public static int com_facebook_login_view_com_facebook_login_text = 1;
			
			// aapt resource value: 2
			public static int com_facebook_login_view_com_facebook_logout_text = 2;
			
			// aapt resource value: 3
			public static int com_facebook_login_view_com_facebook_tooltip_mode = 3;
			
			public static int[] com_facebook_profile_picture_view = new int[] {
					2130771995,
					2130771996};
			
			// aapt resource value: 1
			public static int com_facebook_profile_picture_view_com_facebook_is_cropped = 1;
			
			// aapt resource value: 0
			public static int com_facebook_profile_picture_view_com_facebook_preset_size = 0;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
