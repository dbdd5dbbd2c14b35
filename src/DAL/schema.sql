-- 前台本地数据库：首次启动时创建
CREATE TABLE sys_para (param_key TEXT PRIMARY KEY, param_value TEXT, param_memo TEXT);
CREATE TABLE sys_oper (oper_id TEXT PRIMARY KEY, oper_name TEXT, oper_pwd TEXT);
-- 操作员权限；min_value / max_value 为空表示不限
CREATE TABLE sys_oper_right (oper_id TEXT, right_code TEXT, min_value NUMERIC, max_value NUMERIC, PRIMARY KEY (oper_id, right_code));
CREATE TABLE bi_item (item_id INTEGER PRIMARY KEY, softid INTEGER, item_barcode TEXT, item_subno TEXT, item_name TEXT,
  unit_no TEXT, item_size TEXT, in_prc NUMERIC DEFAULT 0, sale_prc NUMERIC DEFAULT 0, lowsale_prc NUMERIC DEFAULT 0,
  item_flag TEXT DEFAULT '00', zk_flag TEXT DEFAULT '1', stock_flag TEXT DEFAULT '0', cs_flag TEXT DEFAULT '', itemcs_flag TEXT DEFAULT '0',
  unit_factor NUMERIC DEFAULT 1, color_id INTEGER DEFAULT 0, cm_id INTEGER DEFAULT 0, sup_no TEXT DEFAULT '0000',
  cls_no TEXT DEFAULT '00', brand_no TEXT DEFAULT '0000', parent_no TEXT DEFAULT '0');
CREATE INDEX ix_bi_item_barcode ON bi_item (item_barcode);
-- 自动拆分：子商品对应的主商品
CREATE TABLE bi_item_split (item_id INTEGER PRIMARY KEY, parent_item_id INTEGER);
CREATE TABLE pos_payway (pay_way TEXT PRIMARY KEY, pay_name TEXT, is_use TEXT DEFAULT '1', is_integral TEXT DEFAULT '1');
-- 前台操作日志
CREATE TABLE pos_log (log_id INTEGER PRIMARY KEY, oper_id TEXT, jh_no TEXT, oper_date TEXT, oper_type TEXT, oper_txt TEXT, sheet_no TEXT);

INSERT INTO sys_oper VALUES ('1001', '管理员', '');
INSERT INTO sys_oper_right (oper_id, right_code, min_value, max_value) VALUES
  ('1001', 'A0', NULL, NULL), ('1001', 'A7', 50, NULL), ('1001', 'AW', NULL, 10), ('1001', 'AG', NULL, NULL);
INSERT INTO pos_payway VALUES ('100', '现金', '1', '1'), ('102', '会员赊账', '1', '0'), ('104', '优惠券', '1', '0'),
  ('200', '储值卡', '1', '1'), ('201', '换购余额', '1', '0'), ('202', '换购余额', '1', '0'), ('203', '返利', '1', '0'),
  ('300', '银行卡', '1', '1'), ('400', '支付宝', '1', '1'), ('500', '微信', '1', '1'), ('502', '钱包', '1', '1');
INSERT INTO sys_para (param_key, param_value, param_memo) VALUES
  ('IsMoneyRudPriceAmt', '0', '金额到角（分舍去）：2 行金额，3 整单自动抹零'),
  ('IsCheckStock', '0', '库存检查：1 禁止，2 提示'),
  ('tx_pay', '0', '微信支付可改支付方式'),
  ('1001', '欢迎光临', '企业名称'), ('1002', '', '企业电话'), ('1003', '', '备忘信息'),
  ('1004', '', '提示信息'), ('1005', '谢谢惠顾', '谢谢惠顾'), ('1006', '', '企业地址');
-- 销售单：单头、明细、付款；upload_flag 0 未上传，1 已上传
CREATE TABLE pos_master (sheet_no TEXT PRIMARY KEY, softid TEXT, branch_no TEXT, deal_no TEXT, jh_no TEXT, oper_id TEXT,
  oper_date TEXT, oper_txt TEXT, sheet_type TEXT, appr_flag TEXT, pay_amt NUMERIC, org_amt NUMERIC, real_amt NUMERIC,
  ml_amt NUMERIC, vip_no TEXT, org_sheet TEXT, pos_memo TEXT, upload_flag TEXT DEFAULT '0');
