#pragma warning disable 1591

namespace Wayfinder.Droid {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.1.0.11")]
    public partial class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public partial class Color {
            
            // aapt resource value: 0x7f050000
            public const int mi_black = 2131034112;
            
            // aapt resource value: 0x7f050001
            public const int mi_cta = 2131034113;
            
            // aapt resource value: 0x7f050002
            public const int mi_white = 2131034114;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7f090000
            public const int map = 2131296256;
            
            // aapt resource value: 0x7f090001
            public const int search_button = 2131296257;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f0b0000
            public const int Tabbar = 2131427328;
            
            // aapt resource value: 0x7f0b0001
            public const int Toolbar = 2131427329;
            
            // aapt resource value: 0x7f0b0002
            public const int GoogleMapsLayout = 2131427330;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
    }
}
#pragma warning disable 1591

namespace Wayfinder.Droid {
    
    
    public partial class Resource {
        
        public Resource() {
        }
        
        public partial class Animation {
            
            // aapt resource value: 0x7f010000
            public const int abc_fade_in = 2130771968;
            
            // aapt resource value: 0x7f010001
            public const int abc_fade_out = 2130771969;
            
            // aapt resource value: 0x7f010002
            public const int abc_grow_fade_in_from_bottom = 2130771970;
            
            // aapt resource value: 0x7f010003
            public const int abc_popup_enter = 2130771971;
            
            // aapt resource value: 0x7f010004
            public const int abc_popup_exit = 2130771972;
            
            // aapt resource value: 0x7f010005
            public const int abc_shrink_fade_out_from_bottom = 2130771973;
            
            // aapt resource value: 0x7f010006
            public const int abc_slide_in_bottom = 2130771974;
            
            // aapt resource value: 0x7f010007
            public const int abc_slide_in_top = 2130771975;
            
            // aapt resource value: 0x7f010008
            public const int abc_slide_out_bottom = 2130771976;
            
            // aapt resource value: 0x7f010009
            public const int abc_slide_out_top = 2130771977;
            
            // aapt resource value: 0x7f01000a
            public const int abc_tooltip_enter = 2130771978;
            
            // aapt resource value: 0x7f01000b
            public const int abc_tooltip_exit = 2130771979;
            
            // aapt resource value: 0x7f01000c
            public const int btn_checkbox_to_checked_box_inner_merged_animation = 2130771980;
            
            // aapt resource value: 0x7f01000d
            public const int btn_checkbox_to_checked_box_outer_merged_animation = 2130771981;
            
            // aapt resource value: 0x7f01000e
            public const int btn_checkbox_to_checked_icon_null_animation = 2130771982;
            
            // aapt resource value: 0x7f01000f
            public const int btn_checkbox_to_unchecked_box_inner_merged_animation = 2130771983;
            
            // aapt resource value: 0x7f010010
            public const int btn_checkbox_to_unchecked_check_path_merged_animation = 2130771984;
            
            // aapt resource value: 0x7f010011
            public const int btn_checkbox_to_unchecked_icon_null_animation = 2130771985;
            
            // aapt resource value: 0x7f010012
            public const int btn_radio_to_off_mtrl_dot_group_animation = 2130771986;
            
            // aapt resource value: 0x7f010013
            public const int btn_radio_to_off_mtrl_ring_outer_animation = 2130771987;
            
            // aapt resource value: 0x7f010014
            public const int btn_radio_to_off_mtrl_ring_outer_path_animation = 2130771988;
            
            // aapt resource value: 0x7f010015
            public const int btn_radio_to_on_mtrl_dot_group_animation = 2130771989;
            
            // aapt resource value: 0x7f010016
            public const int btn_radio_to_on_mtrl_ring_outer_animation = 2130771990;
            
            // aapt resource value: 0x7f010017
            public const int btn_radio_to_on_mtrl_ring_outer_path_animation = 2130771991;
            
            // aapt resource value: 0x7f010018
            public const int design_bottom_sheet_slide_in = 2130771992;
            
            // aapt resource value: 0x7f010019
            public const int design_bottom_sheet_slide_out = 2130771993;
            
            // aapt resource value: 0x7f01001a
            public const int design_snackbar_in = 2130771994;
            
            // aapt resource value: 0x7f01001b
            public const int design_snackbar_out = 2130771995;
            
