-- settings.config: created by FormMain at start when the file is missing (SQLiteDBC.CreateDB/CreateTableList).
CREATE TABLE users (id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT, password TEXT, level TEXT, language TEXT);
CREATE TABLE application_options (id INTEGER PRIMARY KEY AUTOINCREMENT, connection_type TEXT, control_panels_total TEXT,
  download_option TEXT, single_multiple_cameras TEXT, basic_style TEXT, _0xh TEXT, online_mode TEXT,
  online_key TEXT, online_activation_key TEXT);
CREATE TABLE logo_main_header (id INTEGER PRIMARY KEY AUTOINCREMENT, user_id TEXT, image BLOB, date_of_creation TEXT);
-- The administrator account (level 3) and the options row 1; its online fields are as UpdateOnlineKey leaves them.
INSERT INTO users (username, password, level, language) VALUES ('admin', 'admin', '3', 'esp');
INSERT INTO application_options (connection_type, control_panels_total, download_option, single_multiple_cameras, basic_style,
  _0xh, online_mode, online_key, online_activation_key) VALUES ('1', '1', '3', '0', '0', '0', '0', '0', '0');
