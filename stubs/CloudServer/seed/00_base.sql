-- Stand-in for the cloud back end: the registered tills. soft_key is the shared key (App.config Key).
CREATE TABLE pos_soft (softid INTEGER PRIMARY KEY, soft_key TEXT NOT NULL);
INSERT INTO pos_soft VALUES (1, 'BWPOS2016KEY');