            // aapt resource value: 0x7f01001c
            public const int EnterFromLeft = 2130771996;
            
            // aapt resource value: 0x7f01001d
            public const int EnterFromRight = 2130771997;
            
            // aapt resource value: 0x7f01001e
            public const int ExitToLeft = 2130771998;
            
            // aapt resource value: 0x7f01001f
            public const int ExitToRight = 2130771999;
            
            // aapt resource value: 0x7f010020
            public const int fragment_fast_out_extra_slow_in = 2130772000;
            
            // aapt resource value: 0x7f010021
            public const int mtrl_bottom_sheet_slide_in = 2130772001;
            
            // aapt resource value: 0x7f010022
            public const int mtrl_bottom_sheet_slide_out = 2130772002;
            
            // aapt resource value: 0x7f010023
            public const int mtrl_card_lowers_interpolator = 2130772003;
            
            // aapt resource value: 0x7f010024
            public const int nav_default_enter_anim = 2130772004;
            
            // aapt resource value: 0x7f010025
            public const int nav_default_exit_anim = 2130772005;
            
            // aapt resource value: 0x7f010026
            public const int nav_default_pop_enter_anim = 2130772006;
            
            // aapt resource value: 0x7f010027
            public const int nav_default_pop_exit_anim = 2130772007;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public partial class Animator {
            
            // aapt resource value: 0x7f020000
            public const int design_appbar_state_list_animator = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int design_fab_hide_motion_spec = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int design_fab_show_motion_spec = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int fragment_close_enter = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int fragment_close_exit = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int fragment_fade_enter = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int fragment_fade_exit = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int fragment_open_enter = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int fragment_open_exit = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int linear_indeterminate_line1_head_interpolator = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int linear_indeterminate_line1_tail_interpolator = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int linear_indeterminate_line2_head_interpolator = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int linear_indeterminate_line2_tail_interpolator = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int mtrl_btn_state_list_anim = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int mtrl_btn_unelevated_state_list_anim = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int mtrl_card_state_list_anim = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int mtrl_chip_state_list_anim = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int mtrl_extended_fab_change_size_collapse_motion_spec = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int mtrl_extended_fab_change_size_expand_motion_spec = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int mtrl_extended_fab_hide_motion_spec = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int mtrl_extended_fab_show_motion_spec = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int mtrl_extended_fab_state_list_animator = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int mtrl_fab_hide_motion_spec = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int mtrl_fab_show_motion_spec = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int mtrl_fab_transformation_sheet_collapse_spec = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int mtrl_fab_transformation_sheet_expand_spec = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int nav_default_enter_anim = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int nav_default_exit_anim = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int nav_default_pop_enter_anim = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int nav_default_pop_exit_anim = 2130837533;
            
            static Animator() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animator() {
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning disable 1591

namespace Wayfinder.Droid {
	
	
	public partial class Resource {
		
		public class Drawable
		{
			
			public const int abc_ab_share_pack_mtrl_alpha = 2131165190;
			
			public const int abc_action_bar_item_background_material = 2131165191;
			
			public const int abc_btn_borderless_material = 2131165192;
			
			public const int abc_btn_check_material = 2131165193;
			
			public const int abc_btn_check_material_anim = 2131165194;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2131165195;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2131165196;
			
			public const int abc_btn_colored_material = 2131165197;
			
			public const int abc_btn_default_mtrl_shape = 2131165198;
			
			public const int abc_btn_radio_material = 2131165199;
			
			public const int abc_btn_radio_material_anim = 2131165200;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2131165201;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2131165202;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131165203;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131165204;
			
			public const int abc_cab_background_internal_bg = 2131165205;
			
			public const int abc_cab_background_top_material = 2131165206;
			
			public const int abc_cab_background_top_mtrl_alpha = 2131165207;
			
			public const int abc_control_background_material = 2131165208;
			
			public const int abc_dialog_material_background = 2131165209;
			
			public const int abc_edit_text_material = 2131165210;
			
			public const int abc_ic_ab_back_material = 2131165211;
			
			public const int abc_ic_arrow_drop_right_black_24dp = 2131165212;
			
			public const int abc_ic_clear_material = 2131165213;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131165214;
			
			public const int abc_ic_go_search_api_material = 2131165215;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131165216;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2131165217;
			
			public const int abc_ic_menu_overflow_material = 2131165218;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131165219;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131165220;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2131165221;
			
			public const int abc_ic_search_api_material = 2131165222;
			
			public const int abc_ic_voice_search_api_material = 2131165223;
			
			public const int abc_item_background_holo_dark = 2131165224;
			
			public const int abc_item_background_holo_light = 2131165225;
			
			public const int abc_list_divider_material = 2131165226;
			
			public const int abc_list_divider_mtrl_alpha = 2131165227;
			
			public const int abc_list_focused_holo = 2131165228;
			
			public const int abc_list_longpressed_holo = 2131165229;
			
			public const int abc_list_pressed_holo_dark = 2131165230;
			
			public const int abc_list_pressed_holo_light = 2131165231;
			
			public const int abc_list_selector_background_transition_holo_dark = 2131165232;
			
			public const int abc_list_selector_background_transition_holo_light = 2131165233;
			
			public const int abc_list_selector_disabled_holo_dark = 2131165234;
			
			public const int abc_list_selector_disabled_holo_light = 2131165235;
			
			public const int abc_list_selector_holo_dark = 2131165236;
			
			public const int abc_list_selector_holo_light = 2131165237;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131165238;
			
			public const int abc_popup_background_mtrl_mult = 2131165239;
			
			public const int abc_ratingbar_indicator_material = 2131165240;
			
			public const int abc_ratingbar_material = 2131165241;
			
			public const int abc_ratingbar_small_material = 2131165242;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2131165243;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131165244;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131165245;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2131165246;
			
			public const int abc_scrubber_track_mtrl_alpha = 2131165247;
			
			public const int abc_seekbar_thumb_material = 2131165248;
			
			public const int abc_seekbar_tick_mark_material = 2131165249;
			
			public const int abc_seekbar_track_material = 2131165250;
			
			public const int abc_spinner_mtrl_am_alpha = 2131165251;
			
			public const int abc_spinner_textfield_background_material = 2131165252;
			
			public const int abc_star_black_48dp = 2131165253;
			
			public const int abc_star_half_black_48dp = 2131165254;
			
			public const int abc_switch_thumb_material = 2131165255;
			
			public const int abc_switch_track_mtrl_alpha = 2131165256;
			
			public const int abc_tab_indicator_material = 2131165257;
			
			public const int abc_tab_indicator_mtrl_alpha = 2131165258;
			
			public const int abc_textfield_activated_mtrl_alpha = 2131165263;
			
			public const int abc_textfield_default_mtrl_alpha = 2131165264;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2131165265;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2131165266;
			
			public const int abc_textfield_search_material = 2131165267;
			
			public const int abc_text_cursor_material = 2131165259;
			
			public const int abc_text_select_handle_left_mtrl = 2131165260;
			
			public const int abc_text_select_handle_middle_mtrl = 2131165261;
			
			public const int abc_text_select_handle_right_mtrl = 2131165262;
			
			public const int abc_vector_test = 2131165268;
			
			public const int about_50 = 2131165269;
			
			public const int appleMap = 2131165270;
			
			public const int avd_hide_password = 2131165271;
			
			public const int avd_show_password = 2131165272;
			
			public const int beacon_icon = 2131165273;
			
			public const int BlueDot = 2131165274;
			
			public const int btn_checkbox_checked_mtrl = 2131165275;
			
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131165276;
			
			public const int btn_checkbox_unchecked_mtrl = 2131165277;
			
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131165278;
			
			public const int btn_radio_off_mtrl = 2131165279;
			
			public const int btn_radio_off_to_on_mtrl_animation = 2131165280;
			
			public const int btn_radio_on_mtrl = 2131165281;
			
			public const int btn_radio_on_to_off_mtrl_animation = 2131165282;
			
			public const int cancelButton = 2131165283;
			
			public const int carIcon = 2131165284;
			
			public const int ChildrensLogo = 2131165285;
			
			public const int clockIcon = 2131165286;
			
			public const int common_full_open_on_phone = 2131165287;
			
			public const int common_google_signin_btn_icon_dark = 2131165288;
			
			public const int common_google_signin_btn_icon_dark_focused = 2131165289;
			
			public const int common_google_signin_btn_icon_dark_normal = 2131165290;
			
			public const int common_google_signin_btn_icon_dark_normal_background = 2131165291;
			
			public const int common_google_signin_btn_icon_disabled = 2131165292;
			
			public const int common_google_signin_btn_icon_light = 2131165293;
			
			public const int common_google_signin_btn_icon_light_focused = 2131165294;
			
			public const int common_google_signin_btn_icon_light_normal = 2131165295;
			
			public const int common_google_signin_btn_icon_light_normal_background = 2131165296;
			
			public const int common_google_signin_btn_text_dark = 2131165297;
			
			public const int common_google_signin_btn_text_dark_focused = 2131165298;
			
			public const int common_google_signin_btn_text_dark_normal = 2131165299;
			
			public const int common_google_signin_btn_text_dark_normal_background = 2131165300;
			
			public const int common_google_signin_btn_text_disabled = 2131165301;
			
			public const int common_google_signin_btn_text_light = 2131165302;
			
			public const int common_google_signin_btn_text_light_focused = 2131165303;
			
			public const int common_google_signin_btn_text_light_normal = 2131165304;
			
			public const int common_google_signin_btn_text_light_normal_background = 2131165305;
			
			public const int design_fab_background = 2131165306;
			
			public const int design_ic_visibility = 2131165307;
			
			public const int design_ic_visibility_off = 2131165308;
			
			public const int design_password_eye = 2131165309;
			
			public const int design_snackbar_background = 2131165310;
			
			public const int double_right = 2131165311;
			
			public const int down_right = 2131165312;
			
			public const int erImage = 2131165313;
			
			public const int erImageIcon = 2131165314;
			
			public const int exitButtonSmall = 2131165315;
			
			public const int FlyoutBackground = 2131165316;
			
			public const int gearIconLarge = 2131165317;
			
			public const int googleg_disabled_color_18 = 2131165318;
			
			public const int googleg_standard_color_18 = 2131165319;
			
			public const int googleMap = 2131165320;
			
			public const int home = 2131165321;
			
			public const int ic_arrow = 2131165322;
			
			public const int ic_arrow_down_24dp = 2131165323;
			
			public const int ic_calendar = 2131165324;
			
			public const int ic_clock_black_24dp = 2131165325;
			
			public const int ic_directionMarker = 2131165326;
			
			public const int ic_icon_default = 2131165327;
			
			public const int ic_keyboard_black_24dp = 2131165328;
			
			public const int ic_mtrl_checked_circle = 2131165329;
			
			public const int ic_mtrl_chip_checked_black = 2131165330;
			
			public const int ic_mtrl_chip_checked_circle = 2131165331;
			
			public const int ic_mtrl_chip_close_circle = 2131165332;
			
			public const int ic_my_location = 2131165333;
			
			public const int Icon512 = 2131165334;
			
			public const int leftArrow = 2131165335;
			
			public const int lockIcon = 2131165336;
			
			public const int mapIcon = 2131165337;
			
			public const int mapImage = 2131165338;
			
			public const int MapImageIcon = 2131165339;
			
			public const int mapmarker = 2131165340;
			
			public const int mapsearchicon = 2131165341;
			
			public const int marker_50 = 2131165342;
			
			public const int material_cursor_drawable = 2131165343;
			
			public const int material_ic_calendar_black_24dp = 2131165344;
			
			public const int material_ic_clear_black_24dp = 2131165345;
			
			public const int material_ic_edit_black_24dp = 2131165346;
			
			public const int material_ic_keyboard_arrow_left_black_24dp = 2131165347;
			
			public const int material_ic_keyboard_arrow_next_black_24dp = 2131165348;
			
			public const int material_ic_keyboard_arrow_previous_black_24dp = 2131165349;
			
			public const int material_ic_keyboard_arrow_right_black_24dp = 2131165350;
			
			public const int material_ic_menu_arrow_down_black_24dp = 2131165351;
			
			public const int material_ic_menu_arrow_up_black_24dp = 2131165352;
			
			public const int menuCar = 2131165354;
			
			public const int menu_50 = 2131165353;
			
			public const int misdk_circle_shape = 2131165355;
			
			public const int misdk_debug_pin = 2131165356;
			
			public const int misdk_default_marker = 2131165357;
			
			public const int misdk_floor_selector_grad_bt = 2131165358;
			
			public const int misdk_floor_selector_grad_ud = 2131165359;
			
			public const int misdk_ic_error_24dp = 2131165360;
			
			public const int misdk_ic_layers_black_24dp = 2131165361;
			
			public const int misdk_ic_my_location = 2131165362;
			
			public const int misdk_ic_poi_type_blue = 2131165363;
			
			public const int misdk_ic_poi_type_green = 2131165364;
			
			public const int misdk_ic_poi_type_grey = 2131165365;
			
			public const int misdk_ic_poi_type_orange = 2131165366;
			
			public const int misdk_ic_poi_type_red = 2131165367;
			
			public const int misdk_ic_watermark = 2131165368;
			
			public const int misdk_ic_watermark_bw = 2131165369;
			
			public const int misdk_level_elevator = 2131165370;
			
			public const int misdk_level_escalator = 2131165371;
			
			public const int misdk_level_generic = 2131165372;
			
			public const int misdk_level_staircase = 2131165373;
			
			public const int misdk_level_travelator = 2131165374;
			
			public const int misdk_ph_tr = 2131165375;
			
			public const int misdk_staircase = 2131165376;
			
			public const int misdk_start_icon = 2131165377;
			
			public const int misdk_step = 2131165378;
			
			public const int misdk_step2 = 2131165379;
			
			public const int mtrl_dialog_background = 2131165380;
			
			public const int mtrl_dropdown_arrow = 2131165381;
			
			public const int mtrl_ic_arrow_drop_down = 2131165382;
			
			public const int mtrl_ic_arrow_drop_up = 2131165383;
			
			public const int mtrl_ic_cancel = 2131165384;
			
			public const int mtrl_ic_error = 2131165385;
			
			public const int mtrl_navigation_bar_item_background = 2131165386;
			
			public const int mtrl_popupmenu_background = 2131165387;
			
			public const int mtrl_popupmenu_background_dark = 2131165388;
			
			public const int mtrl_tabs_default_indicator = 2131165389;
			
			public const int navigation_empty_icon = 2131165390;
			
			public const int notification_action_background = 2131165391;
			
			public const int notification_bg = 2131165392;
			
			public const int notification_bg_low = 2131165393;
			
			public const int notification_bg_low_normal = 2131165394;
			
			public const int notification_bg_low_pressed = 2131165395;
			
			public const int notification_bg_normal = 2131165396;
			
			public const int notification_bg_normal_pressed = 2131165397;
			
			public const int notification_icon_background = 2131165398;
			
			public const int notification_template_icon_bg = 2131165399;
			
			public const int notification_template_icon_low_bg = 2131165400;
			
			public const int notification_tile_bg = 2131165401;
			
			public const int notify_panel_notification_icon_bg = 2131165402;
			
			public const int PatientTrackerIcon = 2131165403;
			
			public const int personIcon_50 = 2131165405;
			
			public const int patternbg = 2131165404;
			
			public const int personIconLarge = 2131165406;
			
			public const int preference_list_divider_material = 2131165407;
			
			public const int search_50 = 2131165408;
			
			public const int settingsIcon = 2131165409;
			
			public const int star_empty = 2131165410;
			
			public const int star_filled = 2131165411;
			
			public const int starbucks_icon_96 = 2131165412;
			
			public const int test_custom_background = 2131165413;
			
			public const int tooltip_frame_dark = 2131165414;
			
			public const int tooltip_frame_light = 2131165415;
			
			public const int waitingstatus = 2131165416;
			
			public const int wayfinderIcon = 2131165417;
			
			public const int wayfinderIconLarge = 2131165418;
			
			public const int wayfinderSplash = 2131165419;
			
			public const int wvumedlogo = 2131165420;
			
			public const int wvumedlogo2 = 2131165421;
			
			public const int wvumlogo = 2131165422;
			
			public const int wvumlogobg = 2131165423;
			
			public const int wvumlogowhite = 2131165424;
			
			public const int location_indicator = 2131165425;
			
			public const int location_indicator_outline = 2131165426;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
	}
}
#pragma warning restore 1591
#pragma warning disable 1591

namespace Wayfinder.Droid
{
	/// <summary>
	///  This code was generated by Xamarin.Android.Build.Tasks
	/// </summary>
	public partial class Resource
	{
		public partial class Style
		{
			public const int AppTheme = 2131755008;
			
			public const int splashscreen = 2131755009;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
