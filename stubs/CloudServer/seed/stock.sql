-- Stand-in for the cloud back end: branch stock; color_id/cm_id are 0 outside the clothing trade.
CREATE TABLE ic_stock (softid INTEGER, branch_no TEXT, item_id INTEGER, color_id INTEGER DEFAULT 0, cm_id INTEGER DEFAULT 0,
  stock_qty NUMERIC DEFAULT 0, PRIMARY KEY (softid, branch_no, item_id, color_id, cm_id));
INSERT INTO ic_stock VALUES (1, '0001', 1, 0, 0, 100), (1, '0001', 2, 0, 0, 5), (1, '0001', 3, 0, 0, 0),
  (1, '0001', 101, 0, 0, 12), (1, '0001', 102, 0, 0, 3), (1, '0001', 103, 0, 0, 20);
