-- Stand-in for the game server's own data: a few traders, trader items and one player with two
-- characters and their objects. Loading it again puts the rows back as they were.
DELETE FROM server_traders;
DELETE FROM trader_tids;
DELETE FROM trader_items;
DELETE FROM traders_data;
DELETE FROM character_data;
DELETE FROM object_data;

INSERT INTO server_traders (id, classname, instance, status, static, `desc`) VALUES
  (1, 'Trader_Weapons', 1, 'neutral', 1, 'Weapons Trader'),
  (2, 'Trader_Supplies', 1, 'friendly', 1, 'Supplies Trader');

INSERT INTO trader_tids (id, name, trader) VALUES
  (11, 'Rifles', 1), (12, 'Pistols', 1), (21, 'Medical', 2);

INSERT INTO trader_items (id, classname, type, `group`, afile) VALUES
  (1, 'M16A2', 1, 'Rifles', 'trade_weapons'),
  (2, 'ItemBandage', 2, 'Medical', 'trade_items');

INSERT INTO traders_data (id, item, qty, buy, sell, `order`, tid, afile) VALUES
  (1, '["M16A2",1]', 10, '[2,"ItemGoldBar",1]', '[1,"ItemGoldBar",1]', 0, 11, 'trade_weapons'),
  (2, '["M4A1",1]', 5, '[3,"ItemGoldBar",1]', '[2,"ItemGoldBar",1]', 1, 11, 'trade_weapons'),
  (3, '["M9",1]', 8, '[4,"ItemSilverBar",1]', '[2,"ItemSilverBar",1]', 0, 12, 'trade_weapons'),
  (4, '["ItemBandage",2]', 50, '[1,"ItemSilverBar",1]', '[1,"ItemCopperBar",1]', 0, 21, 'trade_items');

INSERT INTO character_data VALUES
  (423, '100000001', 1, '2026-01-01 10:00:00', '2026-01-02 10:00:00',
   '[["ItemMap","ItemCompass"],["ItemBandage","30Rnd_556x45_Stanag"]]',
   '["DZ_Patrol_Pack_EP1",[["M16A2"],[1]],[["ItemBandage"],[2]]]',
   '[90,[4580.6,10056.7,0]]', '[false,false,false,false,false,false,true,12000,[],[0,0],0]',
   1, 1, '2026-01-02 09:00:00', '2026-01-02 09:30:00', 3, 1, 1200, 60, '["","aidlpercmstpsraswrfldnon_player_idlesteady04",36]',
   0, 'Survivor2_DZ', 0, 2500, 0),
  (424, '100000001', 1, '2026-01-03 10:00:00', '2026-01-03 10:00:00',
   '[[],[]]', '["",[[],[]],[[],[]]]', '[0,[100,200,0]]', '[]',
   0, 2, '2026-01-03 09:00:00', '2026-01-03 09:30:00', 0, 0, 0, 0, '[]', 0, 'Survivor2_DZ', 0, 2500, 0);

INSERT INTO object_data VALUES
  (1, 1001, 1, 'WoodLargeWallDoor_DZ', '2026-01-02 10:00:00', 423, '[0,[4580,10056,0]]', '[[],[]]', '[]', 0, 0),
  (2, 1002, 1, 'WoodLargeWallDoor_DZ', '2026-01-02 10:00:00', 423, '[0,[4581,10056,0]]', '[[],[]]', '[]', 0, 0),
  (3, 1003, 1, 'WoodLargeWallDoor_DZ', '2026-01-02 10:00:00', 423, '[0,[4582,10056,0]]', '[[],[]]', '[]', 0, 0),
  (4, 1004, 1, 'WoodSmallWallDoor_DZ', '2026-01-02 10:00:00', 423, '[0,[4583,10056,0]]', '[[],[]]', '[]', 0, 0),
  (5, 1005, 1, 'VaultStorageLocked', '2026-01-03 10:00:00', 424, '[45,[100,201,0.5]]', '[["ItemMap"],["ItemBandage"]]', '[]', 0.5, 0.25);
