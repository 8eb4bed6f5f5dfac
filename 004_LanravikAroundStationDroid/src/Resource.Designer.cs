#pragma warning disable 1591

namespace Lanravik.AroundStation.Droid {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public Resource() {
        }
        
        public static void UpdateIdValues() {
            global::GalaSoft.MvvmLight.Resource.String.ApplicationName = global::Lanravik.AroundStation.Droid.Resource.String.ApplicationName;
            global::GalaSoft.MvvmLight.Resource.String.Hello = global::Lanravik.AroundStation.Droid.Resource.String.Hello;
            global::Cheesebaron.SlidingUpPanel.Resource.Attribute.collapsedHeight = global::Lanravik.AroundStation.Droid.Resource.Attribute.collapsedHeight;
            global::Cheesebaron.SlidingUpPanel.Resource.Attribute.dragView = global::Lanravik.AroundStation.Droid.Resource.Attribute.dragView;
            global::Cheesebaron.SlidingUpPanel.Resource.Attribute.fadeColor = global::Lanravik.AroundStation.Droid.Resource.Attribute.fadeColor;
            global::Cheesebaron.SlidingUpPanel.Resource.Attribute.flingVelocity = global::Lanravik.AroundStation.Droid.Resource.Attribute.flingVelocity;
            global::Cheesebaron.SlidingUpPanel.Resource.Attribute.shadowHeight = global::Lanravik.AroundStation.Droid.Resource.Attribute.shadowHeight;
            global::Cheesebaron.SlidingUpPanel.Resource.Drawable.above_shadow = global::Lanravik.AroundStation.Droid.Resource.Drawable.above_shadow;
            global::Cheesebaron.SlidingUpPanel.Resource.Styleable.SlidingUpPanelLayout = global::Lanravik.AroundStation.Droid.Resource.Styleable.SlidingUpPanelLayout;
            global::Cheesebaron.SlidingUpPanel.Resource.Styleable.SlidingUpPanelLayout_collapsedHeight = global::Lanravik.AroundStation.Droid.Resource.Styleable.SlidingUpPanelLayout_collapsedHeight;
            global::Cheesebaron.SlidingUpPanel.Resource.Styleable.SlidingUpPanelLayout_dragView = global::Lanravik.AroundStation.Droid.Resource.Styleable.SlidingUpPanelLayout_dragView;
            global::Cheesebaron.SlidingUpPanel.Resource.Styleable.SlidingUpPanelLayout_fadeColor = global::Lanravik.AroundStation.Droid.Resource.Styleable.SlidingUpPanelLayout_fadeColor;
            global::Cheesebaron.SlidingUpPanel.Resource.Styleable.SlidingUpPanelLayout_flingVelocity = global::Lanravik.AroundStation.Droid.Resource.Styleable.SlidingUpPanelLayout_flingVelocity;
            global::Cheesebaron.SlidingUpPanel.Resource.Styleable.SlidingUpPanelLayout_shadowHeight = global::Lanravik.AroundStation.Droid.Resource.Styleable.SlidingUpPanelLayout_shadowHeight;
            global::Gcm.Client.Resource.String.library_name = global::Lanravik.AroundStation.Droid.Resource.String.library_name;
        }
        
        public class Attribute {
            
            // aapt resource value: 0x7f010006
            public const int adSize = 2130771974;
            
            // aapt resource value: 0x7f010007
            public const int adSizes = 2130771975;
            
            // aapt resource value: 0x7f010008
            public const int adUnitId = 2130771976;
            
            // aapt resource value: 0x7f010003
            public const int buttonSize = 2130771971;
            
            // aapt resource value: 0x7f010002
            public const int circleCrop = 2130771970;
            
            // aapt resource value: 0x7f010009
            public const int collapsedHeight = 2130771977;
            
            // aapt resource value: 0x7f010004
            public const int colorScheme = 2130771972;
            
            // aapt resource value: 0x7f010012
            public const int com_facebook_auxiliary_view_position = 2130771986;
            
            // aapt resource value: 0x7f010014
            public const int com_facebook_confirm_logout = 2130771988;
            
            // aapt resource value: 0x7f01000e
            public const int com_facebook_foreground_color = 2130771982;
            
            // aapt resource value: 0x7f010013
            public const int com_facebook_horizontal_alignment = 2130771987;
            
            // aapt resource value: 0x7f010019
            public const int com_facebook_is_cropped = 2130771993;
            
            // aapt resource value: 0x7f010015
            public const int com_facebook_login_text = 2130771989;
            
            // aapt resource value: 0x7f010016
            public const int com_facebook_logout_text = 2130771990;
            
            // aapt resource value: 0x7f01000f
            public const int com_facebook_object_id = 2130771983;
            
            // aapt resource value: 0x7f010010
            public const int com_facebook_object_type = 2130771984;
            
            // aapt resource value: 0x7f010011
            public const int com_facebook_style = 2130771985;
            
            // aapt resource value: 0x7f010018
            public const int com_facebook_preset_size = 2130771992;
            
            // aapt resource value: 0x7f010017
            public const int com_facebook_tooltip_mode = 2130771991;
            
            // aapt resource value: 0x7f01000d
            public const int dragView = 2130771981;
            
            // aapt resource value: 0x7f01000b
            public const int fadeColor = 2130771979;
            
            // aapt resource value: 0x7f01000c
            public const int flingVelocity = 2130771980;
            
            // aapt resource value: 0x7f010001
            public const int imageAspectRatio = 2130771969;
            
            // aapt resource value: 0x7f010000
            public const int imageAspectRatioAdjust = 2130771968;
            
            // aapt resource value: 0x7f010005
            public const int scopeUris = 2130771973;
            
