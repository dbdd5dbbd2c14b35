-- Stand-in for the cloud back end: members. Amounts: chg_amt exchange, retu_amt rebate, spare_amt stored value
-- (least_amt must stay), credit_amt credit limit.
CREATE TABLE vip_info (softid INTEGER, vip_no TEXT, card_no TEXT, vip_name TEXT, vip_pass TEXT, chg_amt NUMERIC DEFAULT 0,
  retu_amt NUMERIC DEFAULT 0, is_spare TEXT DEFAULT '0', spare_amt NUMERIC DEFAULT 0, least_amt NUMERIC DEFAULT 0,
  is_integral TEXT DEFAULT '0', vip_integral NUMERIC DEFAULT 0, can_credit TEXT DEFAULT '0', credit_amt NUMERIC DEFAULT 0,
  PRIMARY KEY (softid, vip_no));
INSERT INTO vip_info VALUES
  (1, 'V0001', '8800001', '张三', '123456', 20, 10, '1', 500, 50, '1', 1200, '1', 1000),
  (1, 'V0002', '8800002', '李四', '654321', 0, 0, '0', 0, 0, '1', 30, '0', 0);
