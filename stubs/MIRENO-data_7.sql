-- Demo data of area 7: photos, the export, packs, units, forms, manufacturers, basket, medical devices and БАД.
-- Product 135 has a package picture (a 48x32 PNG); product 13691 has none.
INSERT INTO IMGPRODS (ID, OBJ, [In]) VALUES (700, 1, 135)
INSERT INTO Files (SlObjectID, Name, Source, [Date]) VALUES (700, 700, 0x89504e470d0a1a0a0000000d4948445200000030000000200802000000dbb66c4b000000484944415478daedd82111002014444142a0d1842022c128844191002c7f869d7901569db8945b0f550a0a9a733d0f08080808e8061aa53e0f0808e86f90a5060202028a0ef27e1cdba96968f5d268b8ca0000000049454e44ae426082, '2015-03-01 00:00:00')
GO
-- Products 850 (Энап, KRKA, bar code 3838989501778), 25206 (Колдрекс) and 18809 (Панадол).
INSERT INTO PRODUIT (ID, NOMC, CLUB) VALUES (850, N'ЭНАП', N'Энап таблетки 10 мг')
INSERT INTO PRODUIT (ID, NOMC, CLUB) VALUES (25206, N'КОЛДРЕКС', N'Колдрекс порошок для приготовления раствора для приема внутрь')
INSERT INTO PRODUIT (ID, NOMC, CLUB) VALUES (18809, N'ПАНАДОЛ', N'Панадол таблетки 500 мг')
INSERT INTO PRELEMENT (IP, IPE, NOM, IFORME, QTE, UNITE, PARPACK) VALUES (850, 1010, N'Эналаприл', 1, N'10', N'1', N'200')
INSERT INTO PRELEMENT (IP, IPE, NOM, IFORME, QTE, UNITE, PARPACK) VALUES (25206, 1001, N'Парацетамол', 2, N'750', N'1', N'3750')
INSERT INTO PRELEMENT (IP, IPE, NOM, IFORME, QTE, UNITE, PARPACK) VALUES (25206, 1002, N'Фенилэфрин', 2, N'10', N'1', N'50')
INSERT INTO PRELEMENT (IP, IPE, NOM, IFORME, QTE, UNITE, PARPACK) VALUES (18809, 1001, N'Парацетамол', 1, N'500', N'1', N'6000')
GO
-- Packs: 8501 is counted by PARPACK ("Quantity"), 8502 has an empty LIBPACK ("Unit") and its unit read from UNITE.
INSERT INTO PACKORG (IP, IPO, LIBPACK, CPACK, QTE, UNITE, PARPACK) VALUES (850, 8501, N'таблетки 10 мг, 20 шт., блистер', 85011, N'20', N'Unite', N'20')
INSERT INTO PACKORG (IP, IPO, LIBPACK, CPACK, QTE, UNITE, PARPACK) VALUES (850, 8502, N'', 85012, N'200', N'1', N'0')
INSERT INTO PACKORG (IP, IPO, LIBPACK, CPACK, QTE, UNITE, PARPACK) VALUES (25206, 252061, N'порошок 5 г, пакетики 5 шт.', 2520611, N'5', N'Unite', N'5')
INSERT INTO PACKSUBS (IPO, PASUBTR, PACTLB, ORDRE) VALUES (85011, N'Эналаприла малеат', N'10 мг', 1)
INSERT INTO PACKSUBS (IPO, PASUBTR, PACTLB, ORDRE) VALUES (85011, N'Лактоза', N'Unite', 2)
INSERT INTO PACKSUBS (IPO, PASUBTR, PACTLB, ORDRE) VALUES (85012, N'Эналаприла малеат', N'200 мг', 1)
INSERT INTO PACKSUBS (IPO, PASUBTR, PACTLB, ORDRE) VALUES (2520611, N'Фенилэфрин', N'10 мг', 2)
INSERT INTO PACKSUBS (IPO, PASUBTR, PACTLB, ORDRE) VALUES (2520611, N'Парацетамол', N'750 мг', 1)
GO
INSERT INTO UNITE (ID, NOM) VALUES (1, N'мг')
INSERT INTO UNITE (ID, NOM) VALUES (2, N'мл')
INSERT INTO UNITE (ID, NOM) VALUES (3, N'г')
INSERT INTO CARCAT (ID, NOM) VALUES (1, N'блистер')
INSERT INTO CARCAT (ID, NOM) VALUES (2, N'флакон')
INSERT INTO CARCAT (ID, NOM) VALUES (3, N'пакетик')
INSERT INTO FORME (ID, NOM, NOM_ABREGE) VALUES (1, N'таблетки', N'таб.')
INSERT INTO FORME (ID, NOM, NOM_ABREGE) VALUES (2, N'порошок для приготовления раствора для приема внутрь', N'пор. д/приг. р-ра д/приема внутрь')
INSERT INTO FORME (ID, NOM, NOM_ABREGE) VALUES (3, N'раствор для инъекций', N'р-р д/ин.')
INSERT INTO DT_COMPOSITION (ID, dtP, Corps) VALUES (1, N'KRKA, d.d., Novo mesto (Словения)', N'Энап<SUP>&reg;</SUP>: эналаприла малеат 10 мг')
INSERT INTO DT_COMPOSITION (ID, dtP, Corps) VALUES (2, N'GlaxoSmithKline Consumer Healthcare (Великобритания)', N'Колдрекс<SUP>&reg;</SUP>: парацетамол 750 мг, фенилэфрин 10 мг')
GO
INSERT INTO Basket (Name, ProdID, Dat) VALUES (N'123456', 850, '2016-05-12 10:30:00')
INSERT INTO Basket (Name, ProdID, Dat) VALUES (N'123456', 25206, '2016-05-12 10:31:00')
INSERT INTO Basket (Name, ProdID, Dat) VALUES (N'EXAMPLE-HOST\test.user', 850, '2016-05-13 09:00:00')
INSERT INTO Basket (Name, ProdID, Dat) VALUES (N'EXAMPLE-HOST\test.user', 18809, '2016-05-13 09:01:00')
GO
-- Medical devices (МИ) and БАД: both registries start at ID 1.
INSERT INTO LS_Dalverex (ID, Num_reg, Date_reg, Date_unreg, Name, Company, Address, Code, Class) VALUES (1, N'ФСЗ 2009/04562', '2009-06-10 00:00:00', '2014-06-10 00:00:00', N'Бинт эластичный компрессионный', N'medi GmbH & Co. KG', N'Германия, 95448, Байройт, Медиштрассе 1', N'93 9300', N'1')
INSERT INTO LS_Dalverex (ID, Num_reg, Date_reg, Date_unreg, Name, Company, Address, Code, Class) VALUES (2, N'ФСР 2010/08917', '2010-09-15 00:00:00', NULL, N'Бинт марлевый медицинский стерильный', N'ОАО "Навтекс"', N'Россия, 155123, Ивановская обл., г. Наволоки, ул. Ленина, 1', N'93 9310', N'1')
INSERT INTO LS_Dalverex (ID, Num_reg, Date_reg, Date_unreg, Name, Company, Address, Code, Class) VALUES (3, N'ФСР 2011/12345', '2011-11-01 00:00:00', NULL, N'Шприц инъекционный однократного применения 5 мл', N'ООО "Медполимер"', N'Россия, 195248, Санкт-Петербург, ш. Революции, 69', N'94 4410', N'2а')
INSERT INTO BAD_Dalverex (ID, Num_reg, Date_reg, Date_unreg, Name, Company, Address, Code, Class) VALUES (1, N'RU.77.99.11.003.E.005698.04.11', '2011-04-20 00:00:00', NULL, N'Витамин С 500 с шиповником', N'ЗАО "Эвалар"', N'Россия, 659332, Алтайский край, г. Бийск, ул. Социалистическая, 23/6', N'91 9700', N'источник витамина С')
INSERT INTO BAD_Dalverex (ID, Num_reg, Date_reg, Date_unreg, Name, Company, Address, Code, Class) VALUES (2, N'RU.77.99.32.003.E.002571.06.15', '2015-06-10 00:00:00', NULL, N'Витамин D3 таблетки', N'ЗАО "Эвалар"', N'Россия, 659332, Алтайский край, г. Бийск, ул. Социалистическая, 23/6', N'91 9700', N'источник витамина D')
INSERT INTO BAD_Dalverex (ID, Num_reg, Date_reg, Date_unreg, Name, Company, Address, Code, Class) VALUES (3, N'KZ.16.01.78.003.E.000123.01.14', '2014-01-20 00:00:00', NULL, N'Омега-3 капсулы', N'Solgar Vitamin and Herb', N'США, 07430, Нью-Джерси, Леония', N'91 9700', N'источник омега-3 полиненасыщенных жирных кислот')
GO
