namespace SeltaRa
{
    partial class SQLiteDBC
    {
        public partial class Tables
        {
            /// <summary>Column names of central_settings.</summary>
            public static class Centrals_Columns
            {
                /// <summary>
                /// Each value must equal the database column name exactly; the forms also read
                /// these names as literals.
                /// </summary>
                public const string central_number = "central_number";
                public const string loop_number = "loop_number";
                public const string central_name = "central_name";
                /// <summary>
                /// Stored in the order listed; the weekday columns start with Saturday.
                /// </summary>
                public const string start_mode_day = "start_mode_day";
                public const string start_night_mode = "start_night_mode";
                public const string weekdays_saturday = "weekdays_saturday";
                public const string weekdays_sunday = "weekdays_sunday";
                public const string weekdays_monday = "weekdays_monday";
                public const string weekdays_tuesday = "weekdays_tuesday";
                public const string weekdays_wednesday = "weekdays_wednesday";
                public const string weekdays_thursday = "weekdays_thursday";
                public const string weekdays_friday = "weekdays_friday";
                public const string general_active_siren = "general_active_siren";
                public const string avers_active_output = "avers_active_output";
                public const string active_self_assessment = "active_self_assessment";
                public const string welcome_message = "welcome_message";
                public const string date_of_creation = "date_of_creation";
            }

            /// <summary>Column names of point_settings.</summary>
            public static class Points_Columns
            {
                /// <summary>
                /// FormGraphSmokeDetector and FormReceiveHistory read central_number, loop_number,
                /// point_number, programming_number and label_name from this table as text.
                /// </summary>
                public const string central_number = "central_number";
                public const string loop_number = "loop_number";
                public const string point_number = "point_number";
                public const string programming_number = "programming_number";
                public const string label_name = "label_name";
                public const string points_type = "points_type";
                public const string date_of_creation = "date_of_creation";
            }

            /// <summary>Column names of relay_settings.</summary>
            public static class Relays_Columns
            {
                public const string central_number = "central_number";
                public const string loop_number = "loop_number";
                public const string point_number = "point_number";
                public const string relay_number = "relay_number";
                public const string relay_type = "relay_type";
                public const string delay_operation = "delay_operation";
                public const string day_detector = "day_detector";
                public const string night_detector = "night_detector";
                public const string switch_day = "switch_day";
                public const string switch_night = "switch_night";
                public const string action_type = "action_type";
                public const string activation_type = "activation_type";
                public const string activation_id = "activation_id";
                public const string label_name = "label_name";
                /// <summary>
                /// Eight numbered groups of loop, start point and end point, named with the
                /// suffixes 1 to 8.
                /// </summary>
                public const string loop_number_1 = "loop_number_1";
                public const string start_point_number_1 = "start_point_number_1";
                public const string end_point_number_1 = "end_point_number_1";
                public const string loop_number_2 = "loop_number_2";
                public const string start_point_number_2 = "start_point_number_2";
                public const string end_point_number_2 = "end_point_number_2";
                public const string loop_number_3 = "loop_number_3";
                public const string start_point_number_3 = "start_point_number_3";
                public const string end_point_number_3 = "end_point_number_3";
                public const string loop_number_4 = "loop_number_4";
                public const string start_point_number_4 = "start_point_number_4";
                public const string end_point_number_4 = "end_point_number_4";
                public const string loop_number_5 = "loop_number_5";
                public const string start_point_number_5 = "start_point_number_5";
                public const string end_point_number_5 = "end_point_number_5";
                public const string loop_number_6 = "loop_number_6";
                public const string start_point_number_6 = "start_point_number_6";
                public const string end_point_number_6 = "end_point_number_6";
                public const string loop_number_7 = "loop_number_7";
                public const string start_point_number_7 = "start_point_number_7";
                public const string end_point_number_7 = "end_point_number_7";
                public const string loop_number_8 = "loop_number_8";
                public const string start_point_number_8 = "start_point_number_8";
                public const string end_point_number_8 = "end_point_number_8";
                public const string date_of_creation = "date_of_creation";
            }

            /// <summary>Column names of zone_settings.</summary>
            public static class Zones_Columns
            {
                public const string central_number = "central_number";
                public const string zone_number = "zone_number";
                public const string label_name = "label_name";
                /// <summary>
                /// A zone record carries 8 (loop, start point, end point) triples, one for each
                /// numbered group below, starting at byte 4.
                /// </summary>
                public const string loop_number_1 = "loop_number_1";
                public const string start_point_number_1 = "start_point_number_1";
                public const string end_point_number_1 = "end_point_number_1";
                public const string loop_number_2 = "loop_number_2";
                public const string start_point_number_2 = "start_point_number_2";
                public const string end_point_number_2 = "end_point_number_2";
                public const string loop_number_3 = "loop_number_3";
                public const string start_point_number_3 = "start_point_number_3";
                public const string end_point_number_3 = "end_point_number_3";
                public const string loop_number_4 = "loop_number_4";
                public const string start_point_number_4 = "start_point_number_4";
                public const string end_point_number_4 = "end_point_number_4";
                public const string loop_number_5 = "loop_number_5";
                public const string start_point_number_5 = "start_point_number_5";
                public const string end_point_number_5 = "end_point_number_5";
                public const string loop_number_6 = "loop_number_6";
                public const string start_point_number_6 = "start_point_number_6";
                public const string end_point_number_6 = "end_point_number_6";
                public const string loop_number_7 = "loop_number_7";
                public const string start_point_number_7 = "start_point_number_7";
                public const string end_point_number_7 = "end_point_number_7";
                public const string loop_number_8 = "loop_number_8";
                public const string start_point_number_8 = "start_point_number_8";
                public const string end_point_number_8 = "end_point_number_8";
                public const string date_of_creation = "date_of_creation";
            }
        }
    }
}
