-- Stand-in for the cloud back end: the public barcode library.
CREATE TABLE bw_gds (barcode TEXT PRIMARY KEY, item_name TEXT, unit_no TEXT, item_size TEXT);
INSERT INTO bw_gds VALUES ('6901028075831', '香烟', '包', '20支'), ('6920202888883', '矿泉水', '瓶', '550ml'),
  ('6903148042449', '洗衣粉', '袋', '1kg');
