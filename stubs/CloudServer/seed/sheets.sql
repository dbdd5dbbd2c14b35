-- Stand-in for the cloud back end: stock count (pd) and purchase receipt (pi) sheets uploaded by the tills.
CREATE TABLE pd_master (softid INTEGER, sheet_no TEXT PRIMARY KEY, branch_no TEXT, oper_id TEXT, oper_date TEXT, pay_date TEXT,
  m_memo TEXT, approve_flag TEXT DEFAULT '0', approve_date TEXT);
CREATE TABLE pd_detail (softid INTEGER, sheet_no TEXT, sheet_sort INTEGER, item_id INTEGER, chg_flag TEXT, stock_qty NUMERIC,
  real_qty NUMERIC, real_prc NUMERIC, real_amt NUMERIC, PRIMARY KEY (sheet_no, sheet_sort));
CREATE TABLE pi_master (softid INTEGER, sheet_no TEXT PRIMARY KEY, sup_no TEXT, sheet_amt NUMERIC, deal_man TEXT, branch_no TEXT,
  oper_id TEXT, oper_date TEXT, pay_date TEXT, approve_flag TEXT DEFAULT '0', m_memo TEXT, approve_date TEXT);
CREATE TABLE pi_detail (softid INTEGER, sheet_no TEXT, sheet_sort INTEGER, item_id INTEGER, input_bar TEXT, zk_rate NUMERIC,
  unit_no TEXT, in_qty NUMERIC, sub_qty NUMERIC, give_qty NUMERIC, org_prc NUMERIC, org_amt NUMERIC, real_prc NUMERIC,
  sub_amt NUMERIC, curr_pack NUMERIC, max_pack NUMERIC, max_qty NUMERIC, PRIMARY KEY (sheet_no, sheet_sort));
