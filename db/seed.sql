USE dbo;

INSERT INTO MST_VENDOR VALUES
  (1001, '丸山食品', 'マルヤマショクヒン', 1, 1, 1),
  (1002, '青葉物産', 'アオバブッサン', 2, 0, 0),
  (1003, '北斗商事', 'ホクトショウジ', 1, 0, 1),
  (1004, '山田製菓', 'ヤマダセイカ', 0, 0, 0),
  (1005, '東洋フーズ', 'トウヨウフーズ', 1, 1, 0);

INSERT INTO mstOrderBook_Level VALUES
  (0, '基本'), (1, '地域'), (2, '売価リスト'), (3, '地域・売価リスト'), (4, '部門'),
  (5, '地域・部門'), (6, '売価リスト・部門'), (7, '地域・売価リスト・部門'), (8, '店舗'), (9, '店舗・部門');

INSERT INTO VEOS_LEVELS_CO VALUES (1, '関東'), (2, '関西'), (3, '九州');

INSERT INTO VEOS_LEVELS_CAT VALUES (101, '標準売価', 10), (102, '特売売価', 10), (201, '業務用売価', 20);

INSERT INTO VEOS_LEVELS_PROD VALUES
  (11, '青果', 1, '食品'), (12, '精肉', 1, '食品'), (21, '洗剤', 2, '日用品'), (22, '紙製品', 2, '日用品');

INSERT INTO VEOS_LEVELS_LOC VALUES (101, '新宿店'), (102, '渋谷店'), (201, '梅田店');

-- 丸山食品 has a registered schedule of two bins.
INSERT INTO OrderBook_Input (PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes)
  VALUES (1001, '丸山食品', 1, 1, 1, 2);
INSERT INTO OrderBook_GetLetter VALUES (1001, 1, '09:00'), (1001, 2, '15:00');
INSERT INTO OrderBook_Schedule (PurchaserCD, Schedulelevel, RegionLayer_1, ProcductLayer_1, ProcductLayer_2,
    DeliveryDestinationCD, WeekDay, TimesID, Delivery_1, Delivery_2, Delivery_3, Delivery_4, Delivery_5, Delivery_6, Delivery_7)
  VALUES
  (1001, 0, 0, 0, 0, 0, 2, 1, 0, 0, 1, 0, 0, 0, 0),
  (1001, 0, 0, 0, 0, 0, 4, 1, 0, 0, 0, 0, 1, 0, 0),
  (1001, 0, 0, 0, 0, 0, 2, 2, 0, 0, 0, 1, 0, 0, 0),
  (1001, 1, 1, 0, 0, 0, 3, 1, 0, 0, 0, 0, 1, 0, 0),
  (1001, 4, 0, 1, 11, 0, 5, 1, 0, 0, 0, 0, 0, 0, 1),
  (1001, 8, 0, 0, 0, 101, 6, 1, 0, 1, 0, 0, 0, 0, 0);
