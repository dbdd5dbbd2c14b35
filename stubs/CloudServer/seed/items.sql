-- Stand-in for the cloud back end: the item master (商品档案); item ids given by the server start at 1001.
CREATE TABLE bi_item (item_id INTEGER PRIMARY KEY AUTOINCREMENT, softid INTEGER, item_barcode TEXT, item_subno TEXT, item_name TEXT,
  unit_no TEXT, item_size TEXT, in_prc NUMERIC DEFAULT 0, sale_prc NUMERIC DEFAULT 0, lowsale_prc NUMERIC DEFAULT 0,
  item_flag TEXT DEFAULT '00', zk_flag TEXT DEFAULT '1', stock_flag TEXT DEFAULT '0', cs_flag TEXT DEFAULT '', itemcs_flag TEXT DEFAULT '0',
  unit_factor NUMERIC DEFAULT 1, color_id INTEGER DEFAULT 0, cm_id INTEGER DEFAULT 0, sup_no TEXT DEFAULT '0000',
  cls_no TEXT DEFAULT '00', brand_no TEXT DEFAULT '0000', parent_no TEXT DEFAULT '0');
INSERT INTO sqlite_sequence (name, seq) VALUES ('bi_item', 1000);
