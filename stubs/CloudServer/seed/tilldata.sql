-- Stand-in for the cloud back end: wallet (微·付) accounts and the branch each is bound to, the agent (代理商) phone
-- per till, the settings backups, and the till data a data download sends (items, pay ways, system parameters,
-- operators and their rights), per softid.
CREATE TABLE bw_pay_account (pay_no TEXT PRIMARY KEY, pay_pwd TEXT, softid INTEGER);
INSERT INTO bw_pay_account VALUES ('6600001', '123456', 1);
CREATE TABLE sys_system_branch (softid INTEGER, branch_no TEXT, bwpay_no TEXT, PRIMARY KEY (softid, branch_no));
CREATE TABLE pos_agent (softid INTEGER PRIMARY KEY, agent_tel TEXT);
INSERT INTO pos_agent VALUES (1, '4008800123');
CREATE TABLE pos_setupbak (softid INTEGER, branch_no TEXT, jh_no TEXT, setup_txt TEXT, bak_time TEXT, PRIMARY KEY (softid, branch_no, jh_no));
-- the item master is items.sql's bi_item
INSERT INTO bi_item (item_id, softid, item_barcode, item_subno, item_name, unit_no, item_size, in_prc, sale_prc) VALUES
  (101, 1, '6902000000011', '20001', '可乐', '瓶', '330ml', 2, 3), (102, 1, '6902000000028', '20002', '面包', '个', '100g', 3, 5.5),
  (103, 1, '6902000000035', '20003', '牛奶', '盒', '250ml', 3, 4.2);
CREATE TABLE pos_payway (softid INTEGER, pay_way TEXT, pay_name TEXT, is_use TEXT, is_integral TEXT);
INSERT INTO pos_payway VALUES (1, '100', '现金', '1', '1'), (1, '102', '会员赊账', '1', '0'), (1, '104', '优惠券', '1', '0'),
  (1, '200', '储值卡', '1', '1'), (1, '201', '换购余额', '1', '0'), (1, '202', '换购余额', '1', '0'), (1, '203', '返利', '1', '0'),
  (1, '300', '银行卡', '1', '1'), (1, '400', '支付宝', '1', '1'), (1, '500', '微信', '1', '1'), (1, '502', '钱包', '1', '1');
CREATE TABLE sys_para (softid INTEGER, param_key TEXT, param_value TEXT, param_memo TEXT);
INSERT INTO sys_para VALUES (1, 'IsMoneyRudPriceAmt', '0', '金额到角（分舍去）：2 行金额，3 整单自动抹零'), (1, 'IsCheckStock', '0', '库存检查：1 禁止，2 提示'),
  (1, 'tx_pay', '0', '微信支付可改支付方式'), (1, '1001', '云端示例门店', '企业名称'), (1, '1005', '谢谢惠顾', '谢谢惠顾');
CREATE TABLE sys_oper (softid INTEGER, oper_id TEXT, oper_name TEXT, oper_pwd TEXT);
INSERT INTO sys_oper VALUES (1, '1001', '管理员', ''), (1, '1002', '收银员', '');
CREATE TABLE sys_oper_right (softid INTEGER, oper_id TEXT, right_code TEXT, min_value NUMERIC, max_value NUMERIC);
INSERT INTO sys_oper_right VALUES (1, '1001', 'A0', NULL, NULL), (1, '1001', 'A7', 50, NULL), (1, '1001', 'AW', NULL, 10),
  (1, '1001', 'AG', NULL, NULL), (1, '1002', 'A0', NULL, NULL);
