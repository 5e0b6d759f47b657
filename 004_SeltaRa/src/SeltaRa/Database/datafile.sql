-- Project data file (*.config): the 13 tables FormMain.OpenLoadSelectTablesBD loads.
CREATE TABLE central_settings (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, central_number TEXT, central_name TEXT,
  loop_number TEXT, start_mode_day TEXT, start_night_mode TEXT, weekdays_monday TEXT, weekdays_tuesday TEXT,
  weekdays_wednesday TEXT, weekdays_thursday TEXT, weekdays_friday TEXT, weekdays_saturday TEXT, weekdays_sunday TEXT,
  general_active_siren TEXT, avers_active_output TEXT, active_self_assessment TEXT, welcome_message TEXT, date_of_creation TEXT);
CREATE TABLE point_settings (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, central_number TEXT, loop_number TEXT,
  point_number TEXT, programming_number TEXT, label_name TEXT, points_type TEXT, comment TEXT, date_of_creation TEXT);
CREATE TABLE relay_settings (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, central_number TEXT, loop_number TEXT,
  relay_number TEXT, point_number TEXT, label_name TEXT, relay_type TEXT, delay_operation TEXT, day_detector TEXT,
  night_detector TEXT, switch_day TEXT, switch_night TEXT, action_type TEXT, activation_type TEXT, activation_id TEXT,
  loop_number_1 TEXT DEFAULT '0', start_point_number_1 TEXT DEFAULT '0', end_point_number_1 TEXT DEFAULT '0',
  loop_number_2 TEXT DEFAULT '0', start_point_number_2 TEXT DEFAULT '0', end_point_number_2 TEXT DEFAULT '0',
  loop_number_3 TEXT DEFAULT '0', start_point_number_3 TEXT DEFAULT '0', end_point_number_3 TEXT DEFAULT '0',
  loop_number_4 TEXT DEFAULT '0', start_point_number_4 TEXT DEFAULT '0', end_point_number_4 TEXT DEFAULT '0',
  loop_number_5 TEXT DEFAULT '0', start_point_number_5 TEXT DEFAULT '0', end_point_number_5 TEXT DEFAULT '0',
  loop_number_6 TEXT DEFAULT '0', start_point_number_6 TEXT DEFAULT '0', end_point_number_6 TEXT DEFAULT '0',
  loop_number_7 TEXT DEFAULT '0', start_point_number_7 TEXT DEFAULT '0', end_point_number_7 TEXT DEFAULT '0',
  loop_number_8 TEXT DEFAULT '0', start_point_number_8 TEXT DEFAULT '0', end_point_number_8 TEXT DEFAULT '0', date_of_creation TEXT);
CREATE TABLE zone_settings (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, zone_number TEXT, central_number TEXT,
  label_name TEXT, loop_number_1 TEXT, start_point_number_1 TEXT, end_point_number_1 TEXT,
  loop_number_2 TEXT, start_point_number_2 TEXT, end_point_number_2 TEXT,
  loop_number_3 TEXT, start_point_number_3 TEXT, end_point_number_3 TEXT,
  loop_number_4 TEXT, start_point_number_4 TEXT, end_point_number_4 TEXT,
  loop_number_5 TEXT, start_point_number_5 TEXT, end_point_number_5 TEXT,
  loop_number_6 TEXT, start_point_number_6 TEXT, end_point_number_6 TEXT,
  loop_number_7 TEXT, start_point_number_7 TEXT, end_point_number_7 TEXT,
  loop_number_8 TEXT, start_point_number_8 TEXT, end_point_number_8 TEXT, date_of_creation TEXT);
CREATE TABLE list_settings (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, central_number TEXT, list_number TEXT,
  label_name TEXT, date_of_creation TEXT);
CREATE TABLE com_port_settings (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, cid TEXT, port_name TEXT, baud_rate TEXT, date_of_creation TEXT);
CREATE TABLE map_image (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, image_name TEXT, file_path TEXT, date_of_creation TEXT);
CREATE TABLE icon_map (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, image_id TEXT, point_id TEXT, camera_id_01 TEXT,
  camera_id_02 TEXT, camera_id_03 TEXT, camera_autoplay TEXT, original_x TEXT, original_y TEXT, date_of_creation TEXT);
CREATE TABLE icon_camera_map (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, camera_id TEXT, image_id TEXT,
  point_id TEXT, original_x TEXT, original_y TEXT, date_of_creation TEXT);
CREATE TABLE camera_settings (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, lable TEXT, ip TEXT, port TEXT, fps TEXT,
  username TEXT, pass TEXT, image_base64 TEXT, date_of_creation TEXT);
CREATE TABLE camera_multiple_viewer (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, date_of_creation TEXT);
CREATE TABLE serial_port_connection_panels (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, cid TEXT, port_name TEXT, baud_rate TEXT, date_of_creation TEXT);
CREATE TABLE tcp_ip_connection_panels (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, cid TEXT, ip TEXT, port TEXT, date_of_creation TEXT);
