-- Stand-in for the cloud back end: sales uploaded by the tills (same columns as the till's tables).
CREATE TABLE pos_master (sheet_no TEXT, softid TEXT, branch_no TEXT, deal_no TEXT, jh_no TEXT, oper_id TEXT,
  oper_date TEXT, oper_txt TEXT, sheet_type TEXT, appr_flag TEXT, pay_amt NUMERIC, org_amt NUMERIC, real_amt NUMERIC,
  ml_amt NUMERIC, vip_no TEXT, org_sheet TEXT, pos_memo TEXT, PRIMARY KEY (softid, sheet_no));
CREATE TABLE pos_detail (softid TEXT, sheet_no TEXT, flow_id INTEGER, item_id INTEGER, item_barcode TEXT, item_name TEXT,
  item_qty NUMERIC, org_prc NUMERIC, sale_prc NUMERIC, sale_amt NUMERIC, real_amt NUMERIC, vip_integral NUMERIC,
  sale_memo TEXT, oper_date TEXT);
CREATE TABLE pos_pay (softid TEXT, sheet_no TEXT, sheet_sort INTEGER, pay_way TEXT, pay_type TEXT, pay_amt NUMERIC, card_no TEXT,
  trade_no TEXT, pay_memo TEXT, vipin_id TEXT, oper_date TEXT);
CREATE TABLE pos_poison (softid TEXT, sheet_no TEXT, check_no TEXT, check_result TEXT, check_memo TEXT);