            // aapt resource value: 0x7f01000a
            public const int shadowHeight = 2130771978;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Color {
            
            // aapt resource value: 0x7f070011
            public const int com_facebook_blue = 2131165201;
            
            // aapt resource value: 0x7f070012
            public const int com_facebook_button_background_color = 2131165202;
            
            // aapt resource value: 0x7f070013
            public const int com_facebook_button_background_color_disabled = 2131165203;
            
            // aapt resource value: 0x7f070014
            public const int com_facebook_button_background_color_pressed = 2131165204;
            
            // aapt resource value: 0x7f070015
            public const int com_facebook_button_like_background_color_selected = 2131165205;
            
            // aapt resource value: 0x7f070016
            public const int com_facebook_button_login_silver_background_color = 2131165206;
            
            // aapt resource value: 0x7f070017
            public const int com_facebook_button_login_silver_background_color_pressed = 2131165207;
            
            // aapt resource value: 0x7f070018
            public const int com_facebook_button_send_background_color = 2131165208;
            
            // aapt resource value: 0x7f070019
            public const int com_facebook_button_send_background_color_pressed = 2131165209;
            
            // aapt resource value: 0x7f07001a
            public const int com_facebook_likeboxcountview_border_color = 2131165210;
            
            // aapt resource value: 0x7f07001b
            public const int com_facebook_likeboxcountview_text_color = 2131165211;
            
            // aapt resource value: 0x7f07001c
            public const int com_facebook_likeview_text_color = 2131165212;
            
            // aapt resource value: 0x7f07001d
            public const int com_facebook_share_button_text_color = 2131165213;
            
            // aapt resource value: 0x7f070008
            public const int common_action_bar_splitter = 2131165192;
            
            // aapt resource value: 0x7f070020
            public const int common_google_signin_btn_text_dark = 2131165216;
            
            // aapt resource value: 0x7f070009
            public const int common_google_signin_btn_text_dark_default = 2131165193;
            
            // aapt resource value: 0x7f07000b
            public const int common_google_signin_btn_text_dark_disabled = 2131165195;
            
            // aapt resource value: 0x7f07000c
            public const int common_google_signin_btn_text_dark_focused = 2131165196;
            
            // aapt resource value: 0x7f07000a
            public const int common_google_signin_btn_text_dark_pressed = 2131165194;
            
            // aapt resource value: 0x7f070021
            public const int common_google_signin_btn_text_light = 2131165217;
            
            // aapt resource value: 0x7f07000d
            public const int common_google_signin_btn_text_light_default = 2131165197;
            
            // aapt resource value: 0x7f07000f
            public const int common_google_signin_btn_text_light_disabled = 2131165199;
            
            // aapt resource value: 0x7f070010
            public const int common_google_signin_btn_text_light_focused = 2131165200;
            
            // aapt resource value: 0x7f07000e
            public const int common_google_signin_btn_text_light_pressed = 2131165198;
            
            // aapt resource value: 0x7f070022
            public const int common_plus_signin_btn_text_dark = 2131165218;
            
            // aapt resource value: 0x7f070000
            public const int common_plus_signin_btn_text_dark_default = 2131165184;
            
            // aapt resource value: 0x7f070002
            public const int common_plus_signin_btn_text_dark_disabled = 2131165186;
            
            // aapt resource value: 0x7f070003
            public const int common_plus_signin_btn_text_dark_focused = 2131165187;
            
            // aapt resource value: 0x7f070001
            public const int common_plus_signin_btn_text_dark_pressed = 2131165185;
            
            // aapt resource value: 0x7f070023
            public const int common_plus_signin_btn_text_light = 2131165219;
            
            // aapt resource value: 0x7f070004
            public const int common_plus_signin_btn_text_light_default = 2131165188;
            
            // aapt resource value: 0x7f070006
            public const int common_plus_signin_btn_text_light_disabled = 2131165190;
            
            // aapt resource value: 0x7f070007
            public const int common_plus_signin_btn_text_light_focused = 2131165191;
            
            // aapt resource value: 0x7f070005
            public const int common_plus_signin_btn_text_light_pressed = 2131165189;
            
            // aapt resource value: 0x7f07001f
            public const int darkgrey = 2131165215;
            
            // aapt resource value: 0x7f07001e
            public const int violet = 2131165214;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public class Dimension {
            
            // aapt resource value: 0x7f090000
            public const int com_facebook_likeboxcountview_border_radius = 2131296256;
            
            // aapt resource value: 0x7f090001
            public const int com_facebook_likeboxcountview_border_width = 2131296257;
            
            // aapt resource value: 0x7f090002
            public const int com_facebook_likeboxcountview_caret_height = 2131296258;
            
            // aapt resource value: 0x7f090003
            public const int com_facebook_likeboxcountview_caret_width = 2131296259;
            
            // aapt resource value: 0x7f090004
            public const int com_facebook_likeboxcountview_text_padding = 2131296260;
            
            // aapt resource value: 0x7f090005
            public const int com_facebook_likeboxcountview_text_size = 2131296261;
            
            // aapt resource value: 0x7f090006
            public const int com_facebook_likeview_edge_padding = 2131296262;
            
            // aapt resource value: 0x7f090007
            public const int com_facebook_likeview_internal_padding = 2131296263;
            
            // aapt resource value: 0x7f090008
            public const int com_facebook_likeview_text_size = 2131296264;
            
            // aapt resource value: 0x7f090009
            public const int com_facebook_profilepictureview_preset_size_large = 2131296265;
            
            // aapt resource value: 0x7f09000a
            public const int com_facebook_profilepictureview_preset_size_normal = 2131296266;
            
            // aapt resource value: 0x7f09000b
            public const int com_facebook_profilepictureview_preset_size_small = 2131296267;
            
            // aapt resource value: 0x7f09000c
            public const int com_facebook_share_button_compound_drawable_padding = 2131296268;
            
            // aapt resource value: 0x7f09000d
            public const int com_facebook_share_button_padding_bottom = 2131296269;
            
            // aapt resource value: 0x7f09000e
            public const int com_facebook_share_button_padding_left = 2131296270;
            
            // aapt resource value: 0x7f09000f
            public const int com_facebook_share_button_padding_right = 2131296271;
            
            // aapt resource value: 0x7f090010
            public const int com_facebook_share_button_padding_top = 2131296272;
            
            // aapt resource value: 0x7f090011
            public const int com_facebook_share_button_text_size = 2131296273;
            
            // aapt resource value: 0x7f090012
            public const int com_facebook_tooltip_horizontal_padding = 2131296274;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int above_shadow = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int alertHeaderImage = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int arrow_left = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int arrow_left_disabled = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int arrow_right = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int arrow_right_disabled = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int arrow_up = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int arrowBack = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int arrowNext = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int arrowStation = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int btn_map = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int btn_news = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int btn_promo = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int btn_shopping = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int btn_timetable = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int btn_timetable_alert = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int btn_wifi = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int caption_intro = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int checkFalse = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int checkTrue = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int circle_station = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int circlemask = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int circular_frame = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int com_facebook_button_background = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int com_facebook_button_icon = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int com_facebook_button_like_background = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int com_facebook_button_like_icon_selected = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int com_facebook_button_login_silver_background = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int com_facebook_button_send_background = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int com_facebook_button_send_icon = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int com_facebook_close = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int com_facebook_profile_picture_blank_portrait = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int com_facebook_profile_picture_blank_square = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int com_facebook_tooltip_black_background = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int com_facebook_tooltip_black_bottomnub = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int com_facebook_tooltip_black_topnub = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int com_facebook_tooltip_black_xout = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int com_facebook_tooltip_blue_background = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int com_facebook_tooltip_blue_bottomnub = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int com_facebook_tooltip_blue_topnub = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int com_facebook_tooltip_blue_xout = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int common_full_open_on_phone = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int common_google_signin_btn_icon_dark = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int common_google_signin_btn_icon_dark_disabled = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int common_google_signin_btn_icon_dark_focused = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int common_google_signin_btn_icon_dark_normal = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int common_google_signin_btn_icon_dark_pressed = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int common_google_signin_btn_icon_light = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int common_google_signin_btn_icon_light_disabled = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int common_google_signin_btn_icon_light_focused = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int common_google_signin_btn_icon_light_normal = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int common_google_signin_btn_icon_light_pressed = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int common_google_signin_btn_text_dark = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int common_google_signin_btn_text_dark_disabled = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int common_google_signin_btn_text_dark_focused = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int common_google_signin_btn_text_dark_normal = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int common_google_signin_btn_text_dark_pressed = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int common_google_signin_btn_text_light = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int common_google_signin_btn_text_light_disabled = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int common_google_signin_btn_text_light_focused = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int common_google_signin_btn_text_light_normal = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int common_google_signin_btn_text_light_pressed = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int common_ic_googleplayservices = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int common_plus_signin_btn_icon_dark = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int common_plus_signin_btn_icon_dark_disabled = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int common_plus_signin_btn_icon_dark_focused = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int common_plus_signin_btn_icon_dark_normal = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int common_plus_signin_btn_icon_dark_pressed = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int common_plus_signin_btn_icon_light = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int common_plus_signin_btn_icon_light_disabled = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int common_plus_signin_btn_icon_light_focused = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int common_plus_signin_btn_icon_light_normal = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int common_plus_signin_btn_icon_light_pressed = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int common_plus_signin_btn_text_dark = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int common_plus_signin_btn_text_dark_disabled = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int common_plus_signin_btn_text_dark_focused = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int common_plus_signin_btn_text_dark_normal = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int common_plus_signin_btn_text_dark_pressed = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int common_plus_signin_btn_text_light = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int common_plus_signin_btn_text_light_disabled = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int common_plus_signin_btn_text_light_focused = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int common_plus_signin_btn_text_light_normal = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int common_plus_signin_btn_text_light_pressed = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int credit_check = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int credit_dinerclub = 2130837588;
            
            // aapt resource value: 0x7f020055
            public const int credit_maestro = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int credit_mastercard = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int credit_visa = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int gray_corner_radius = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int graylight_corner_radius = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int grid_item_darkgrey = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int grid_item_violet = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int grid_selector = 2130837596;
            
            // aapt resource value: 0x7f02005d
            public const int icn_alarm = 2130837597;
            
            // aapt resource value: 0x7f02005e
            public const int icn_arrow = 2130837598;
            
            // aapt resource value: 0x7f02005f
            public const int icn_arrow_down_b = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int icn_back_b = 2130837600;
            
            // aapt resource value: 0x7f020061
            public const int icn_bag = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int icn_binary = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int icn_calendar = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int icn_cambiastazione = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int icn_clear = 2130837605;
            
            // aapt resource value: 0x7f020066
            public const int icn_clock = 2130837606;
            
            // aapt resource value: 0x7f020067
            public const int icn_close = 2130837607;
            
            // aapt resource value: 0x7f020068
            public const int icn_close_b = 2130837608;
            
            // aapt resource value: 0x7f020069
            public const int icn_contattaci = 2130837609;
            
            // aapt resource value: 0x7f02006a
            public const int icn_contatti = 2130837610;
            
            // aapt resource value: 0x7f02006b
            public const int icn_ellipse = 2130837611;
            
            // aapt resource value: 0x7f02006c
            public const int icn_ellipse2 = 2130837612;
            
            // aapt resource value: 0x7f02006d
            public const int icn_fax = 2130837613;
            
            // aapt resource value: 0x7f02006e
            public const int icn_fb = 2130837614;
            
            // aapt resource value: 0x7f02006f
            public const int icn_floor = 2130837615;
            
            // aapt resource value: 0x7f020070
            public const int icn_floor2 = 2130837616;
            
            // aapt resource value: 0x7f020071
            public const int icn_floor_active = 2130837617;
            
            // aapt resource value: 0x7f020072
            public const int icn_floor_active2 = 2130837618;
            
            // aapt resource value: 0x7f020073
            public const int icn_floor_close = 2130837619;
            
            // aapt resource value: 0x7f020074
            public const int icn_floor_close2 = 2130837620;
            
            // aapt resource value: 0x7f020075
            public const int icn_hamb = 2130837621;
            
            // aapt resource value: 0x7f020076
            public const int icn_info = 2130837622;
            
            // aapt resource value: 0x7f020077
            public const int icn_left_nav = 2130837623;
            
            // aapt resource value: 0x7f020078
            public const int icn_link = 2130837624;
            
            // aapt resource value: 0x7f020079
            public const int icn_list = 2130837625;
            
            // aapt resource value: 0x7f02007a
            public const int icn_logout = 2130837626;
            
            // aapt resource value: 0x7f02007b
            public const int icn_mail = 2130837627;
            
            // aapt resource value: 0x7f02007c
            public const int icn_map = 2130837628;
            
            // aapt resource value: 0x7f02007d
            public const int icn_nav_right = 2130837629;
            
            // aapt resource value: 0x7f02007e
            public const int icn_new = 2130837630;
            
            // aapt resource value: 0x7f02007f
            public const int icn_news = 2130837631;
            
            // aapt resource value: 0x7f020080
            public const int icn_orange_arrow = 2130837632;
            
            // aapt resource value: 0x7f020081
            public const int icn_orari = 2130837633;
            
            // aapt resource value: 0x7f020082
            public const int icn_pay = 2130837634;
            
            // aapt resource value: 0x7f020083
            public const int icn_phone = 2130837635;
            
            // aapt resource value: 0x7f020084
            public const int icn_pin = 2130837636;
            
            // aapt resource value: 0x7f020085
            public const int icn_place = 2130837637;
            
            // aapt resource value: 0x7f020086
            public const int icn_plan = 2130837638;
            
            // aapt resource value: 0x7f020087
            public const int icn_point = 2130837639;
            
            // aapt resource value: 0x7f020088
            public const int icn_point01 = 2130837640;
            
            // aapt resource value: 0x7f020089
            public const int icn_point02 = 2130837641;
            
            // aapt resource value: 0x7f02008a
            public const int icn_point03 = 2130837642;
            
            // aapt resource value: 0x7f02008b
            public const int icn_point_floor = 2130837643;
            
            // aapt resource value: 0x7f02008c
            public const int icn_pointer = 2130837644;
            
            // aapt resource value: 0x7f02008d
            public const int icn_pointer_active = 2130837645;
            
            // aapt resource value: 0x7f02008e
            public const int icn_promo = 2130837646;
            
            // aapt resource value: 0x7f02008f
            public const int icn_pushpin = 2130837647;
            
            // aapt resource value: 0x7f020090
            public const int icn_search = 2130837648;
            
            // aapt resource value: 0x7f020091
            public const int icn_search_news = 2130837649;
            
            // aapt resource value: 0x7f020092
            public const int icn_search_promo = 2130837650;
            
            // aapt resource value: 0x7f020093
            public const int icn_search_symedor = 2130837651;
            
            // aapt resource value: 0x7f020094
            public const int icn_search_store = 2130837652;
            
            // aapt resource value: 0x7f020095
            public const int icn_select = 2130837653;
            
            // aapt resource value: 0x7f020096
            public const int icn_select_station = 2130837654;
            
            // aapt resource value: 0x7f020097
            public const int icn_selectstation = 2130837655;
            
            // aapt resource value: 0x7f020098
            public const int icn_settings = 2130837656;
            
            // aapt resource value: 0x7f020099
            public const int icn_share = 2130837657;
            
            // aapt resource value: 0x7f02009a
            public const int icn_share_close = 2130837658;
            
            // aapt resource value: 0x7f02009b
            public const int icn_share_fb = 2130837659;
            
            // aapt resource value: 0x7f02009c
            public const int icn_share_tw = 2130837660;
            
            // aapt resource value: 0x7f02009d
            public const int icn_shop = 2130837661;
            
            // aapt resource value: 0x7f02009e
            public const int icn_start = 2130837662;
            
            // aapt resource value: 0x7f02009f
            public const int icn_stations = 2130837663;
            
            // aapt resource value: 0x7f0200a0
            public const int icn_step = 2130837664;
            
            // aapt resource value: 0x7f0200a1
            public const int icn_step1 = 2130837665;
            
            // aapt resource value: 0x7f0200a2
            public const int icn_step2 = 2130837666;
            
            // aapt resource value: 0x7f0200a3
            public const int icn_step3 = 2130837667;
            
            // aapt resource value: 0x7f0200a4
            public const int icn_stop = 2130837668;
            
            // aapt resource value: 0x7f0200a5
            public const int icn_store = 2130837669;
            
            // aapt resource value: 0x7f0200a6
            public const int icn_storePage = 2130837670;
            
            // aapt resource value: 0x7f0200a7
            public const int icn_tel = 2130837671;
            
            // aapt resource value: 0x7f0200a8
            public const int icn_timetable = 2130837672;
            
            // aapt resource value: 0x7f0200a9
            public const int icn_tw = 2130837673;
            
            // aapt resource value: 0x7f0200aa
            public const int icn_wifi = 2130837674;
            
            // aapt resource value: 0x7f0200ab
            public const int icn_zoom = 2130837675;
            
            // aapt resource value: 0x7f0200ac
            public const int icon = 2130837676;
            
            // aapt resource value: 0x7f0200ad
            public const int ign_logout = 2130837677;
            
            // aapt resource value: 0x7f0200ae
            public const int imageAlert = 2130837678;
            
            // aapt resource value: 0x7f0200af
            public const int imageAlertOff = 2130837679;
            
            // aapt resource value: 0x7f0200b0
            public const int light_corner_radius = 2130837680;
            
            // aapt resource value: 0x7f0200b1
            public const int loader_00000 = 2130837681;
            
            // aapt resource value: 0x7f0200b2
            public const int loader_00001 = 2130837682;
            
            // aapt resource value: 0x7f0200b3
            public const int loader_00002 = 2130837683;
            
            // aapt resource value: 0x7f0200b4
            public const int loader_00003 = 2130837684;
            
            // aapt resource value: 0x7f0200b5
            public const int loader_00004 = 2130837685;
            
            // aapt resource value: 0x7f0200b6
            public const int loader_00005 = 2130837686;
            
            // aapt resource value: 0x7f0200b7
            public const int loader_00006 = 2130837687;
            
            // aapt resource value: 0x7f0200b8
            public const int loader_00007 = 2130837688;
            
            // aapt resource value: 0x7f0200b9
            public const int loader_00008 = 2130837689;
            
            // aapt resource value: 0x7f0200ba
            public const int loader_00009 = 2130837690;
            
            // aapt resource value: 0x7f0200bb
            public const int loader_00010 = 2130837691;
            
            // aapt resource value: 0x7f0200bc
            public const int loader_00011 = 2130837692;
            
            // aapt resource value: 0x7f0200bd
            public const int loader_00012 = 2130837693;
            
            // aapt resource value: 0x7f0200be
            public const int loader_00013 = 2130837694;
            
            // aapt resource value: 0x7f0200bf
            public const int loader_00014 = 2130837695;
            
            // aapt resource value: 0x7f0200c0
            public const int loader_00015 = 2130837696;
            
            // aapt resource value: 0x7f0200c1
            public const int loader_00016 = 2130837697;
            
            // aapt resource value: 0x7f0200c2
            public const int loader_00017 = 2130837698;
            
            // aapt resource value: 0x7f0200c3
            public const int loader_00018 = 2130837699;
            
            // aapt resource value: 0x7f0200c4
            public const int loader_00019 = 2130837700;
            
            // aapt resource value: 0x7f0200c5
            public const int loader_00020 = 2130837701;
            
            // aapt resource value: 0x7f0200c6
            public const int loader_00021 = 2130837702;
            
            // aapt resource value: 0x7f0200c7
            public const int loader_00022 = 2130837703;
            
            // aapt resource value: 0x7f0200c8
            public const int loader_00023 = 2130837704;
            
            // aapt resource value: 0x7f0200c9
            public const int loader_00024 = 2130837705;
            
            // aapt resource value: 0x7f0200ca
            public const int loader_00025 = 2130837706;
            
            // aapt resource value: 0x7f0200cb
            public const int loader_00026 = 2130837707;
            
            // aapt resource value: 0x7f0200cc
            public const int loader_00027 = 2130837708;
            
            // aapt resource value: 0x7f0200cd
            public const int loader_00028 = 2130837709;
            
            // aapt resource value: 0x7f0200ce
            public const int loader_00029 = 2130837710;
            
            // aapt resource value: 0x7f0200cf
            public const int loader_00030 = 2130837711;
            
            // aapt resource value: 0x7f0200d0
            public const int loader_00031 = 2130837712;
            
            // aapt resource value: 0x7f0200d1
            public const int loader_00032 = 2130837713;
            
            // aapt resource value: 0x7f0200d2
            public const int loader_00033 = 2130837714;
            
            // aapt resource value: 0x7f0200d3
            public const int loader_00034 = 2130837715;
            
            // aapt resource value: 0x7f0200d4
            public const int loader_00035 = 2130837716;
            
            // aapt resource value: 0x7f0200d5
            public const int loader_00036 = 2130837717;
            
            // aapt resource value: 0x7f0200d6
            public const int loader_00037 = 2130837718;
            
            // aapt resource value: 0x7f0200d7
            public const int loader_00038 = 2130837719;
            
            // aapt resource value: 0x7f0200d8
            public const int loader_00039 = 2130837720;
            
            // aapt resource value: 0x7f0200d9
            public const int loader_00040 = 2130837721;
            
            // aapt resource value: 0x7f0200da
            public const int loader_00041 = 2130837722;
            
            // aapt resource value: 0x7f0200db
            public const int loader_00042 = 2130837723;
            
            // aapt resource value: 0x7f0200dc
            public const int loader_00043 = 2130837724;
            
            // aapt resource value: 0x7f0200dd
            public const int loader_00044 = 2130837725;
            
            // aapt resource value: 0x7f0200de
            public const int loader_00045 = 2130837726;
            
            // aapt resource value: 0x7f0200df
            public const int loader_00046 = 2130837727;
            
            // aapt resource value: 0x7f0200e0
            public const int loader_00047 = 2130837728;
            
            // aapt resource value: 0x7f0200e1
            public const int loader_00048 = 2130837729;
            
            // aapt resource value: 0x7f0200e2
            public const int loader_00049 = 2130837730;
            
            // aapt resource value: 0x7f0200e3
            public const int loader_00050 = 2130837731;
            
            // aapt resource value: 0x7f0200e4
            public const int loader_00051 = 2130837732;
            
            // aapt resource value: 0x7f0200e5
            public const int loader_00052 = 2130837733;
            
            // aapt resource value: 0x7f0200e6
            public const int loader_00053 = 2130837734;
            
            // aapt resource value: 0x7f0200e7
            public const int loader_00054 = 2130837735;
            
            // aapt resource value: 0x7f0200e8
            public const int loader_00055 = 2130837736;
            
            // aapt resource value: 0x7f0200e9
            public const int loader_00056 = 2130837737;
            
            // aapt resource value: 0x7f0200ea
            public const int loader_00057 = 2130837738;
            
            // aapt resource value: 0x7f0200eb
            public const int loader_00058 = 2130837739;
            
            // aapt resource value: 0x7f0200ec
            public const int loader_00059 = 2130837740;
            
            // aapt resource value: 0x7f0200ed
            public const int loader_animation = 2130837741;
            
            // aapt resource value: 0x7f0200ee
            public const int loader_photo = 2130837742;
            
            // aapt resource value: 0x7f0200ef
            public const int loader_photo_small = 2130837743;
            
            // aapt resource value: 0x7f0200f0
            public const int logo_hp_push = 2130837744;
            
            // aapt resource value: 0x7f0200f1
            public const int logo_intro = 2130837745;
            
            // aapt resource value: 0x7f0200f2
            public const int logout = 2130837746;
            
            // aapt resource value: 0x7f0200f3
            public const int mappa = 2130837747;
            
            // aapt resource value: 0x7f0200f4
            public const int mappa_en = 2130837748;
            
            // aapt resource value: 0x7f0200f5
            public const int message_view_corner = 2130837749;
            
            // aapt resource value: 0x7f0200f6
            public const int messenger_bubble_large_blue = 2130837750;
            
            // aapt resource value: 0x7f0200f7
            public const int messenger_bubble_large_white = 2130837751;
            
            // aapt resource value: 0x7f0200f8
            public const int messenger_bubble_small_blue = 2130837752;
            
            // aapt resource value: 0x7f0200f9
            public const int messenger_bubble_small_white = 2130837753;
            
            // aapt resource value: 0x7f0200fa
            public const int messenger_button_blue_bg_round = 2130837754;
            
            // aapt resource value: 0x7f0200fb
            public const int messenger_button_blue_bg_selector = 2130837755;
            
            // aapt resource value: 0x7f0200fc
            public const int messenger_button_send_round_shadow = 2130837756;
            
            // aapt resource value: 0x7f0200fd
            public const int messenger_button_white_bg_round = 2130837757;
            
            // aapt resource value: 0x7f0200fe
            public const int messenger_button_white_bg_selector = 2130837758;
            
            // aapt resource value: 0x7f0200ff
            public const int news = 2130837759;
            
            // aapt resource value: 0x7f020100
            public const int news_en = 2130837760;
            
            // aapt resource value: 0x7f020101
            public const int orario_treni = 2130837761;
            
            // aapt resource value: 0x7f020102
            public const int orario_treni_alert_en = 2130837762;
            
            // aapt resource value: 0x7f020103
            public const int orario_treni_alert_it = 2130837763;
            
            // aapt resource value: 0x7f020104
            public const int orario_treni_en = 2130837764;
            
            // aapt resource value: 0x7f020105
            public const int overlay = 2130837765;
            
            // aapt resource value: 0x7f020106
            public const int point01 = 2130837766;
            
            // aapt resource value: 0x7f020107
            public const int point02 = 2130837767;
            
            // aapt resource value: 0x7f020108
            public const int point03 = 2130837768;
            
            // aapt resource value: 0x7f020109
            public const int point04 = 2130837769;
            
            // aapt resource value: 0x7f02010a
            public const int point05 = 2130837770;
            
            // aapt resource value: 0x7f02010b
            public const int promotion_image = 2130837771;
            
            // aapt resource value: 0x7f02010c
            public const int promozioni = 2130837772;
            
            // aapt resource value: 0x7f02010d
            public const int promozioni_en = 2130837773;
            
            // aapt resource value: 0x7f02010e
            public const int pushpin = 2130837774;
            
            // aapt resource value: 0x7f02010f
            public const int rectangle = 2130837775;
            
            // aapt resource value: 0x7f020110
            public const int roma = 2130837776;
            
            // aapt resource value: 0x7f020111
            public const int rounded_black_corner = 2130837777;
            
            // aapt resource value: 0x7f020112
            public const int roundmask = 2130837778;
            
            // aapt resource value: 0x7f020113
            public const int sampleStation = 2130837779;
            
            // aapt resource value: 0x7f020114
            public const int separator = 2130837780;
            
            // aapt resource value: 0x7f020115
            public const int Shadow = 2130837781;
            
            // aapt resource value: 0x7f020116
            public const int shopping = 2130837782;
            
            // aapt resource value: 0x7f020117
            public const int SplashScreen = 2130837783;
            
            // aapt resource value: 0x7f020118
            public const int splashscreenandroid = 2130837784;
            
            // aapt resource value: 0x7f020119
            public const int station_leg = 2130837785;
            
            // aapt resource value: 0x7f02011a
            public const int station_point = 2130837786;
            
            // aapt resource value: 0x7f02011b
            public const int step01 = 2130837787;
            
            // aapt resource value: 0x7f02011c
            public const int step02 = 2130837788;
            
            // aapt resource value: 0x7f02011d
            public const int step03 = 2130837789;
            
            // aapt resource value: 0x7f02011e
            public const int step04 = 2130837790;
            
            // aapt resource value: 0x7f02011f
            public const int tutorial01 = 2130837791;
            
            // aapt resource value: 0x7f020120
            public const int tutorial02 = 2130837792;
            
            // aapt resource value: 0x7f020121
            public const int tutorial03 = 2130837793;
            
            // aapt resource value: 0x7f020122
            public const int tutorial04 = 2130837794;
            
            // aapt resource value: 0x7f020123
            public const int tutorial05 = 2130837795;
            
            // aapt resource value: 0x7f020124
            public const int user = 2130837796;
            
            // aapt resource value: 0x7f020125
            public const int Velina = 2130837797;
            
            // aapt resource value: 0x7f020126
            public const int wifi_connected = 2130837798;
            
            // aapt resource value: 0x7f020127
            public const int wifi_disconnected = 2130837799;
            
            // aapt resource value: 0x7f020128
            public const int yellow_corner_radius = 2130837800;
            
            // aapt resource value: 0x7f020129
            public const int AmiciPuntiOperativi = 2130837801;
            
            // aapt resource value: 0x7f02012a
            public const int AmiciPuntiSelezionati = 2130837802;
            
            // aapt resource value: 0x7f02012b
            public const int AroundLoader = 2130837803;
            
            // aapt resource value: 0x7f02012c
            public const int BulletIcon = 2130837804;
            
            // aapt resource value: 0x7f02012d
            public const int CrownIcon = 2130837805;
            
            // aapt resource value: 0x7f02012e
            public const int Default = 2130837806;
            
            // aapt resource value: 0x7f02012f
            public const int Ico_AroundStationSetting = 2130837807;
            
            // aapt resource value: 0x7f020130
            public const int Ico_Channel = 2130837808;
            
            // aapt resource value: 0x7f020131
            public const int Ico_Map = 2130837809;
            
            // aapt resource value: 0x7f020132
            public const int Ico_MapSetting = 2130837810;
            
            // aapt resource value: 0x7f020133
            public const int Ico_NetworkConnect = 2130837811;
            
            // aapt resource value: 0x7f020134
            public const int Ico_NewsAndEvents = 2130837812;
            
            // aapt resource value: 0x7f020135
            public const int Ico_PromotionSetting = 2130837813;
            
            // aapt resource value: 0x7f020136
            public const int Ico_Promotions = 2130837814;
            
            // aapt resource value: 0x7f020137
            public const int Ico_SelectStationSetting = 2130837815;
            
            // aapt resource value: 0x7f020138
            public const int Ico_SelectTrain = 2130837816;
            
            // aapt resource value: 0x7f020139
            public const int Ico_SelectedTrain = 2130837817;
            
            // aapt resource value: 0x7f02013a
            public const int Ico_Shopping = 2130837818;
            
            // aapt resource value: 0x7f02013b
            public const int Ico_ShoppingAndFood = 2130837819;
            
            // aapt resource value: 0x7f02013c
            public const int Ico_SliderHomepage = 2130837820;
            
            // aapt resource value: 0x7f02013d
            public const int Ico_SmallLogout = 2130837821;
            
            // aapt resource value: 0x7f02013e
            public const int Ico_TrainTimetable = 2130837822;
            
            // aapt resource value: 0x7f02013f
            public const int Ico_WifiSetting = 2130837823;
            
            // aapt resource value: 0x7f020140
            public const int ImageErrorLoading = 2130837824;
            
            // aapt resource value: 0x7f020141
            public const int ImageErrorLoadingWide = 2130837825;
            
            // aapt resource value: 0x7f020142
            public const int Images_PageIndex = 2130837826;
            
            // aapt resource value: 0x7f020143
            public const int Images_PageIndex_No = 2130837827;
            
            // aapt resource value: 0x7f020144
            public const int LoadingImage = 2130837828;
            
            // aapt resource value: 0x7f020145
            public const int SelectedCrownIcon = 2130837829;
            
            // aapt resource value: 0x7f020146
            public const int arrow_next = 2130837830;
            
            // aapt resource value: 0x7f020147
            public const int arrow_next_disabled = 2130837831;
            
            // aapt resource value: 0x7f020148
            public const int arrow_pointer_green = 2130837832;
            
            // aapt resource value: 0x7f020149
            public const int brand_placeholder = 2130837833;
            
            // aapt resource value: 0x7f02014a
            public const int calendar = 2130837834;
            
            // aapt resource value: 0x7f02014b
            public const int clock = 2130837835;
            
            // aapt resource value: 0x7f02014c
            public const int designimage = 2130837836;
            
            // aapt resource value: 0x7f02014d
            public const int dot_active = 2130837837;
            
            // aapt resource value: 0x7f02014e
            public const int dot_inactive = 2130837838;
            
            // aapt resource value: 0x7f02014f
            public const int email = 2130837839;
            
            // aapt resource value: 0x7f020150
            public const int fax = 2130837840;
            
            // aapt resource value: 0x7f020151
            public const int ic_action_info = 2130837841;
            
            // aapt resource value: 0x7f020152
            public const int icn_setting_select = 2130837842;
            
            // aapt resource value: 0x7f020153
            public const int icn_station_select = 2130837843;
            
            // aapt resource value: 0x7f020154
            public const int info_pay = 2130837844;
            
            // aapt resource value: 0x7f020155
            public const int livello_down_button = 2130837845;
            
            // aapt resource value: 0x7f020156
            public const int livello_down_disabled_button = 2130837846;
            
            // aapt resource value: 0x7f020157
            public const int livello_up_button = 2130837847;
            
            // aapt resource value: 0x7f020158
            public const int livello_up_disabled_button = 2130837848;
            
            // aapt resource value: 0x7f020159
            public const int markerpromo_off = 2130837849;
            
            // aapt resource value: 0x7f02015a
            public const int markerservice_off = 2130837850;
            
            // aapt resource value: 0x7f02015b
            public const int masterpass = 2130837851;
            
            // aapt resource value: 0x7f02015c
            public const int paybank = 2130837852;
            
            // aapt resource value: 0x7f02015d
            public const int paycheques = 2130837853;
            
            // aapt resource value: 0x7f02015e
            public const int paydiners = 2130837854;
            
            // aapt resource value: 0x7f02015f
            public const int percent = 2130837855;
            
            // aapt resource value: 0x7f020160
            public const int phone = 2130837856;
            
            // aapt resource value: 0x7f020161
            public const int picto_alarme_black = 2130837857;
            
            // aapt resource value: 0x7f020162
            public const int picto_alarme_on_black = 2130837858;
            
            // aapt resource value: 0x7f020163
            public const int pin_blue = 2130837859;
            
            // aapt resource value: 0x7f020164
            public const int pin_marker = 2130837860;
            
            // aapt resource value: 0x7f020165
            public const int pin_marker_legend = 2130837861;
            
            // aapt resource value: 0x7f020166
            public const int pin_orange = 2130837862;
            
            // aapt resource value: 0x7f020167
            public const int place = 2130837863;
            
            // aapt resource value: 0x7f020168
            public const int place2 = 2130837864;
            
            // aapt resource value: 0x7f020169
            public const int placeholder1 = 2130837865;
            
            // aapt resource value: 0x7f02016a
            public const int placeholder_details = 2130837866;
            
            // aapt resource value: 0x7f02016b
            public const int poi = 2130837867;
            
            // aapt resource value: 0x7f02016c
            public const int poi_hover = 2130837868;
            
            // aapt resource value: 0x7f02016d
            public const int point1 = 2130837869;
            
            // aapt resource value: 0x7f02016e
            public const int rounder_edit_text = 2130837870;
            
            // aapt resource value: 0x7f02016f
            public const int rounder_edit_text_border_selected = 2130837871;
            
            // aapt resource value: 0x7f020170
            public const int select_selected_area_button = 2130837872;
            
            // aapt resource value: 0x7f020171
            public const int select_unselect_area_button = 2130837873;
            
            // aapt resource value: 0x7f020172
            public const int selected_tag = 2130837874;
            
            // aapt resource value: 0x7f020173
            public const int site = 2130837875;
            
            // aapt resource value: 0x7f020174
            public const int slideshowdeselected = 2130837876;
            
            // aapt resource value: 0x7f020175
            public const int slideshowselected = 2130837877;
            
            // aapt resource value: 0x7f020176
            public const int store_location_icon = 2130837878;
            
            // aapt resource value: 0x7f020177
            public const int switch_off = 2130837879;
            
            // aapt resource value: 0x7f020178
            public const int switch_on = 2130837880;
            
            // aapt resource value: 0x7f020179
            public const int train = 2130837881;
            
            // aapt resource value: 0x7f02017a
            public const int verified = 2130837882;
            
            // aapt resource value: 0x7f02017b
            public const int whitedot = 2130837883;
            
            // aapt resource value: 0x7f02017c
            public const int whitedotselect = 2130837884;
            
            // aapt resource value: 0x7f02017d
            public const int wifiConnected = 2130837885;
            
            // aapt resource value: 0x7f02017e
            public const int wifiDisconnected = 2130837886;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Id {
            
            // aapt resource value: 0x7f0a00e7
            public const int ArrivalLabel = 2131362023;
            
            // aapt resource value: 0x7f0a0020
            public const int ButtonBack = 2131361824;
            
            // aapt resource value: 0x7f0a00cf
            public const int ButtonNoMarketing = 2131361999;
            
            // aapt resource value: 0x7f0a00c7
            public const int ButtonNoPrivacyShopping = 2131361991;
            
            // aapt resource value: 0x7f0a00cd
            public const int ButtonYesMarketing = 2131361997;
            
            // aapt resource value: 0x7f0a00c5
            public const int ButtonYesPrivacyShopping = 2131361989;
            
            // aapt resource value: 0x7f0a00f1
            public const int CercaText = 2131362033;
            
            // aapt resource value: 0x7f0a0100
            public const int City = 2131362048;
            
            // aapt resource value: 0x7f0a007f
            public const int CitySpinner = 2131361919;
            
            // aapt resource value: 0x7f0a009c
            public const int Data = 2131361948;
            
            // aapt resource value: 0x7f0a00fb
            public const int DateLabel = 2131362043;
            
            // aapt resource value: 0x7f0a00fc
            public const int DateTextView = 2131362044;
            
            // aapt resource value: 0x7f0a0105
            public const int DelayLabel = 2131362053;
            
            // aapt resource value: 0x7f0a0106
            public const int DelayTextView = 2131362054;
            
            // aapt resource value: 0x7f0a00e6
            public const int DepartureLabel = 2131362022;
            
            // aapt resource value: 0x7f0a012b
            public const int Description = 2131362091;
            
            // aapt resource value: 0x7f0a0048
            public const int DescriptionNewsLayout = 2131361864;
            
            // aapt resource value: 0x7f0a00fe
            public const int ExpiryLabel = 2131362046;
            
            // aapt resource value: 0x7f0a00ff
            public const int ExpiryTextView = 2131362047;
            
            // aapt resource value: 0x7f0a010c
            public const int Floor = 2131362060;
            
            // aapt resource value: 0x7f0a00f8
            public const int FloorLabel = 2131362040;
            
            // aapt resource value: 0x7f0a00f9
            public const int FloorTextView = 2131362041;
            
            // aapt resource value: 0x7f0a00d6
            public const int Hour = 2131362006;
            
            // aapt resource value: 0x7f0a0130
            public const int HowToConnectLabel = 2131362096;
            
            // aapt resource value: 0x7f0a0097
            public const int Image = 2131361943;
            
            // aapt resource value: 0x7f0a0044
            public const int ImageAndTitleNewsLayout = 2131361860;
            
            // aapt resource value: 0x7f0a00d7
            public const int Info = 2131362007;
            
            // aapt resource value: 0x7f0a00b8
            public const int IsNew = 2131361976;
            
            // aapt resource value: 0x7f0a011a
            public const int Label = 2131362074;
            
            // aapt resource value: 0x7f0a00e0
            public const int List = 2131362016;
            
            // aapt resource value: 0x7f0a0096
            public const int ListNews = 2131361942;
            
            // aapt resource value: 0x7f0a00b7
            public const int ListPromotion = 2131361975;
            
            // aapt resource value: 0x7f0a002a
            public const int ListStations = 2131361834;
            
            // aapt resource value: 0x7f0a0059
            public const int ListUserMenu = 2131361881;
            
            // aapt resource value: 0x7f0a0055
            public const int ListUserSettings = 2131361877;
            
            // aapt resource value: 0x7f0a0070
            public const int LoadingImage = 2131361904;
            
            // aapt resource value: 0x7f0a0071
            public const int LoadingInfoLabel = 2131361905;
            
            // aapt resource value: 0x7f0a0077
            public const int LostPasswordLabel = 2131361911;
            
            // aapt resource value: 0x7f0a0078
            public const int MainLayout = 2131361912;
            
            // aapt resource value: 0x7f0a00a5
            public const int MapImage = 2131361957;
            
            // aapt resource value: 0x7f0a00aa
            public const int Name = 2131361962;
            
            // aapt resource value: 0x7f0a00fa
            public const int NewsDetail = 2131362042;
            
            // aapt resource value: 0x7f0a00e3
            public const int NextStation = 2131362019;
            
            // aapt resource value: 0x7f0a00f4
            public const int NoResult = 2131362036;
            
            // aapt resource value: 0x7f0a0074
            public const int OrLabel = 2131361908;
            
            // aapt resource value: 0x7f0a00a9
            public const int PreferenceImage = 2131361961;
            
            // aapt resource value: 0x7f0a00bc
            public const int PreferencesList = 2131361980;
            
            // aapt resource value: 0x7f0a00fd
            public const int PromoDetail = 2131362045;
            
            // aapt resource value: 0x7f0a00b5
            public const int PromozioniLabel = 2131361973;
            
            // aapt resource value: 0x7f0a007e
            public const int ProvinceSpinner = 2131361918;
            
            // aapt resource value: 0x7f0a0101
            public const int SYMEDORDetail = 2131362049;
            
            // aapt resource value: 0x7f0a0109
            public const int SelectStationButton = 2131362057;
            
            // aapt resource value: 0x7f0a0110
            public const int ServiziLabel = 2131362064;
            
            // aapt resource value: 0x7f0a00a0
            public const int ShopLabel = 2131361952;
            
            // aapt resource value: 0x7f0a010f
            public const int ShoppingLabel = 2131362063;
            
            // aapt resource value: 0x7f0a00f3
            public const int StartingPointList = 2131362035;
            
            // aapt resource value: 0x7f0a00d8
            public const int Station = 2131362008;
            
            // aapt resource value: 0x7f0a011f
            public const int StationImage = 2131362079;
            
            // aapt resource value: 0x7f0a00e4
            public const int StationList = 2131362020;
            
            // aapt resource value: 0x7f0a00bf
            public const int StationsList = 2131361983;
            
            // aapt resource value: 0x7f0a012f
            public const int StatusLabel = 2131362095;
            
            // aapt resource value: 0x7f0a00f7
            public const int StoreDetail = 2131362039;
            
            // aapt resource value: 0x7f0a011e
            public const int StoreFloor = 2131362078;
            
            // aapt resource value: 0x7f0a011d
            public const int StoreName = 2131362077;
            
            // aapt resource value: 0x7f0a010d
            public const int StorePosition = 2131362061;
            
            // aapt resource value: 0x7f0a009a
            public const int Subtitle = 2131361946;
            
            // aapt resource value: 0x7f0a00df
            public const int SuggestionList = 2131362015;
            
            // aapt resource value: 0x7f0a00de
            public const int SuggestionText = 2131362014;
            
            // aapt resource value: 0x7f0a0098
            public const int Text = 2131361944;
            
            // aapt resource value: 0x7f0a012a
            public const int Time = 2131362090;
            
            // aapt resource value: 0x7f0a0099
            public const int Title = 2131361945;
            
            // aapt resource value: 0x7f0a00f6
            public const int TitleTextView = 2131362038;
            
            // aapt resource value: 0x7f0a00da
            public const int TrackNumber = 2131362010;
            
            // aapt resource value: 0x7f0a0103
            public const int TrackNumberLabel = 2131362051;
            
            // aapt resource value: 0x7f0a0104
            public const int TrackNumberTextView = 2131362052;
            
            // aapt resource value: 0x7f0a00d9
            public const int TrainNumber = 2131362009;
            
            // aapt resource value: 0x7f0a0102
            public const int TrainNumberTextView = 2131362050;
            
            // aapt resource value: 0x7f0a00f5
            public const int TypeImageView = 2131362037;
            
            // aapt resource value: 0x7f0a011c
            public const int TypeStore = 2131362076;
            
            // aapt resource value: 0x7f0a0114
            public const int adMobLayout = 2131362068;
            
            // aapt resource value: 0x7f0a0000
            public const int adjust_height = 2131361792;
            
            // aapt resource value: 0x7f0a0001
            public const int adjust_width = 2131361793;
            
            // aapt resource value: 0x7f0a00e1
            public const int alarmLayout = 2131362017;
            
            // aapt resource value: 0x7f0a00e2
            public const int alertButton = 2131362018;
            
            // aapt resource value: 0x7f0a00d4
            public const int alertOffButton = 2131362004;
            
            // aapt resource value: 0x7f0a0072
            public const int authButton = 2131361906;
            
            // aapt resource value: 0x7f0a0006
            public const int auto = 2131361798;
            
            // aapt resource value: 0x7f0a0014
            public const int automatic = 2131361812;
            
            // aapt resource value: 0x7f0a0029
            public const int backButton = 2131361833;
            
            // aapt resource value: 0x7f0a0117
            public const int backButtonChangeFloor = 2131362071;
            
            // aapt resource value: 0x7f0a000e
            public const int bottom = 2131361806;
            
            // aapt resource value: 0x7f0a000c
            public const int box_count = 2131361804;
            
            // aapt resource value: 0x7f0a0127
            public const int brandImage = 2131362087;
            
            // aapt resource value: 0x7f0a003f
            public const int browseButton = 2131361855;
            
            // aapt resource value: 0x7f0a0040
            public const int browseButtonLabel = 2131361856;
            
            // aapt resource value: 0x7f0a000d
            public const int button = 2131361805;
            
            // aapt resource value: 0x7f0a0080
            public const int buttonChangePassword = 2131361920;
            
            // aapt resource value: 0x7f0a0083
            public const int buttonStep2 = 2131361923;
            
            // aapt resource value: 0x7f0a00bd
            public const int buttonstep3 = 2131361981;
            
            // aapt resource value: 0x7f0a00c0
            public const int buttonstep4 = 2131361984;
            
            // aapt resource value: 0x7f0a00d1
            public const int buttonsteppreference = 2131362001;
            
            // aapt resource value: 0x7f0a0107
            public const int carouselviewpager = 2131362055;
            
            // aapt resource value: 0x7f0a0011
            public const int center = 2131361809;
            
            // aapt resource value: 0x7f0a0111
            public const int cercaShopServiceText = 2131362065;
            
            // aapt resource value: 0x7f0a011b
            public const int cercaText = 2131362075;
            
            // aapt resource value: 0x7f0a009e
            public const int chooseFloorLabel = 2131361950;
            
            // aapt resource value: 0x7f0a00eb
            public const int clearTrainDestinationTextButton = 2131362027;
            
            // aapt resource value: 0x7f0a00e9
            public const int clearTrainNumberTextButton = 2131362025;
            
            // aapt resource value: 0x7f0a00d3
            public const int clockImageView = 2131362003;
            
            // aapt resource value: 0x7f0a001c
            public const int closeButton = 2131361820;
            
            // aapt resource value: 0x7f0a00ae
            public const int closeMap = 2131361966;
            
            // aapt resource value: 0x7f0a005e
            public const int closeMessageViewButton = 2131361886;
            
            // aapt resource value: 0x7f0a009f
            public const int closeOverlay = 2131361951;
            
            // aapt resource value: 0x7f0a00af
            public const int closeOverlayGallery = 2131361967;
            
            // aapt resource value: 0x7f0a00b6
            public const int closeOverlayLayoutMap = 2131361974;
            
            // aapt resource value: 0x7f0a0092
            public const int closeShare = 2131361938;
            
            // aapt resource value: 0x7f0a007c
            public const int cognomeEditText = 2131361916;
            
            // aapt resource value: 0x7f0a0030
            public const int com_facebook_body_frame = 2131361840;
            
            // aapt resource value: 0x7f0a0032
            public const int com_facebook_button_xout = 2131361842;
            
            // aapt resource value: 0x7f0a002e
            public const int com_facebook_fragment_container = 2131361838;
            
            // aapt resource value: 0x7f0a002f
            public const int com_facebook_login_activity_progress_bar = 2131361839;
            
            // aapt resource value: 0x7f0a0034
            public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131361844;
            
            // aapt resource value: 0x7f0a0033
            public const int com_facebook_tooltip_bubble_view_text_body = 2131361843;
            
            // aapt resource value: 0x7f0a0031
            public const int com_facebook_tooltip_bubble_view_top_pointer = 2131361841;
            
            // aapt resource value: 0x7f0a0027
            public const int confirmButton = 2131361831;
            
            // aapt resource value: 0x7f0a0024
            public const int confirmNewPasswordEditText = 2131361828;
            
            // aapt resource value: 0x7f0a00ca
            public const int consensoLabel = 2131361994;
            
            // aapt resource value: 0x7f0a00a2
            public const int currFloor = 2131361954;
            
            // aapt resource value: 0x7f0a00a6
            public const int currentFloorButton = 2131361958;
            
            // aapt resource value: 0x7f0a00a7
            public const int currentFloorText = 2131361959;
            
            // aapt resource value: 0x7f0a0022
            public const int currentPasswordEditText = 2131361826;
            
            // aapt resource value: 0x7f0a0007
            public const int dark = 2131361799;
            
            // aapt resource value: 0x7f0a009b
            public const int dataLabel = 2131361947;
            
            // aapt resource value: 0x7f0a007d
            public const int dataNascitaEditText = 2131361917;
            
            // aapt resource value: 0x7f0a0036
            public const int descriptionLabel = 2131361846;
            
            // aapt resource value: 0x7f0a0088
            public const int descriptiondetail = 2131361928;
            
            // aapt resource value: 0x7f0a00b0
            public const int detailView = 2131361968;
            
            // aapt resource value: 0x7f0a0015
            public const int display_always = 2131361813;
            
            // aapt resource value: 0x7f0a0075
            public const int emailEditText = 2131361909;
            
            // aapt resource value: 0x7f0a0038
            public const int emailText = 2131361848;
            
            // aapt resource value: 0x7f0a0113
            public const int endSearchButton = 2131362067;
            
            // aapt resource value: 0x7f0a00b9
            public const int expiryLabel = 2131361977;
            
            // aapt resource value: 0x7f0a0093
            public const int fbShare = 2131361939;
            
            // aapt resource value: 0x7f0a00b1
            public const int galleryImageSliderPager = 2131361969;
            
            // aapt resource value: 0x7f0a0041
            public const int galleryLayout = 2131361857;
            
            // aapt resource value: 0x7f0a0124
            public const int goHomeButton = 2131362084;
            
            // aapt resource value: 0x7f0a00b4
            public const int goToMapButton = 2131361972;
            
            // aapt resource value: 0x7f0a010b
            public const int goToPlanButton = 2131362059;
            
            // aapt resource value: 0x7f0a00ba
            public const int gotoButton = 2131361978;
            
            // aapt resource value: 0x7f0a0135
            public const int gotoLogin = 2131362101;
            
            // aapt resource value: 0x7f0a0057
            public const int homeNewsSliderPager = 2131361879;
            
            // aapt resource value: 0x7f0a005b
            public const int homeUserDetailSliderButton = 2131361883;
            
            // aapt resource value: 0x7f0a005a
            public const int homeUserMenuButton = 2131361882;
            
            // aapt resource value: 0x7f0a0056
            public const int homepage = 2131361878;
            
            // aapt resource value: 0x7f0a00d5
            public const int hourLayout = 2131362005;
            
            // aapt resource value: 0x7f0a0068
            public const int icon = 2131361896;
            
            // aapt resource value: 0x7f0a0003
            public const int icon_only = 2131361795;
            
            // aapt resource value: 0x7f0a00dd
            public const int imageAlert = 2131362013;
            
            // aapt resource value: 0x7f0a00ad
            public const int imageMap = 2131361965;
            
            // aapt resource value: 0x7f0a0045
            public const int imageNews = 2131361861;
            
            // aapt resource value: 0x7f0a0134
            public const int imagePoint = 2131362100;
            
            // aapt resource value: 0x7f0a012e
            public const int imageSelect = 2131362094;
            
            // aapt resource value: 0x7f0a002d
            public const int imageSelectStation = 2131361837;
            
            // aapt resource value: 0x7f0a012c
            public const int imageSetting = 2131362092;
            
            // aapt resource value: 0x7f0a002b
            public const int imageStation = 2131361835;
            
            // aapt resource value: 0x7f0a0042
            public const int imageView = 2131361858;
            
            // aapt resource value: 0x7f0a0079
            public const int imageView1 = 2131361913;
            
            // aapt resource value: 0x7f0a0119
            public const int imageView2 = 2131362073;
            
            // aapt resource value: 0x7f0a003d
            public const int imageViewLogo = 2131361853;
            
            // aapt resource value: 0x7f0a0133
            public const int imageWizard = 2131362099;
            
            // aapt resource value: 0x7f0a0085
            public const int imagedetail = 2131361925;
            
            // aapt resource value: 0x7f0a0089
            public const int infoLayout = 2131361929;
            
            // aapt resource value: 0x7f0a008a
            public const int infoList = 2131361930;
            
            // aapt resource value: 0x7f0a00db
            public const int infoStopsButton = 2131362011;
            
            // aapt resource value: 0x7f0a00dc
            public const int infoStopsButtonLabel = 2131362012;
            
            // aapt resource value: 0x7f0a000f
            public const int inline = 2131361807;
            
            // aapt resource value: 0x7f0a00bb
            public const int interessiLabel = 2131361979;
            
            // aapt resource value: 0x7f0a003c
            public const int inviaContattiButton = 2131361852;
            
            // aapt resource value: 0x7f0a00e5
            public const int labelHeader = 2131362021;
            
            // aapt resource value: 0x7f0a0017
            public const int large = 2131361815;
            
            // aapt resource value: 0x7f0a0012
            public const int left = 2131361810;
            
            // aapt resource value: 0x7f0a0008
            public const int light = 2131361800;
            
            // aapt resource value: 0x7f0a001b
            public const int linearLayout1 = 2131361819;
            
            // aapt resource value: 0x7f0a00cc
            public const int linearLayout2 = 2131361996;
            
            // aapt resource value: 0x7f0a00c9
            public const int linearLayout3 = 2131361993;
            
            // aapt resource value: 0x7f0a00c4
            public const int linearLayout8 = 2131361988;
            
            // aapt resource value: 0x7f0a00c2
            public const int linearLayout9 = 2131361986;
            
            // aapt resource value: 0x7f0a0053
            public const int loginButton = 2131361875;
            
            // aapt resource value: 0x7f0a0073
            public const int loginFacebookButton = 2131361907;
            
            // aapt resource value: 0x7f0a0052
            public const int loginRegisterPanel = 2131361874;
            
            // aapt resource value: 0x7f0a00a4
            public const int mapLayout = 2131361956;
            
            // aapt resource value: 0x7f0a003e
            public const int message = 2131361854;
            
            // aapt resource value: 0x7f0a001a
            public const int messageLabel = 2131361818;
            
            // aapt resource value: 0x7f0a0039
            public const int messageText = 2131361849;
            
            // aapt resource value: 0x7f0a005d
            public const int messageViewLayout = 2131361885;
            
            // aapt resource value: 0x7f0a0084
            public const int messenger_send_button = 2131361924;
            
            // aapt resource value: 0x7f0a012d
            public const int nameSetting = 2131362093;
            
            // aapt resource value: 0x7f0a002c
            public const int nameStation = 2131361836;
            
            // aapt resource value: 0x7f0a0037
            public const int nameText = 2131361847;
            
            // aapt resource value: 0x7f0a0016
            public const int never_display = 2131361814;
            
            // aapt resource value: 0x7f0a0023
            public const int newPasswordEditText = 2131361827;
            
            // aapt resource value: 0x7f0a0095
            public const int newsListLayout = 2131361941;
            
            // aapt resource value: 0x7f0a00a3
            public const int nextFloor = 2131361955;
            
            // aapt resource value: 0x7f0a0125
            public const int noButton = 2131362085;
            
            // aapt resource value: 0x7f0a00d0
            public const int noConsensoLabel = 2131362000;
            
            // aapt resource value: 0x7f0a00c8
            public const int noPrivacyLabel = 2131361992;
            
            // aapt resource value: 0x7f0a007b
            public const int nomeEditText = 2131361915;
            
            // aapt resource value: 0x7f0a0002
            public const int none = 2131361794;
            
            // aapt resource value: 0x7f0a0018
            public const int normal = 2131361816;
            
            // aapt resource value: 0x7f0a0009
            public const int open_graph = 2131361801;
            
            // aapt resource value: 0x7f0a0123
            public const int orLabel = 2131362083;
            
            // aapt resource value: 0x7f0a009d
            public const int overlayLayout = 2131361949;
            
            // aapt resource value: 0x7f0a00ab
            public const int overlayLayoutMap = 2131361963;
            
            // aapt resource value: 0x7f0a00a8
            public const int overlayLoader = 2131361960;
            
            // aapt resource value: 0x7f0a00ac
            public const int overlayMap = 2131361964;
            
            // aapt resource value: 0x7f0a000a
            public const int page = 2131361802;
            
            // aapt resource value: 0x7f0a0058
            public const int page_controller = 2131361880;
            
            // aapt resource value: 0x7f0a0076
            public const int passwordEditText = 2131361910;
            
            // aapt resource value: 0x7f0a0069
            public const int pay1 = 2131361897;
            
            // aapt resource value: 0x7f0a006a
            public const int pay2 = 2131361898;
            
            // aapt resource value: 0x7f0a006b
            public const int pay3 = 2131361899;
            
            // aapt resource value: 0x7f0a006c
            public const int pay4 = 2131361900;
            
            // aapt resource value: 0x7f0a006d
            public const int pay5 = 2131361901;
            
            // aapt resource value: 0x7f0a00cb
            public const int personalDataLabelLink = 2131361995;
            
            // aapt resource value: 0x7f0a00ee
            public const int point = 2131362030;
            
            // aapt resource value: 0x7f0a00ed
            public const int point_leg_up = 2131362029;
            
            // aapt resource value: 0x7f0a00ef
            public const int pont_leg_down = 2131362031;
            
            // aapt resource value: 0x7f0a00be
            public const int preferitiLabel = 2131361982;
            
            // aapt resource value: 0x7f0a00a1
            public const int prevFloor = 2131361953;
            
            // aapt resource value: 0x7f0a0082
            public const int privacyLabel = 2131361922;
            
            // aapt resource value: 0x7f0a00c3
            public const int privacyLabelLink = 2131361987;
            
            // aapt resource value: 0x7f0a003a
            public const int privacyPolicyLabel = 2131361850;
            
            // aapt resource value: 0x7f0a003b
            public const int privacyPolicyLinkLabel = 2131361851;
            
            // aapt resource value: 0x7f0a0128
            public const int promotionLayout = 2131362088;
            
            // aapt resource value: 0x7f0a0129
            public const int promotionList = 2131362089;
            
            // aapt resource value: 0x7f0a0081
            public const int rePasswordEditText = 2131361921;
            
            // aapt resource value: 0x7f0a0054
            public const int registerButton = 2131361876;
            
            // aapt resource value: 0x7f0a00ec
            public const int symedorListsPager = 2131362028;
            
            // aapt resource value: 0x7f0a0013
            public const int right = 2131361811;
            
            // aapt resource value: 0x7f0a001d
            public const int root = 2131361821;
            
            // aapt resource value: 0x7f0a010a
            public const int scrollPage = 2131362058;
            
            // aapt resource value: 0x7f0a00c1
            public const int scrollView1 = 2131361985;
            
            // aapt resource value: 0x7f0a005c
            public const int searchButton = 2131361884;
            
            // aapt resource value: 0x7f0a00ea
            public const int searchByTrainDestinationEditText = 2131362026;
            
            // aapt resource value: 0x7f0a00e8
            public const int searchByTrainNumberEditText = 2131362024;
            
            // aapt resource value: 0x7f0a0112
            public const int searchTextArrowButton = 2131362066;
            
            // aapt resource value: 0x7f0a00f2
            public const int searchTextButton = 2131362034;
            
            // aapt resource value: 0x7f0a010e
            public const int sectionTab = 2131362062;
            
            // aapt resource value: 0x7f0a0108
            public const int selectStationLabel = 2131362056;
            
            // aapt resource value: 0x7f0a004c
            public const int settingsButton = 2131361868;
            
            // aapt resource value: 0x7f0a0090
            public const int share = 2131361936;
            
            // aapt resource value: 0x7f0a008c
            public const int shareFacebook = 2131361932;
            
            // aapt resource value: 0x7f0a008d
            public const int shareFacebookNew = 2131361933;
            
            // aapt resource value: 0x7f0a008b
            public const int shareLayout = 2131361931;
            
            // aapt resource value: 0x7f0a008f
            public const int shareTwitter = 2131361935;
            
            // aapt resource value: 0x7f0a008e
            public const int shareTwitterNew = 2131361934;
            
            // aapt resource value: 0x7f0a0091
            public const int shareViewLayout = 2131361937;
            
            // aapt resource value: 0x7f0a0118
            public const int shopStoreLink = 2131362072;
            
            // aapt resource value: 0x7f0a0115
            public const int shoppingListsPager = 2131362069;
            
            // aapt resource value: 0x7f0a0025
            public const int showPasswordCheckBox = 2131361829;
            
            // aapt resource value: 0x7f0a00ce
            public const int siConsensoLabel = 2131361998;
            
            // aapt resource value: 0x7f0a00c6
            public const int siPrivacyLabel = 2131361990;
            
            // aapt resource value: 0x7f0a0019
            public const int small = 2131361817;
            
            // aapt resource value: 0x7f0a0004
            public const int standard = 2131361796;
            
            // aapt resource value: 0x7f0a001e
            public const int stationImage = 2131361822;
            
            // aapt resource value: 0x7f0a00f0
            public const int stationName = 2131362032;
            
            // aapt resource value: 0x7f0a0061
            public const int step1Subtitle = 2131361889;
            
            // aapt resource value: 0x7f0a0060
            public const int step1Title = 2131361888;
            
            // aapt resource value: 0x7f0a0064
            public const int step2Subtitle = 2131361892;
            
            // aapt resource value: 0x7f0a0063
            public const int step2Title = 2131361891;
            
            // aapt resource value: 0x7f0a0067
            public const int step3Subtitle = 2131361895;
            
            // aapt resource value: 0x7f0a0066
            public const int step3Title = 2131361894;
            
            // aapt resource value: 0x7f0a00b3
            public const int storeLink = 2131361971;
            
            // aapt resource value: 0x7f0a00b2
            public const int storeLinkLayout = 2131361970;
            
            // aapt resource value: 0x7f0a0087
            public const int subtitledetail = 2131361927;
            
            // aapt resource value: 0x7f0a0021
            public const int term_entry = 2131361825;
            
            // aapt resource value: 0x7f0a001f
            public const int text = 2131361823;
            
            // aapt resource value: 0x7f0a006f
            public const int textBottom = 2131361903;
            
            // aapt resource value: 0x7f0a0137
            public const int textDescription = 2131362103;
            
            // aapt resource value: 0x7f0a0049
            public const int textNewsDescription = 2131361865;
            
            // aapt resource value: 0x7f0a0047
            public const int textNewsSubtitle = 2131361863;
            
            // aapt resource value: 0x7f0a0046
            public const int textNewsTitle = 2131361862;
            
            // aapt resource value: 0x7f0a0136
            public const int textTitle = 2131362102;
            
            // aapt resource value: 0x7f0a006e
            public const int textTop = 2131361902;
            
            // aapt resource value: 0x7f0a007a
            public const int textView1 = 2131361914;
            
            // aapt resource value: 0x7f0a00d2
            public const int timeLabel = 2131362002;
            
            // aapt resource value: 0x7f0a004d
            public const int timeText = 2131361869;
            
            // aapt resource value: 0x7f0a0116
            public const int timeTextChangeFloor = 2131362070;
            
            // aapt resource value: 0x7f0a0035
            public const int titleLabel = 2131361845;
            
            // aapt resource value: 0x7f0a0028
            public const int titleTextView = 2131361832;
            
            // aapt resource value: 0x7f0a0086
            public const int titledetail = 2131361926;
            
            // aapt resource value: 0x7f0a0010
            public const int top = 2131361808;
            
            // aapt resource value: 0x7f0a0094
            public const int twShare = 2131361940;
            
            // aapt resource value: 0x7f0a000b
            public const int unknown = 2131361803;
            
            // aapt resource value: 0x7f0a0051
            public const int userCityText = 2131361873;
            
            // aapt resource value: 0x7f0a004f
            public const int userImage = 2131361871;
            
            // aapt resource value: 0x7f0a004e
            public const int userLayout = 2131361870;
            
            // aapt resource value: 0x7f0a0050
            public const int userNameText = 2131361872;
            
            // aapt resource value: 0x7f0a004b
            public const int userProfileLayout = 2131361867;
            
            // aapt resource value: 0x7f0a004a
            public const int userpage = 2131361866;
            
            // aapt resource value: 0x7f0a0043
            public const int velinaView = 2131361859;
            
            // aapt resource value: 0x7f0a0026
            public const int warningLabel = 2131361830;
            
            // aapt resource value: 0x7f0a0005
            public const int wide = 2131361797;
            
            // aapt resource value: 0x7f0a0131
            public const int wifiHelpListsPager = 2131362097;
            
            // aapt resource value: 0x7f0a0120
            public const int wifiStatus = 2131362080;
            
            // aapt resource value: 0x7f0a0122
            public const int wifiStatusSubtitle = 2131362082;
            
            // aapt resource value: 0x7f0a0121
            public const int wifiStatusTitle = 2131362081;
            
            // aapt resource value: 0x7f0a005f
            public const int wifi_step1 = 2131361887;
            
            // aapt resource value: 0x7f0a0062
            public const int wifi_step2 = 2131361890;
            
            // aapt resource value: 0x7f0a0065
            public const int wifi_step3 = 2131361893;
            
            // aapt resource value: 0x7f0a0132
            public const int wizardsPager = 2131362098;
            
            // aapt resource value: 0x7f0a0126
            public const int yesButton = 2131362086;
            
            // aapt resource value: 0x7f0a0138
            public const int ClearTrainDestinationTextButton = 2131362104;
            
            // aapt resource value: 0x7f0a0139
            public const int ClearTrainNumberTextButton = 2131362105;
            
            // aapt resource value: 0x7f0a013a
            public const int DataLabel = 2131362106;
            
            // aapt resource value: 0x7f0a013b
            public const int DateContainer = 2131362107;
            
            // aapt resource value: 0x7f0a013c
            public const int DateText = 2131362108;
            
            // aapt resource value: 0x7f0a013d
            public const int DelayText = 2131362109;
            
            // aapt resource value: 0x7f0a013e
            public const int DescriptionTextView = 2131362110;
            
            // aapt resource value: 0x7f0a013f
            public const int DetailsContainer = 2131362111;
            
            // aapt resource value: 0x7f0a0140
            public const int EndSearchButton = 2131362112;
            
            // aapt resource value: 0x7f0a0141
            public const int ExpiryContainer = 2131362113;
            
            // aapt resource value: 0x7f0a0142
            public const int ExpiryDateText = 2131362114;
            
            // aapt resource value: 0x7f0a0143
            public const int FloorContainer = 2131362115;
            
            // aapt resource value: 0x7f0a0144
            public const int FloorNumber = 2131362116;
            
            // aapt resource value: 0x7f0a0145
            public const int FloorText = 2131362117;
            
            // aapt resource value: 0x7f0a0146
            public const int GoToMapPromotion = 2131362118;
            
            // aapt resource value: 0x7f0a0147
            public const int GoToStoreLink = 2131362119;
            
            // aapt resource value: 0x7f0a0148
            public const int IconImage = 2131362120;
            
            // aapt resource value: 0x7f0a0149
            public const int ImageDetailView = 2131362121;
            
            // aapt resource value: 0x7f0a014a
            public const int ImagePoint = 2131362122;
            
            // aapt resource value: 0x7f0a014b
            public const int ImageType = 2131362123;
            
            // aapt resource value: 0x7f0a014c
            public const int LayoutMap = 2131362124;
            
            // aapt resource value: 0x7f0a014d
            public const int LayoutOverlay = 2131362125;
            
            // aapt resource value: 0x7f0a014e
            public const int ListViewInfoItems = 2131362126;
            
            // aapt resource value: 0x7f0a014f
            public const int NextStep = 2131362127;
            
            // aapt resource value: 0x7f0a0150
            public const int OverlayLayout = 2131362128;
            
            // aapt resource value: 0x7f0a0151
            public const int OverlayLayoutMap = 2131362129;
            
            // aapt resource value: 0x7f0a0152
            public const int OverlayMap = 2131362130;
            
            // aapt resource value: 0x7f0a0153
            public const int PaymentImage1 = 2131362131;
            
            // aapt resource value: 0x7f0a0154
            public const int PaymentImage2 = 2131362132;
            
            // aapt resource value: 0x7f0a0155
            public const int PaymentImage3 = 2131362133;
            
            // aapt resource value: 0x7f0a0156
            public const int PaymentImage4 = 2131362134;
            
            // aapt resource value: 0x7f0a0157
            public const int PaymentImage5 = 2131362135;
            
            // aapt resource value: 0x7f0a0158
            public const int PlatformLabel = 2131362136;
            
            // aapt resource value: 0x7f0a0159
            public const int PointImage = 2131362137;
            
            // aapt resource value: 0x7f0a015a
            public const int PreferenceListView = 2131362138;
            
            // aapt resource value: 0x7f0a015b
            public const int PromoBadge = 2131362139;
            
            // aapt resource value: 0x7f0a015c
            public const int PromoImage = 2131362140;
            
            // aapt resource value: 0x7f0a015d
            public const int PromoName = 2131362141;
            
            // aapt resource value: 0x7f0a015e
            public const int PromotionImage = 2131362142;
            
            // aapt resource value: 0x7f0a015f
            public const int PromotionText = 2131362143;
            
            // aapt resource value: 0x7f0a0160
            public const int StationsListView = 2131362144;
            
            // aapt resource value: 0x7f0a0161
            public const int SubTitleTextView = 2131362145;
            
            // aapt resource value: 0x7f0a0162
            public const int TimeText = 2131362146;
            
            // aapt resource value: 0x7f0a0163
            public const int TitleLabel = 2131362147;
            
            // aapt resource value: 0x7f0a0164
            public const int TitleText = 2131362148;
            
            // aapt resource value: 0x7f0a0165
            public const int TrackLabel = 2131362149;
            
            // aapt resource value: 0x7f0a0166
            public const int TrackNumberText = 2131362150;
            
            // aapt resource value: 0x7f0a0167
            public const int TrainNumberText = 2131362151;
            
            // aapt resource value: 0x7f0a0168
            public const int TrainStation = 2131362152;
            
            // aapt resource value: 0x7f0a0169
            public const int UserMenuPane = 2131362153;
            
            // aapt resource value: 0x7f0a016a
            public const int WizardDescription = 2131362154;
            
            // aapt resource value: 0x7f0a016b
            public const int WizardImage = 2131362155;
            
            // aapt resource value: 0x7f0a016c
            public const int WizardPager = 2131362156;
            
            // aapt resource value: 0x7f0a016d
            public const int WizardText = 2131362157;
            
            // aapt resource value: 0x7f0a016e
            public const int arrivalLabel = 2131362158;
            
            // aapt resource value: 0x7f0a016f
            public const int btnCloseOverlayGeolocation = 2131362159;
            
            // aapt resource value: 0x7f0a0170
            public const int buttonBack = 2131362160;
            
            // aapt resource value: 0x7f0a0171
            public const int buttonBrowse = 2131362161;
            
            // aapt resource value: 0x7f0a0172
            public const int buttonLogin = 2131362162;
            
            // aapt resource value: 0x7f0a0173
            public const int buttonNoMarketing = 2131362163;
            
            // aapt resource value: 0x7f0a0174
            public const int buttonNoPrivacyShopping = 2131362164;
            
            // aapt resource value: 0x7f0a0175
            public const int buttonRegister = 2131362165;
            
            // aapt resource value: 0x7f0a0176
            public const int buttonSettings = 2131362166;
            
            // aapt resource value: 0x7f0a0177
            public const int buttonYesMarketing = 2131362167;
            
            // aapt resource value: 0x7f0a0178
            public const int buttonYesPrivacyShopping = 2131362168;
            
            // aapt resource value: 0x7f0a0179
            public const int button_wifino = 2131362169;
            
            // aapt resource value: 0x7f0a017a
            public const int buttonsPane = 2131362170;
            
            // aapt resource value: 0x7f0a017b
            public const int carousel_detail_pager = 2131362171;
            
            // aapt resource value: 0x7f0a017c
            public const int changePasswordButton = 2131362172;
            
            // aapt resource value: 0x7f0a017d
            public const int changePasswordPageButtonBack = 2131362173;
            
            // aapt resource value: 0x7f0a017e
            public const int changePasswordPageConfirmButton = 2131362174;
            
            // aapt resource value: 0x7f0a017f
            public const int changePasswordPageConfirmNewPasswordEditText = 2131362175;
            
            // aapt resource value: 0x7f0a0180
            public const int changePasswordPageConfirmNewPasswordWarningLabel = 2131362176;
            
            // aapt resource value: 0x7f0a0181
            public const int changePasswordPageCurrentPasswordEditText = 2131362177;
            
            // aapt resource value: 0x7f0a0182
            public const int changePasswordPageNewPasswordEditText = 2131362178;
            
            // aapt resource value: 0x7f0a0183
            public const int changePasswordPageShowPasswordCheckBox = 2131362179;
            
            // aapt resource value: 0x7f0a0184
            public const int changePasswordPageTitleLabel = 2131362180;
            
            // aapt resource value: 0x7f0a0185
            public const int citySpinner = 2131362181;
            
            // aapt resource value: 0x7f0a0186
            public const int closeOveralyFloor = 2131362182;
            
            // aapt resource value: 0x7f0a0187
            public const int closeOveralyGallery = 2131362183;
            
            // aapt resource value: 0x7f0a0188
            public const int closeOveralyMap = 2131362184;
            
            // aapt resource value: 0x7f0a0189
            public const int closeOverlayButton = 2131362185;
            
            // aapt resource value: 0x7f0a018a
            public const int closeOverlayFloor = 2131362186;
            
            // aapt resource value: 0x7f0a018b
            public const int closeOverlayLayoutMapButton = 2131362187;
            
            // aapt resource value: 0x7f0a018c
            public const int close_overlay_floor = 2131362188;
            
            // aapt resource value: 0x7f0a018d
            public const int cognomeText = 2131362189;
            
            // aapt resource value: 0x7f0a018e
            public const int currentFloor = 2131362190;
            
            // aapt resource value: 0x7f0a018f
            public const int currentFlourButton = 2131362191;
            
            // aapt resource value: 0x7f0a0190
            public const int currentFlourText = 2131362192;
            
            // aapt resource value: 0x7f0a0191
            public const int dataNascitaText = 2131362193;
            
            // aapt resource value: 0x7f0a0192
            public const int departureLabel = 2131362194;
            
            // aapt resource value: 0x7f0a0193
            public const int descriptionTextView = 2131362195;
            
            // aapt resource value: 0x7f0a0194
            public const int detailAlertOff = 2131362196;
            
            // aapt resource value: 0x7f0a0195
            public const int disclaimerLabel = 2131362197;
            
            // aapt resource value: 0x7f0a0196
            public const int doneButton = 2131362198;
            
            // aapt resource value: 0x7f0a0197
            public const int emptyResultLabel = 2131362199;
            
            // aapt resource value: 0x7f0a0198
            public const int flourOverlay = 2131362200;
            
            // aapt resource value: 0x7f0a0199
            public const int galleryImage = 2131362201;
            
            // aapt resource value: 0x7f0a019a
            public const int galleryPager = 2131362202;
            
            // aapt resource value: 0x7f0a019b
            public const int gallery_pager = 2131362203;
            
            // aapt resource value: 0x7f0a019c
            public const int galleryview_pager = 2131362204;
            
            // aapt resource value: 0x7f0a019d
            public const int goToStoreLink = 2131362205;
            
            // aapt resource value: 0x7f0a019e
            public const int gotoHome = 2131362206;
            
            // aapt resource value: 0x7f0a019f
            public const int gotoLoginBtn = 2131362207;
            
            // aapt resource value: 0x7f0a01a0
            public const int gotoMapButton = 2131362208;
            
            // aapt resource value: 0x7f0a01a1
            public const int gotoRegisterBtn = 2131362209;
            
            // aapt resource value: 0x7f0a01a2
            public const int gridview = 2131362210;
            
            // aapt resource value: 0x7f0a01a3
            public const int homepageDescriptionTextView = 2131362211;
            
            // aapt resource value: 0x7f0a01a4
            public const int homepageHeaderSearchButton = 2131362212;
            
            // aapt resource value: 0x7f0a01a5
            public const int homepageHeaderSliderButton = 2131362213;
            
            // aapt resource value: 0x7f0a01a6
            public const int hourLabel = 2131362214;
            
            // aapt resource value: 0x7f0a01a7
            public const int howToConnectLabel = 2131362215;
            
            // aapt resource value: 0x7f0a01a8
            public const int iconStationImageView = 2131362216;
            
            // aapt resource value: 0x7f0a01a9
            public const int iconUserMenuImageView = 2131362217;
            
            // aapt resource value: 0x7f0a01aa
            public const int imageButtonBack = 2131362218;
            
            // aapt resource value: 0x7f0a01ab
            public const int imageDetailView = 2131362219;
            
            // aapt resource value: 0x7f0a01ac
            public const int imgAlarm = 2131362220;
            
            // aapt resource value: 0x7f0a01ad
            public const int imgIcon = 2131362221;
            
            // aapt resource value: 0x7f0a01ae
            public const int imgStationIcon = 2131362222;
            
            // aapt resource value: 0x7f0a01af
            public const int imgThumb = 2131362223;
            
            // aapt resource value: 0x7f0a01b0
            public const int imgViewCurrentFloor = 2131362224;
            
            // aapt resource value: 0x7f0a01b1
            public const int infoLabel = 2131362225;
            
            // aapt resource value: 0x7f0a01b2
            public const int infoListView = 2131362226;
            
            // aapt resource value: 0x7f0a01b3
            public const int informationGeolocalizationLabel = 2131362227;
            
            // aapt resource value: 0x7f0a01b4
            public const int label = 2131362228;
            
            // aapt resource value: 0x7f0a01b5
            public const int layout_button_wifiyes = 2131362229;
            
            // aapt resource value: 0x7f0a01b6
            public const int layout_internet_share_questions = 2131362230;
            
            // aapt resource value: 0x7f0a01b7
            public const int lblAlarm = 2131362231;
            
            // aapt resource value: 0x7f0a01b8
            public const int lblDate = 2131362232;
            
            // aapt resource value: 0x7f0a01b9
            public const int lblStoreZone = 2131362233;
            
            // aapt resource value: 0x7f0a01ba
            public const int lblStorefloor = 2131362234;
            
            // aapt resource value: 0x7f0a01bb
            public const int lblSubTitle = 2131362235;
            
            // aapt resource value: 0x7f0a01bc
            public const int lblTitle = 2131362236;
            
            // aapt resource value: 0x7f0a01bd
            public const int lineBottom = 2131362237;
            
            // aapt resource value: 0x7f0a01be
            public const int lineTop = 2131362238;
            
            // aapt resource value: 0x7f0a01bf
            public const int listView = 2131362239;
            
            // aapt resource value: 0x7f0a01c0
            public const int llAlarm = 2131362240;
            
            // aapt resource value: 0x7f0a01c1
            public const int llFirstPart = 2131362241;
            
            // aapt resource value: 0x7f0a01c2
            public const int loadingImage = 2131362242;
            
            // aapt resource value: 0x7f0a01c3
            public const int loadingInfoLabel = 2131362243;
            
            // aapt resource value: 0x7f0a01c4
            public const int loginPageAuthButton = 2131362244;
            
            // aapt resource value: 0x7f0a01c5
            public const int loginPageButtonBack = 2131362245;
            
            // aapt resource value: 0x7f0a01c6
            public const int loginPageEmailEditText = 2131362246;
            
            // aapt resource value: 0x7f0a01c7
            public const int loginPageLoginButton = 2131362247;
            
            // aapt resource value: 0x7f0a01c8
            public const int loginPageLoginFacebookButton = 2131362248;
            
            // aapt resource value: 0x7f0a01c9
            public const int loginPageLostPasswordLabel = 2131362249;
            
            // aapt resource value: 0x7f0a01ca
            public const int loginPageOrLabel = 2131362250;
            
            // aapt resource value: 0x7f0a01cb
            public const int loginPagePasswordEditText = 2131362251;
            
            // aapt resource value: 0x7f0a01cc
            public const int loginPageShowPasswordCheckBox = 2131362252;
            
            // aapt resource value: 0x7f0a01cd
            public const int loginPageTitleLabel = 2131362253;
            
            // aapt resource value: 0x7f0a01ce
            public const int mailLabel = 2131362254;
            
            // aapt resource value: 0x7f0a01cf
            public const int map = 2131362255;
            
            // aapt resource value: 0x7f0a01d0
            public const int mapButton = 2131362256;
            
            // aapt resource value: 0x7f0a01d1
            public const int mapImage = 2131362257;
            
            // aapt resource value: 0x7f0a01d2
            public const int mapImageView = 2131362258;
            
            // aapt resource value: 0x7f0a01d3
            public const int mapOverlay = 2131362259;
            
            // aapt resource value: 0x7f0a01d4
            public const int masterViewPage = 2131362260;
            
            // aapt resource value: 0x7f0a01d5
            public const int myImageMap = 2131362261;
            
            // aapt resource value: 0x7f0a01d6
            public const int nameLabel = 2131362262;
            
            // aapt resource value: 0x7f0a01d7
            public const int nameStationTextView = 2131362263;
            
            // aapt resource value: 0x7f0a01d8
            public const int nameUserMenuTextView = 2131362264;
            
            // aapt resource value: 0x7f0a01d9
            public const int newsDetailDescription = 2131362265;
            
            // aapt resource value: 0x7f0a01da
            public const int newsDetailImage = 2131362266;
            
            // aapt resource value: 0x7f0a01db
            public const int newsDetailSubTitle = 2131362267;
            
            // aapt resource value: 0x7f0a01dc
            public const int newsDetailTitle = 2131362268;
            
            // aapt resource value: 0x7f0a01dd
            public const int newsListView = 2131362269;
            
            // aapt resource value: 0x7f0a01de
            public const int nextButton = 2131362270;
            
            // aapt resource value: 0x7f0a01df
            public const int noText = 2131362271;
            
            // aapt resource value: 0x7f0a01e0
            public const int nomeText = 2131362272;
            
            // aapt resource value: 0x7f0a01e1
            public const int orText = 2131362273;
            
            // aapt resource value: 0x7f0a01e2
            public const int overlay_label = 2131362274;
            
            // aapt resource value: 0x7f0a01e3
            public const int pageSettingList = 2131362275;
            
            // aapt resource value: 0x7f0a01e4
            public const int pagerController = 2131362276;
            
            // aapt resource value: 0x7f0a01e5
            public const int passwordText = 2131362277;
            
            // aapt resource value: 0x7f0a01e6
            public const int personalDataLabel = 2131362278;
            
            // aapt resource value: 0x7f0a01e7
            public const int promotionListView = 2131362279;
            
            // aapt resource value: 0x7f0a01e8
            public const int promozioniLabel = 2131362280;
            
            // aapt resource value: 0x7f0a01e9
            public const int provinceSpinner = 2131362281;
            
            // aapt resource value: 0x7f0a01ea
            public const int repasswordText = 2131362282;
            
            // aapt resource value: 0x7f0a01eb
            public const int rootLayout = 2131362283;
            
            // aapt resource value: 0x7f0a01ec
            public const int scrollPageService = 2131362284;
            
            // aapt resource value: 0x7f0a01ed
            public const int scrollView = 2131362285;
            
            // aapt resource value: 0x7f0a01ee
            public const int selectStationButton = 2131362286;
            
            // aapt resource value: 0x7f0a01ef
            public const int selectStationImageView = 2131362287;
            
            // aapt resource value: 0x7f0a01f0
            public const int selectUserMenuImageView = 2131362288;
            
            // aapt resource value: 0x7f0a01f1
            public const int serviziLabel = 2131362289;
            
            // aapt resource value: 0x7f0a01f2
            public const int shareButton = 2131362290;
            
            // aapt resource value: 0x7f0a01f3
            public const int shop_label = 2131362291;
            
            // aapt resource value: 0x7f0a01f4
            public const int shoppingLabel = 2131362292;
            
            // aapt resource value: 0x7f0a01f5
            public const int stationLabel = 2131362293;
            
            // aapt resource value: 0x7f0a01f6
            public const int statusLabel = 2131362294;
            
            // aapt resource value: 0x7f0a01f7
            public const int stopName = 2131362295;
            
            // aapt resource value: 0x7f0a01f8
            public const int storeBrandImageView = 2131362296;
            
            // aapt resource value: 0x7f0a01f9
            public const int subtitleTextView = 2131362297;
            
            // aapt resource value: 0x7f0a01fa
            public const int suggestionTextLabel = 2131362298;
            
            // aapt resource value: 0x7f0a01fb
            public const int symedorListView = 2131362299;
            
            // aapt resource value: 0x7f0a01fc
            public const int symedor_pager = 2131362300;
            
            // aapt resource value: 0x7f0a01fd
            public const int textView_messageText = 2131362301;
            
            // aapt resource value: 0x7f0a01fe
            public const int timeEnd = 2131362302;
            
            // aapt resource value: 0x7f0a01ff
            public const int titleText = 2131362303;
            
            // aapt resource value: 0x7f0a0200
            public const int trackNumberLabel = 2131362304;
            
            // aapt resource value: 0x7f0a0201
            public const int trainNumberLabel = 2131362305;
            
            // aapt resource value: 0x7f0a0202
            public const int tutorialEventDate = 2131362306;
            
            // aapt resource value: 0x7f0a0203
            public const int tutorialEventName = 2131362307;
            
            // aapt resource value: 0x7f0a0204
            public const int txtDate = 2131362308;
            
            // aapt resource value: 0x7f0a0205
            public const int txtDelay = 2131362309;
            
            // aapt resource value: 0x7f0a0206
            public const int txtDepartureHour = 2131362310;
            
            // aapt resource value: 0x7f0a0207
            public const int txtDestination = 2131362311;
            
            // aapt resource value: 0x7f0a0208
            public const int txtLocality = 2131362312;
            
            // aapt resource value: 0x7f0a0209
            public const int txtName = 2131362313;
            
            // aapt resource value: 0x7f0a020a
            public const int txtTrack = 2131362314;
            
            // aapt resource value: 0x7f0a020b
            public const int txtTrainNumber = 2131362315;
            
            // aapt resource value: 0x7f0a020c
            public const int txtTrainStop = 2131362316;
            
            // aapt resource value: 0x7f0a020d
            public const int userMenuList = 2131362317;
            
            // aapt resource value: 0x7f0a020e
            public const int viewPager = 2131362318;
            
            // aapt resource value: 0x7f0a020f
            public const int viewPagerCountDots = 2131362319;
            
            // aapt resource value: 0x7f0a0210
            public const int wifiHowToConnectSubtitle1Label = 2131362320;
            
            // aapt resource value: 0x7f0a0211
            public const int wifiHowToConnectSubtitle2Label = 2131362321;
            
            // aapt resource value: 0x7f0a0212
            public const int wifiHowToConnectSubtitle3Label = 2131362322;
            
            // aapt resource value: 0x7f0a0213
            public const int wifiStatusImage = 2131362323;
            
            // aapt resource value: 0x7f0a0214
            public const int wifiSubtitle1Label = 2131362324;
            
            // aapt resource value: 0x7f0a0215
            public const int wifiSubtitle2Label = 2131362325;
            
            // aapt resource value: 0x7f0a0216
            public const int wifiSubtitle3Label = 2131362326;
            
            // aapt resource value: 0x7f0a0217
            public const int yesText = 2131362327;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Integer {
            
            // aapt resource value: 0x7f060000
            public const int google_play_services_version = 2131099648;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public class Layout {
            
            // aapt resource value: 0x7f030000
            public const int AlertDialog = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int CarouselFragmentManager = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int ChangePassword = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int ChangeStationList = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int ChangeStationsListRow = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int com_facebook_activity_layout = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int com_facebook_login_fragment = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int com_facebook_tooltip_bubble = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int ContactForm = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int CustomAlertDialog = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int GalleryImageFragment = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int HomeNewsFragment = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int HomePage = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public const int HowToConnectFragment = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int InfoContactRow = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int InfoPayRow = 2130903055;
            
            // aapt resource value: 0x7f030010
            public const int InfoPlaceTimeRow = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int Loader = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int Login = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int LoginOrRegister = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int messenger_button_send_blue_large = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int messenger_button_send_blue_round = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int messenger_button_send_blue_small = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int messenger_button_send_white_large = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int messenger_button_send_white_round = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int messenger_button_send_white_small = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public const int NewsDetail = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int NewsList = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int NewsListRow = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int PathMap = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int PreferenceListRow = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int PromotionDetail = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int PromotionList = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int PromotionListRow = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int PushDialog = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int RegisterStep2 = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int RegisterStep3 = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int RegisterStep4 = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int SYMEDORDetails = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int SYMEDORFragment = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int SYMEDORListArrivalRow = 2130903080;
            
            // aapt resource value: 0x7f030029
            public const int SYMEDORListRow = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public const int SYMEDORLists = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public const int SYMEDORTrainStopList = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public const int SYMEDORTrainStopListRow = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public const int SearchElementsList = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int SearchElementsListRow = 2130903086;
            
            // aapt resource value: 0x7f03002f
            public const int SelectStation = 2130903087;
            
            // aapt resource value: 0x7f030030
            public const int ServiceDetail = 2130903088;
            
            // aapt resource value: 0x7f030031
            public const int ServiceListRow = 2130903089;
            
            // aapt resource value: 0x7f030032
            public const int ShoppingFragment = 2130903090;
            
            // aapt resource value: 0x7f030033
            public const int ShoppingLists = 2130903091;
            
            // aapt resource value: 0x7f030034
            public const int ShoppingMapLists = 2130903092;
            
            // aapt resource value: 0x7f030035
            public const int ShopPromotionDetail = 2130903093;
            
            // aapt resource value: 0x7f030036
            public const int ShopPromotionListRow = 2130903094;
            
            // aapt resource value: 0x7f030037
            public const int SpinnerItemDropdown = 2130903095;
            
            // aapt resource value: 0x7f030038
            public const int SpinnerItemText = 2130903096;
            
            // aapt resource value: 0x7f030039
            public const int SplashScreen = 2130903097;
            
            // aapt resource value: 0x7f03003a
            public const int StartingPointList = 2130903098;
            
            // aapt resource value: 0x7f03003b
            public const int StartingPointListRow = 2130903099;
            
            // aapt resource value: 0x7f03003c
            public const int StationListRow = 2130903100;
            
            // aapt resource value: 0x7f03003d
            public const int StatusFragment = 2130903101;
            
            // aapt resource value: 0x7f03003e
            public const int Step0 = 2130903102;
            
            // aapt resource value: 0x7f03003f
            public const int StoreDetail = 2130903103;
            
            // aapt resource value: 0x7f030040
            public const int StoreListRow = 2130903104;
            
            // aapt resource value: 0x7f030041
            public const int SuggestionListRow = 2130903105;
            
            // aapt resource value: 0x7f030042
            public const int UserMenuListRow = 2130903106;
            
            // aapt resource value: 0x7f030043
            public const int UserPreferences = 2130903107;
            
            // aapt resource value: 0x7f030044
            public const int UserSettingListRow = 2130903108;
            
            // aapt resource value: 0x7f030045
            public const int WifiHelp = 2130903109;
            
            // aapt resource value: 0x7f030046
            public const int Wizard01 = 2130903110;
            
            // aapt resource value: 0x7f030047
            public const int Wizard02 = 2130903111;
            
            // aapt resource value: 0x7f030048
            public const int Wizard03 = 2130903112;
            
            // aapt resource value: 0x7f030049
            public const int Wizard04 = 2130903113;
            
            // aapt resource value: 0x7f03004a
            public const int Wizard05 = 2130903114;
            
            // aapt resource value: 0x7f03004b
            public const int WizardFragment = 2130903115;
            
            // aapt resource value: 0x7f03004c
            public const int ActivityNewsDetail = 2130903116;
            
            // aapt resource value: 0x7f03004d
            public const int ActivityServiceDetail = 2130903117;
            
            // aapt resource value: 0x7f03004e
            public const int Activity_Home_Page = 2130903118;
            
            // aapt resource value: 0x7f03004f
            public const int Arrival = 2130903119;
            
            // aapt resource value: 0x7f030050
            public const int ChangePasswordLayout = 2130903120;
            
            // aapt resource value: 0x7f030051
            public const int Departure = 2130903121;
            
            // aapt resource value: 0x7f030052
            public const int DowntownPromotionRowLayout = 2130903122;
            
            // aapt resource value: 0x7f030053
            public const int InfoPaymentRowLayout = 2130903123;
            
            // aapt resource value: 0x7f030054
            public const int InfoRowLayout = 2130903124;
            
            // aapt resource value: 0x7f030055
            public const int LoaderLayout = 2130903125;
            
            // aapt resource value: 0x7f030056
            public const int LoginLayout = 2130903126;
            
            // aapt resource value: 0x7f030057
            public const int Map = 2130903127;
            
            // aapt resource value: 0x7f030058
            public const int News = 2130903128;
            
            // aapt resource value: 0x7f030059
            public const int PreferenceItem = 2130903129;
            
            // aapt resource value: 0x7f03005a
            public const int Prize = 2130903130;
            
            // aapt resource value: 0x7f03005b
            public const int PromotionPagerFragment = 2130903131;
            
            // aapt resource value: 0x7f03005c
            public const int PromotionRowLayout = 2130903132;
            
            // aapt resource value: 0x7f03005d
            public const int RegisterStep0Layout = 2130903133;
            
            // aapt resource value: 0x7f03005e
            public const int SYMEDOR = 2130903134;
            
            // aapt resource value: 0x7f03005f
            public const int SYMEDORDetail = 2130903135;
            
            // aapt resource value: 0x7f030060
            public const int SYMEDORDetailStops = 2130903136;
            
            // aapt resource value: 0x7f030061
            public const int SYMEDORList = 2130903137;
            
            // aapt resource value: 0x7f030062
            public const int Search = 2130903138;
            
            // aapt resource value: 0x7f030063
            public const int SearchRowLayout = 2130903139;
            
            // aapt resource value: 0x7f030064
            public const int ShopPromotionDetailFragment = 2130903140;
            
            // aapt resource value: 0x7f030065
            public const int Shopping = 2130903141;
            
            // aapt resource value: 0x7f030066
            public const int StartingPointLayout = 2130903142;
            
            // aapt resource value: 0x7f030067
            public const int StartingPointRowLayout = 2130903143;
            
            // aapt resource value: 0x7f030068
            public const int StationCell = 2130903144;
            
            // aapt resource value: 0x7f030069
            public const int StationItem = 2130903145;
            
            // aapt resource value: 0x7f03006a
            public const int StoreDetailLayout = 2130903146;
            
            // aapt resource value: 0x7f03006b
            public const int SuggestionRowLayout = 2130903147;
            
            // aapt resource value: 0x7f03006c
            public const int TrainArrivalLayout = 2130903148;
            
            // aapt resource value: 0x7f03006d
            public const int TrainStopCell = 2130903149;
            
            // aapt resource value: 0x7f03006e
            public const int UserMenuCell = 2130903150;
            
            // aapt resource value: 0x7f03006f
            public const int UserPreferencesLayout = 2130903151;
            
            // aapt resource value: 0x7f030070
            public const int UserSettingCell = 2130903152;
            
            // aapt resource value: 0x7f030071
            public const int WifiHowToConnect = 2130903153;
            
            // aapt resource value: 0x7f030072
            public const int WifiStatus = 2130903154;
            
            // aapt resource value: 0x7f030073
            public const int WizardFragmentLayout = 2130903155;
            
            // aapt resource value: 0x7f030074
            public const int WizardLayout = 2130903156;
            
            // aapt resource value: 0x7f030075
            public const int shopping_service_listview = 2130903157;
            
            // aapt resource value: 0x7f030076
            public const int shopping_view = 2130903158;
            
            // aapt resource value: 0x7f030077
            public const int spinner_item = 2130903159;
            
            // aapt resource value: 0x7f030078
            public const int spinner_item_dropdown = 2130903160;
            
            // aapt resource value: 0x7f030079
            public const int station_details_view = 2130903161;
            
            // aapt resource value: 0x7f03007a
            public const int wifi_help_view = 2130903162;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public class Raw {
            
            // aapt resource value: 0x7f040000
            public const int gtm_analytics = 2130968576;
            
            static Raw() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        public class String {
            
            // aapt resource value: 0x7f050038
            public const int ApplicationName = 2131034168;
            
            // aapt resource value: 0x7f050037
            public const int Hello = 2131034167;
            
            // aapt resource value: 0x7f050021
            public const int accept = 2131034145;
            
            // aapt resource value: 0x7f05003a
            public const int app_id = 2131034170;
            
            // aapt resource value: 0x7f050039
            public const int app_name = 2131034169;
            
            // aapt resource value: 0x7f050001
            public const int auth_google_play_services_client_facebook_display_name = 2131034113;
            
            // aapt resource value: 0x7f050000
            public const int auth_google_play_services_client_google_display_name = 2131034112;
            
            // aapt resource value: 0x7f050026
            public const int com_facebook_image_download_unknown_error = 2131034150;
            
            // aapt resource value: 0x7f050027
            public const int com_facebook_internet_permission_error_message = 2131034151;
            
            // aapt resource value: 0x7f050028
            public const int com_facebook_internet_permission_error_title = 2131034152;
            
            // aapt resource value: 0x7f050029
            public const int com_facebook_like_button_liked = 2131034153;
            
            // aapt resource value: 0x7f05002a
            public const int com_facebook_like_button_not_liked = 2131034154;
            
            // aapt resource value: 0x7f05002b
            public const int com_facebook_loading = 2131034155;
            
            // aapt resource value: 0x7f05002c
            public const int com_facebook_loginview_cancel_action = 2131034156;
            
            // aapt resource value: 0x7f05002d
            public const int com_facebook_loginview_log_in_button = 2131034157;
            
            // aapt resource value: 0x7f05002e
            public const int com_facebook_loginview_log_in_button_long = 2131034158;
            
            // aapt resource value: 0x7f05002f
            public const int com_facebook_loginview_log_out_action = 2131034159;
            
            // aapt resource value: 0x7f050030
            public const int com_facebook_loginview_log_out_button = 2131034160;
            
            // aapt resource value: 0x7f050031
            public const int com_facebook_loginview_logged_in_as = 2131034161;
            
            // aapt resource value: 0x7f050032
            public const int com_facebook_loginview_logged_in_using_facebook = 2131034162;
            
            // aapt resource value: 0x7f050033
            public const int com_facebook_send_button_text = 2131034163;
            
            // aapt resource value: 0x7f050034
            public const int com_facebook_share_button_text = 2131034164;
            
            // aapt resource value: 0x7f050035
            public const int com_facebook_tooltip_default = 2131034165;
            
            // aapt resource value: 0x7f050018
            public const int common_google_play_services_api_unavailable_text = 2131034136;
            
            // aapt resource value: 0x7f05000a
            public const int common_google_play_services_enable_button = 2131034122;
            
            // aapt resource value: 0x7f050009
            public const int common_google_play_services_enable_text = 2131034121;
            
            // aapt resource value: 0x7f050008
            public const int common_google_play_services_enable_title = 2131034120;
            
            // aapt resource value: 0x7f050007
            public const int common_google_play_services_install_button = 2131034119;
            
            // aapt resource value: 0x7f050005
            public const int common_google_play_services_install_text_phone = 2131034117;
            
            // aapt resource value: 0x7f050006
            public const int common_google_play_services_install_text_tablet = 2131034118;
            
            // aapt resource value: 0x7f050004
            public const int common_google_play_services_install_title = 2131034116;
            
            // aapt resource value: 0x7f050013
            public const int common_google_play_services_invalid_account_text = 2131034131;
            
            // aapt resource value: 0x7f050012
            public const int common_google_play_services_invalid_account_title = 2131034130;
            
            // aapt resource value: 0x7f050011
            public const int common_google_play_services_network_error_text = 2131034129;
            
            // aapt resource value: 0x7f050010
            public const int common_google_play_services_network_error_title = 2131034128;
            
            // aapt resource value: 0x7f050003
            public const int common_google_play_services_notification_ticker = 2131034115;
            
            // aapt resource value: 0x7f05001c
            public const int common_google_play_services_restricted_profile_text = 2131034140;
            
            // aapt resource value: 0x7f05001b
            public const int common_google_play_services_restricted_profile_title = 2131034139;
            
            // aapt resource value: 0x7f05001a
            public const int common_google_play_services_sign_in_failed_text = 2131034138;
            
            // aapt resource value: 0x7f050019
            public const int common_google_play_services_sign_in_failed_title = 2131034137;
            
            // aapt resource value: 0x7f050002
            public const int common_google_play_services_unknown_issue = 2131034114;
            
            // aapt resource value: 0x7f050015
            public const int common_google_play_services_unsupported_text = 2131034133;
            
            // aapt resource value: 0x7f050014
            public const int common_google_play_services_unsupported_title = 2131034132;
            
            // aapt resource value: 0x7f050016
            public const int common_google_play_services_update_button = 2131034134;
            
            // aapt resource value: 0x7f05000c
            public const int common_google_play_services_update_text = 2131034124;
            
            // aapt resource value: 0x7f05000b
            public const int common_google_play_services_update_title = 2131034123;
            
            // aapt resource value: 0x7f05000f
            public const int common_google_play_services_updating_text = 2131034127;
            
            // aapt resource value: 0x7f05000e
            public const int common_google_play_services_updating_title = 2131034126;
            
            // aapt resource value: 0x7f05000d
            public const int common_google_play_services_wear_update_text = 2131034125;
            
            // aapt resource value: 0x7f050017
            public const int common_open_on_phone = 2131034135;
            
            // aapt resource value: 0x7f05001d
            public const int common_signin_button_text = 2131034141;
            
            // aapt resource value: 0x7f05001e
            public const int common_signin_button_text_long = 2131034142;
            
            // aapt resource value: 0x7f050024
            public const int create_calendar_message = 2131034148;
            
            // aapt resource value: 0x7f050023
            public const int create_calendar_title = 2131034147;
            
            // aapt resource value: 0x7f050022
            public const int decline = 2131034146;
            
            // aapt resource value: 0x7f050025
            public const int library_name = 2131034149;
            
            // aapt resource value: 0x7f050036
            public const int messenger_send_button_text = 2131034166;
            
            // aapt resource value: 0x7f050020
            public const int store_picture_message = 2131034144;
            
            // aapt resource value: 0x7f05001f
            public const int store_picture_title = 2131034143;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public class Style {
            
            // aapt resource value: 0x7f080017
            public const int DialogThemeFill = 2131230743;
            
            // aapt resource value: 0x7f080001
            public const int MessengerButton = 2131230721;
            
            // aapt resource value: 0x7f080002
            public const int MessengerButton_Blue = 2131230722;
            
            // aapt resource value: 0x7f080003
            public const int MessengerButton_Blue_Large = 2131230723;
            
            // aapt resource value: 0x7f080004
            public const int MessengerButton_Blue_Small = 2131230724;
            
            // aapt resource value: 0x7f080005
            public const int MessengerButton_White = 2131230725;
            
            // aapt resource value: 0x7f080006
            public const int MessengerButton_White_Large = 2131230726;
            
            // aapt resource value: 0x7f080007
            public const int MessengerButton_White_Small = 2131230727;
            
            // aapt resource value: 0x7f080008
            public const int MessengerButtonText = 2131230728;
            
            // aapt resource value: 0x7f080009
            public const int MessengerButtonText_Blue = 2131230729;
            
            // aapt resource value: 0x7f08000a
            public const int MessengerButtonText_Blue_Large = 2131230730;
            
            // aapt resource value: 0x7f08000b
            public const int MessengerButtonText_Blue_Small = 2131230731;
            
            // aapt resource value: 0x7f08000c
            public const int MessengerButtonText_White = 2131230732;
            
            // aapt resource value: 0x7f08000d
            public const int MessengerButtonText_White_Large = 2131230733;
            
            // aapt resource value: 0x7f08000e
            public const int MessengerButtonText_White_Small = 2131230734;
            
            // aapt resource value: 0x7f080000
            public const int Theme_IAPTheme = 2131230720;
            
            // aapt resource value: 0x7f080016
            public const int Theme_Splash = 2131230742;
            
            // aapt resource value: 0x7f08000f
            public const int com_facebook_button = 2131230735;
            
            // aapt resource value: 0x7f080010
            public const int com_facebook_button_like = 2131230736;
            
            // aapt resource value: 0x7f080011
            public const int com_facebook_button_send = 2131230737;
            
            // aapt resource value: 0x7f080012
            public const int com_facebook_button_share = 2131230738;
            
            // aapt resource value: 0x7f080013
            public const int com_facebook_loginview_default_style = 2131230739;
            
            // aapt resource value: 0x7f080014
            public const int com_facebook_loginview_silver_style = 2131230740;
            
            // aapt resource value: 0x7f080015
            public const int tooltip_bubble_text = 2131230741;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public class Styleable {
            
            // aapt resource value: { 0x7f010006,0x7f010007,0x7f010008 }
            public static int[] AdsAttrs;
            
            // aapt resource value: 0
            public const int AdsAttrs_adSize = 0;
            
            // aapt resource value: 1
            public const int AdsAttrs_adSizes = 1;
            
            // aapt resource value: 2
            public const int AdsAttrs_adUnitId = 2;
            
            // aapt resource value: { 0x7f010000,0x7f010001,0x7f010002 }
            public static int[] LoadingImageView;
            
            // aapt resource value: 2
            public const int LoadingImageView_circleCrop = 2;
            
            // aapt resource value: 1
            public const int LoadingImageView_imageAspectRatio = 1;
            
            // aapt resource value: 0
            public const int LoadingImageView_imageAspectRatioAdjust = 0;
            
            // aapt resource value: { 0x7f010003,0x7f010004,0x7f010005 }
            public static int[] SignInButton;
            
            // aapt resource value: 0
            public const int SignInButton_buttonSize = 0;
            
            // aapt resource value: 1
            public const int SignInButton_colorScheme = 1;
            
            // aapt resource value: 2
            public const int SignInButton_scopeUris = 2;
            
            // aapt resource value: { 0x7f010009,0x7f01000a,0x7f01000b,0x7f01000c,0x7f01000d }
            public static int[] SlidingUpPanelLayout;
            
            // aapt resource value: 0
            public const int SlidingUpPanelLayout_collapsedHeight = 0;
            
            // aapt resource value: 4
            public const int SlidingUpPanelLayout_dragView = 4;
            
            // aapt resource value: 2
            public const int SlidingUpPanelLayout_fadeColor = 2;
            
            // aapt resource value: 3
            public const int SlidingUpPanelLayout_flingVelocity = 3;
            
            // aapt resource value: 1
            public const int SlidingUpPanelLayout_shadowHeight = 1;
            
            // aapt resource value: { 0x7f01000e,0x7f01000f,0x7f010010,0x7f010011,0x7f010012,0x7f010013 }
            public static int[] com_facebook_like_view;
            
            // aapt resource value: 4
            public const int com_facebook_like_view_com_facebook_auxiliary_view_position = 4;
            
            // aapt resource value: 0
            public const int com_facebook_like_view_com_facebook_foreground_color = 0;
            
            // aapt resource value: 5
            public const int com_facebook_like_view_com_facebook_horizontal_alignment = 5;
            
            // aapt resource value: 1
            public const int com_facebook_like_view_com_facebook_object_id = 1;
            
            // aapt resource value: 2
            public const int com_facebook_like_view_com_facebook_object_type = 2;
            
            // aapt resource value: 3
            public const int com_facebook_like_view_com_facebook_style = 3;
            
            // aapt resource value: { 0x7f010014,0x7f010015,0x7f010016,0x7f010017 }
            public static int[] com_facebook_login_view;
            
            // aapt resource value: 0
            public const int com_facebook_login_view_com_facebook_confirm_logout = 0;
            
            // aapt resource value: 1
            public const int com_facebook_login_view_com_facebook_login_text = 1;
            
            // aapt resource value: 2
            public const int com_facebook_login_view_com_facebook_logout_text = 2;
            
            // aapt resource value: 3
            public const int com_facebook_login_view_com_facebook_tooltip_mode = 3;
            
            // aapt resource value: { 0x7f010018,0x7f010019 }
            public static int[] com_facebook_profile_picture_view;
            
            // aapt resource value: 1
            public const int com_facebook_profile_picture_view_com_facebook_is_cropped = 1;
            
            // aapt resource value: 0
            public const int com_facebook_profile_picture_view_com_facebook_preset_size = 0;
            
            static Styleable() {
                AdsAttrs = new int[] {
                        2130771974,
                        2130771975,
                        2130771976};
                LoadingImageView = new int[] {
                        2130771968,
                        2130771969,
                        2130771970};
                SignInButton = new int[] {
                        2130771971,
                        2130771972,
                        2130771973};
                SlidingUpPanelLayout = new int[] {
                        2130771977,
                        2130771978,
                        2130771979,
                        2130771980,
                        2130771981};
                com_facebook_like_view = new int[] {
                        2130771982,
                        2130771983,
                        2130771984,
                        2130771985,
                        2130771986,
                        2130771987};
                com_facebook_login_view = new int[] {
                        2130771988,
                        2130771989,
                        2130771990,
                        2130771991};
                com_facebook_profile_picture_view = new int[] {
                        2130771992,
                        2130771993};
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
