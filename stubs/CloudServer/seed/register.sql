-- Stand-in for the cloud back end: registrations (the phone a till was registered with, per product item_id),
-- the sign-in tokens with their captcha text, and the SMS codes sent.
CREATE TABLE reg_info (softid INTEGER, item_id TEXT, reg_tel TEXT, reg_pwd TEXT, PRIMARY KEY (softid, item_id));
INSERT INTO reg_info VALUES (1, '20', '13800138000', '');
CREATE TABLE reg_token (token TEXT PRIMARY KEY, softid INTEGER, check_code TEXT);
CREATE TABLE reg_sms (token TEXT, mobile TEXT, sms_code TEXT, send_time INTEGER, PRIMARY KEY (token, mobile));
