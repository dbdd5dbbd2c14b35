-- Stand-in for the payment gateways, ShopBaby and the cloud back end: gateway trades, ShopBaby coupons, members'
-- stored-value payments and credit, online orders for pickup (pays: 104 ShopBaby coupon, card_no the coupon).
CREATE TABLE gw_trade (trade_no TEXT PRIMARY KEY, softid INTEGER, pay_way TEXT, auth_code TEXT, total_amt NUMERIC, sheet_no TEXT, pay_time TEXT);
CREATE TABLE sb_coupon (coupon_no TEXT PRIMARY KEY, coupon_amt NUMERIC, use_flag TEXT DEFAULT '0', sheet_no TEXT, use_date TEXT);
INSERT INTO sb_coupon (coupon_no, coupon_amt) VALUES ('SB20260001', 5), ('SB20260002', 10);
CREATE TABLE vip_spareflow (vipin_id INTEGER PRIMARY KEY AUTOINCREMENT, softid INTEGER, vip_no TEXT, sheet_no TEXT, pay_amt NUMERIC, flag TEXT DEFAULT '0');
CREATE TABLE vip_debt (softid INTEGER, vip_no TEXT, sheet_no TEXT, debt_amt NUMERIC);
CREATE TABLE pos_masterorder (softid INTEGER, sheet_no TEXT, vip_no TEXT, order_flag TEXT DEFAULT '0', sale_sheet TEXT, oper_date TEXT,
  PRIMARY KEY (softid, sheet_no));
CREATE TABLE pos_detailorder (softid INTEGER, sheet_no TEXT, flow_id INTEGER, item_id INTEGER, item_barcode TEXT, item_name TEXT,
  item_qty NUMERIC, sale_prc NUMERIC, sale_amt NUMERIC);
CREATE TABLE pos_payorder (softid INTEGER, sheet_no TEXT, pay_way TEXT, pay_type TEXT, pay_amt NUMERIC, card_no TEXT, pay_memo TEXT);
INSERT INTO pos_masterorder (softid, sheet_no, vip_no) VALUES (1, 'DD0001', '');
INSERT INTO pos_detailorder VALUES (1, 'DD0001', 1, 101, '6902000000011', '可乐', 2, 3, 6), (1, 'DD0001', 2, 102, '6902000000028', '面包', 1, 5.5, 5.5);
INSERT INTO pos_payorder VALUES (1, 'DD0001', '104', '01', 5, 'SB20260001', '店宝贝卡券');