CREATE TABLE pos_detail (sheet_no TEXT, flow_id INTEGER, item_id INTEGER, item_barcode TEXT, item_name TEXT,
  item_qty NUMERIC, org_prc NUMERIC, sale_prc NUMERIC, sale_amt NUMERIC, real_amt NUMERIC, vip_integral NUMERIC,
  sale_memo TEXT, oper_date TEXT);
CREATE TABLE pos_pay (sheet_no TEXT, sheet_sort INTEGER, pay_way TEXT, pay_type TEXT, pay_amt NUMERIC, card_no TEXT,
  trade_no TEXT, pay_memo TEXT, vipin_id TEXT, softid TEXT, oper_date TEXT);
CREATE TABLE pos_poison (sheet_no TEXT, check_no TEXT, check_result TEXT, check_memo TEXT);
-- 门店库存与门店价（数据下载、盘点时写入）
CREATE TABLE bi_branch_stock (branch_no TEXT, item_id INTEGER, stock_qty NUMERIC DEFAULT 0, PRIMARY KEY (branch_no, item_id));
CREATE TABLE bi_branch_price (branch_no TEXT, item_id INTEGER, price_type TEXT, price NUMERIC, PRIMARY KEY (branch_no, item_id, price_type));
-- 模板打印可用的字段（BizCommon.GetTabFieldDesc）：按行业的表集，按 field_sort 排列
CREATE TABLE sys_tab_field (table_set TEXT, table_name TEXT, field_sort NUMERIC, field_name TEXT, field_desc TEXT, data_type TEXT);
INSERT INTO sys_tab_field VALUES ('Business', 'pos_master', 1, 'sheet_no', '单号', 'String'),
  ('Business', 'pos_master', 2, 'sheet_type', '单据类型', 'String'), ('Business', 'pos_master', 3, 'oper_date', '销售时间', 'DateTime'),
  ('Business', 'pos_master', 4, 'jh_no', '机号', 'String'), ('Business', 'pos_master', 5, 'oper_id', '收银员', 'String'),
  ('Business', 'pos_master', 6, 'real_amt', '实收金额', 'Decimal'),
  ('Business', 'pos_detail', 1, 'item_name', '品名', 'String'), ('Business', 'pos_detail', 2, 'item_subno', '货号', 'String'),
  ('Business', 'pos_detail', 3, 'item_qty', '数量', 'Decimal'), ('Business', 'pos_detail', 4, 'sale_prc', '单价', 'Decimal'),
  ('Business', 'pos_detail', 5, 'sale_amt', '金额', 'Decimal'), ('Business', 'pos_detail', 6, 'item_barcode', '条码', 'String'),
  ('Business', 'pos_detail', 7, 'unit_no', '单位', 'String'), ('Business', 'pos_detail', 8, 'sale_man', '营业员', 'String'),
  ('Business', 'pos_detail', 9, 'dis_amt', '优惠金额', 'Decimal'), ('Business', 'pos_detail', 10, 'item_size', '规格', 'String');
INSERT INTO sys_tab_field SELECT t.s, table_name, field_sort, field_name, field_desc, data_type FROM sys_tab_field,
  (SELECT 'Food' AS s UNION SELECT 'Clothing' UNION SELECT 'SelfService') t WHERE table_set = 'Business';
INSERT INTO sys_tab_field VALUES ('Food', 'pos_master', 7, 'meal_name', '餐段', 'String'), ('Food', 'pos_master', 8, 'desk_no', '桌号', 'String'),
  ('Clothing', 'pos_detail', 7.1, 'color_name', '颜色', 'String'), ('Clothing', 'pos_detail', 7.2, 'size_name', '尺码', 'String');

-- 库存单据号（盘点 PD、采购入库 PI）的当日流水
CREATE TABLE sys_sheet_no (sheet_type TEXT, sheet_date TEXT, sheet_value INTEGER, PRIMARY KEY (sheet_type, sheet_date));

-- 条码秤热键：下发电子秤时每组给 PLU 编的热键（BizHotkey）
CREATE TABLE pos_hotkey (grp INTEGER, key_no INTEGER, plu_no INTEGER, item_name TEXT, PRIMARY KEY (grp, key_no));
