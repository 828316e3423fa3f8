-- Demo data of area 5: the classifiers (KFU, nosology/ICD-10, ATC, pharmaco-therapeutic groups) and the diseases.
-- Not-found probes of the form: product 100000, ATC 'A01AA08' and 'A01AA30' (a leaf), ICD 'U00-U99' and 'U05', disease 'hgjhg'.
INSERT INTO Product (Id, RName, EName, RegDate, RegNum, Zip, Composition, DeveloperID, IndependentProducer, ProdID, Code, PgrID, FTGID) VALUES
(6767, N'Омез', N'Omez', N'2008-04-15 00:00:00', N'П N015530/01', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг', NULL, NULL, 6767, N'01-01-01-01-01', 16050, 12)
GO
-- KFU codes shaped to the LIKE patterns of Get_KFU_IdCN_byLevel0..5 ('__000', '01__0', '01.01_00', '01.01.010_0', '001.01.01.0100', '001.01.01.01.010').
INSERT INTO KFU (KFUId, KFUCode, hHIERrACHYLevel1, hHIERrACHYLevel2, hHIERrACHYLevel3, hHIERrACHYLevel4, hHIERrACHYLevel5, hHIERrACHYLevel6, hHIERrACHYName) VALUES
(16001, N'01000', N'01', NULL, NULL, NULL, NULL, NULL, N'Средства, влияющие на пищеварительную систему'),
(16002, N'02000', N'02', NULL, NULL, NULL, NULL, NULL, N'Средства, влияющие на сердечно-сосудистую систему'),
(16010, N'01010', N'01', N'01.01', NULL, NULL, NULL, NULL, N'Средства для лечения кислотозависимых заболеваний'),
(16011, N'01020', N'01', N'01.02', NULL, NULL, NULL, NULL, N'Слабительные средства'),
(16020, N'01.01100', N'01', N'01.01', N'01.01.01', NULL, NULL, NULL, N'Антисекреторные средства'),
(16030, N'01.01.01010', N'01', N'01.01', N'01.01.01', N'01.01.01.01', NULL, NULL, N'Ингибиторы протонного насоса'),
(16040, N'001.01.01.0100', N'01', N'01.01', N'01.01.01', N'01.01.01.01', N'01.01.01.01.01', NULL, N'Производные бензимидазола'),
(16050, N'001.01.01.01.010', N'01', N'01.01', N'01.01.01', N'01.01.01.01', N'01.01.01.01.01', N'01.01.01.01.01.01', N'Омепразол')
GO
INSERT INTO ProductKFU (ProductKFUId, ProdID, KFUId, OrderBy) VALUES
(1, 16468, 16050, 2),
(2, 16468, 16040, 1)
GO
INSERT INTO ProductBio (PBId, ProdID, REDNZCId, RussianName#, EnglishName#, Date#, Number#, Zip#, Compos#, PBOrder) VALUES
(1, 16468, 6767, N'Омез', N'Omez', N'2008-04-15 00:00:00', N'П N015530/01', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг', 1),
(2, 16468, 6768, N'Ультоп', N'Ultop', N'2010-02-24 00:00:00', N'ЛСР-001344/10', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг', 2)
GO
INSERT INTO Nozology (ICDCode, Chapter, Name, Lev, CodeFrom, CodeTo) VALUES
(N'A00-B99', N'I', N'Некоторые инфекционные и паразитарные болезни', 0, N'A00', N'B99'),
(N'H60-H95', N'VIII', N'Болезни уха и сосцевидного отростка', 0, N'H60', N'H95'),
(N'A00-A09', N'I', N'Кишечные инфекции', 1, N'A00', N'A09'),
(N'A15-A19', N'I', N'Туберкулез', 1, N'A15', N'A19'),
(N'H80-H83', N'VIII', N'Болезни внутреннего уха', 1, N'H80', N'H83'),
(N'H90-H95', N'VIII', N'Другие болезни уха', 1, N'H90', N'H95'),
(N'A00', N'I', N'Холера', 2, N'A00', N'A00'),
(N'A04', N'I', N'Другие бактериальные кишечные инфекции', 2, N'A04', N'A04'),
(N'A15', N'I', N'Туберкулез органов дыхания, подтвержденный бактериологически и гистологически', 2, N'A15', N'A15'),
(N'H81', N'VIII', N'Нарушения вестибулярной функции', 2, N'H81', N'H81'),
(N'H93', N'VIII', N'Другие болезни уха, не классифицированные в других рубриках', 2, N'H93', N'H93'),
(N'A04.0', N'I', N'Энтеропатогенная инфекция, вызванная Escherichia coli', 3, N'A04', N'A04'),
(N'A04.1', N'I', N'Энтеротоксигенная инфекция, вызванная Escherichia coli', 3, N'A04', N'A04'),
(N'H81.0', N'VIII', N'Болезнь Меньера', 3, N'H81', N'H81'),
(N'H93.0', N'VIII', N'Дегенеративные и сосудистые болезни уха', 3, N'H93', N'H93')
GO
INSERT INTO ProductNozology (ProdID, ICDCode) VALUES
(117, N'H81.0'),
(117, N'H93.0'),
(118, N'H93.0')
GO
INSERT INTO REGDATA (PrId, RUSNAME, ENGNAME, NDATE, NUMBER, Zip, Compos) VALUES
(117, N'Бетасерк', N'Betaserc', N'2009-05-12 00:00:00', N'П N011386/01', N'таблетки 24 мг', N'бетагистина дигидрохлорид 24 мг'),
(118, N'Вестибо', N'Vestibo', N'2008-07-07 00:00:00', N'ЛСР-005326/08', N'таблетки 16 мг', N'бетагистина дигидрохлорид 16 мг'),
(6767, N'Омез', N'Omez', N'2008-04-15 00:00:00', N'П N015530/01', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг'),
(6768, N'Ультоп', N'Ultop', N'2010-02-24 00:00:00', N'ЛСР-001344/10', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг')
GO
INSERT INTO slATC (SlATCId, AName) VALUES
(1, N'A02BC01'),
(2, N'N07CA01')
GO
INSERT INTO slPrATC (PrID, SlATCId) VALUES
(6767, 1),
(6768, 1),
(117, 2)
GO
INSERT INTO SlATGroup (ID, AGCode, AGName, AGLev1) VALUES
(1, N'A', N'Пищеварительный тракт и обмен веществ', 0),
(2, N'N', N'Нервная система', 0),
(3, N'A01', N'Стоматологические препараты', 1),
(4, N'A02', N'Препараты для лечения заболеваний, связанных с нарушением кислотности', 1),
(5, N'A01A', N'Стоматологические препараты', 3),
(6, N'A01AA', N'Средства для профилактики кариеса', 5),
(7, N'A01AA01', N'Натрия фторид', 6),
(8, N'A01AA30', N'Комбинации препаратов', 6),
(9, N'A02B', N'Препараты для лечения язвенной болезни желудка и гастроэзофагеальной рефлюксной болезни', 4),
(10, N'A02BC', N'Ингибиторы протонного насоса', 9),
(11, N'A02BC01', N'Омепразол', 10)
GO
-- The group tree down to product 6767: path 'ATCG0_101ATCG1_102ATCG2_103ATCG3_104ATCG4_105ATCG5_106ATCG6_107'.
INSERT INTO ATCGroupsn (Id, Parent, SlPrId, SlATCGroupID, Level1ID, Level2ID, Level3ID, Level4ID, Level5ID, Level6ID, Name) VALUES
(101, 0, NULL, 101, NULL, NULL, NULL, NULL, NULL, NULL, N'A'),
(102, 101, NULL, 101, 102, NULL, NULL, NULL, NULL, NULL, N'A02'),
(103, 102, NULL, 101, 102, 103, NULL, NULL, NULL, NULL, N'A02B'),
(104, 103, NULL, 101, 102, 103, 104, NULL, NULL, NULL, N'A02BC'),
(105, 104, NULL, 101, 102, 103, 104, 105, NULL, NULL, N'A02BC01'),
(106, 105, NULL, 101, 102, 103, 104, 105, 106, NULL, N'Омепразол'),
(107, 106, 6767, 101, 102, 103, 104, 105, 106, 107, N'Омез')
GO
INSERT INTO [PharmTerrapGroup] (Id, Name) VALUES
(12, N'Ингибиторы протонного насоса'),
(13, N'Гистаминомиметики'),
(14, N'H2-гистаминоблокаторы')
GO
INSERT INTO [ProdFTK] (Id, ClassId, ATC, Reestr, Pharm_Registration, Short_Name, RUS_Name, NZP) VALUES
(6767, 12, N'A02BC01', N'П N015530/01', N'15.04.2008', N'Омез', N'Омез капсулы кишечнорастворимые 20 мг', N'омепразол'),
(6768, 12, N'A02BC01', N'ЛСР-001344/10', N'24.02.2010', N'Ультоп', N'Ультоп капсулы кишечнорастворимые 20 мг', N'омепразол'),
(117, 13, N'N07CA01', N'П N011386/01', N'12.05.2009', N'Бетасерк', N'Бетасерк таблетки 24 мг', N'бетагистин')
GO
-- Diseases: 'грип' finds disease 1 in Morbus2 (poz = false), 'гастр' finds diseases 2 and 3 in Morbus3 (poz = true).
INSERT INTO [Base].[Morbus] (GALENID, RNAME, ENAME) VALUES
(1, N'Грипп', N'Influenza'),
(2, N'Гастрит', N'Gastritis'),
(3, N'Язвенная болезнь желудка', N'Gastric ulcer'),
(4, N'Артериальная гипертензия', N'Arterial hypertension')
GO
INSERT INTO [Base].[Morbus2] (MORBUSID, MORBUS2VAL) VALUES
(1, N'Грипп'),
(1, N'Инфлюэнца'),
(2, N'Гастрит'),
(3, N'Язвенная болезнь желудка'),
(4, N'Гипертоническая болезнь')
GO
INSERT INTO [Base].[Morbus3] (MORBUSID, MORBUS3VAL) VALUES
(1, N'ОРВИ'),
(2, N'Хронический гастрит'),
(2, N'Гастродуоденит'),
(3, N'Гастродуоденальная язва')
GO
