-- Demo data of the MIRENO database for the SQL Server stand-in (stubs/SqlServerStandIn): load it after 001_DatabaseMIRENO/MIRENO.sql.

-- documents, molecules, products (P_DNZ), companies. Generated texts: E = AES (the library's key and IV) over UTF-16LE, T = plain UTF-16LE.
INSERT INTO Docs (Id, RusName, EngName, ArticleId, ERROR, type, ErrorText, RName, RDescription, RSpec, NameG, LatNameG, OtherName, SoprName, Yazk, Ograny, Recom1, Recom2) VALUES
(18001, N'Дексаметазон', N'Dexamethasone', 2, 0, N'Drug', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0xD7653B8A6E8859F0E6221704ACD603D77582D611CBEA71E0493F4D7C76D6427F, 0x13043B044E043A043E043A043E044004420438043A043E0441044204350440043E0438043404200034043B044F042000410438044104420435043C043D043E0433043E0420003F04400438043C0435043D0435043D0438044F04, 0x4B65853229C92BEEF8C90BA23593F4839437745580FDC03D5A48F5F2D38C1439, 0x140435043A04410430043C0435044204300437043E043D04, 0x44006500780061006D00650074006800610073006F006E0075006D00, 0x140435043A0441043E043D043004, 0x1D0435044204, 0x20044304410441043A0438043904, 0xCB855D4EF1D9191563CED4AF787E6354CA5BBC156E25C88730F51DF30407FEC0, 0x1F04400438043D0438043C04300442044C0420004304420440043E043C04, 0x1D04350420003E0442043C0435043D044F0442044C0420004004350437043A043E04),
(18089, N'Дексаметазон-Ферейн', N'Dexamethasone-Ferein', 5, 0, N'Form', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0xD7653B8A6E8859F0E6221704ACD603D73D490D5C4080250AD0E51BCB15487F6FC5360AFDE74E84116F937CD1E778ECC2, 0x200430044104420432043E044004200034043B044F04200038043D044A0435043A04460438043904, 0x629C548F230789994D2CD9439A0622AF5C230F676D213FF62E7B677301C1BC40, 0x140435043A04410430043C0435044204300437043E043D04, 0x44006500780061006D00650074006800610073006F006E0075006D00, 0x1D0435044204, 0x1D0435044204, 0x20044304410441043A0438043904, 0x8CCAD23650DABD93F25BE3F18FE68262D937CBE866180449AB2F98745ED0D6421173A249EE4322EB44130DDE4318BFEF, 0x120432043E043404380442044C04200032042F003204200038043B043804200032042F003C04, 0x1A043E043D04420440043E043B044C04200033043B044E043A043E0437044B0420003A0440043E0432043804),
(3200, N'Глюкокортикостероиды', N'Glucocorticosteroids', 4, 0, N'FarmGr', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0x889B46DEF3B9CBB02F471BCD5D63F50FB95CD1CA9650C30E8D06B597ED67CB02C029BE0DE90E54BB739B561E741756DA, 0x220438043F043E04320430044F0420003A043B0438043D0438043A043E042D004404300440043C0430043A043E043B043E04330438044704350441043A0430044F04200041044204300442044C044F04, 0x1D0435044204, 0x13041A042104, 0x47006C00750063006F0063006F0072007400690063006F0073007400650072006F00690064006100, 0x1A043E044004420438043A043E0441044204350440043E04380434044B04, 0xA95C8D765382338E7AB9B6FC327918322E21BA9BFBC52AA74C91A7542DB7A9892227C7582F2BF96E6E265CA58213311407BE569CF3E7A38F53554A5AA0F53EE9, 0x20044304410441043A0438043904, 0x5DAACDDC244226D8D57714982B877C1B35DC7E198B1B40598DEEB01D3816A8E0, 0x1A043E0440043E0442043A0438043C04380420003A0443044004410430043C043804, 0x1D0435044204),
(36, N'KRKA', N'KRKA', 3, 0, N'Company', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0x2D3E7026C73A46A65BE1B7173872E7DB, 0x2404300440043C043004460435043204420438044704350441043A0430044F0420003A043E043C043F0430043D0438044F04, 0x1D0435044204, 0x4B0052004B004100, 0x4B0052004B004100200064002E0064002E00, 0x1A0440043A043004, 0xE2090A103E4BF9254142A5856634637997449DD9BD7C2E03DE70A0BC95CF1F204B29EA946BA039772C229606AA35D6E9, 0x21043B043E04320435043D0441043A0438043904, 0xC6903D648AB2D08DFA9BF40E19D9C0B2, 0x1D0435044204, 0x1D0435044204),
(21356, N'Аспирин Кардио', N'Aspirin Cardio', 3, 0, N'Drug', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0x9C312A8E488390E5D08CAD91BFAECEF2B2E4F838CB00873E0AC31F335BA30415, 0x10043D04420438043004330440043504330430043D044204, 0x4B65853229C92BEEF8C90BA23593F483A6D6F6B8B75F8815E7F82EDFC17D769A, 0x100446043504420438043B04410430043B043804460438043B043E04320430044F0420003A04380441043B043E0442043004, 0x410063006900640075006D002000610063006500740079006C00730061006C006900630079006C006900630075006D00, 0x1D0435044204, 0x1D0435044204, 0x20044304410441043A0438043904, 0xA4F2843E99526AC69505B19D1BB3A175272782F8667F7FEF0CB72E74168C9B6C7FDA3C79C8725496FD4B3582297125DF, 0x1F04400438043D0438043C04300442044C0420003F0435044004350434042000350434043E043904, 0x1D0435044204),
(29269, N'Ацетилсалициловая кислота', N'Acetylsalicylic acid', 1, 0, N'Mol', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0x47A82A7A420C352C78BD7217986AA8A18540061050B77B6C9EF6A1429D2578F77AA4D449923DF1B462AFE4B289FC4BB94616D99EB66B90BA3FE9305819BE44EF, 0x1D041F04120421042C00200030043D04420438043004330440043504330430043D044204, 0x1D0435044204, 0x100421041A04, 0x410063006900640075006D002000610063006500740079006C00730061006C006900630079006C006900630075006D00, 0x100441043F043804400438043D04, 0x1D0435044204, 0x20044304410441043A0438043904, 0x9EC0128D7905C074DAA962779EA9C47EBC1F0BD9E43A65ED4CBD40C1A63C483E006F8BB0B7B3499CCD73A1985A3DB788F9DDA500CA07D677C5D517D3873CD6F7, 0x1D0435044204, 0x1D0435044204),
(100, N'Дексаметазон (отозван)', N'Dexamethasone (withdrawn)', 2, 1, N'Drug', 0xA03C05133A69FD9A227947D59ABEB7133456023676CBD4C3248E2216BAA7A5DF1F6E0C6CAE0FB66B1ADDDD3AA87E4789, 0xD7653B8A6E8859F0E6221704ACD603D77582D611CBEA71E0493F4D7C76D6427F, 0x1D0435044204, 0xC6903D648AB2D08DFA9BF40E19D9C0B2, 0x1D0435044204, 0x1D0435044204, 0x1D0435044204, 0x1D0435044204, 0x1D0435044204, 0xC6903D648AB2D08DFA9BF40E19D9C0B2, 0x1D0435044204, 0x1D0435044204)
GO
INSERT INTO Preparations (Id, type, Error, RName, RDescription, RSpec, NameG, LatNameG, OtherName, SoprName, Yazk, Ograny, Recom1, Recom2, ArticleId) VALUES
(20954, N'Drug', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0x6E2B19A5C77AAB9137A2EB3E3DFB3B3161ACEFE55BBE426D8C8769A3B4BF2CEE, 0x1F0440043E044204380432043E0433044004380431043A043E0432043E043504200041044004350434044104420432043E04, 0x4B65853229C92BEEF8C90BA23593F483CDBC518B5F6FBEBD6A26CD397AD62F29, 0x220435044004310438043D043004440438043D04, 0x540065007200620069006E006100660069006E0075006D00, 0x1B0430043C043804370438043B04, 0x1D0435044204, 0x20044304410441043A0438043904, 0xC88A39072D850186C681880344F03E2055B14592B9357C9924115132FACE3BAA799AD803D1769DF6460CA17DEB008E35C3F88599971269AC1CA676727B2CA09C, 0x1A044304400441042000360020003D043504340435043B044C04, 0x1D0435044204, 2),
(1255, N'Form', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0x9C312A8E488390E5D08CAD91BFAECEF2B2E4F838CB00873E0AC31F335BA30415, 0x10043D04420438043004330440043504330430043D044204, 0x2204300431043B04350442043A04380420003A0438044804350447043D043E04400430044104420432043E04400438043C044B043504, 0x100446043504420438043B04410430043B043804460438043B043E04320430044F0420003A04380441043B043E0442043004, 0x410063006900640075006D002000610063006500740079006C00730061006C006900630079006C006900630075006D00, 0x1D0435044204, 0x1D0435044204, 0x20044304410441043A0438043904, 0x152E9ED39BD3CBEF343A3A168B088E74B10D52773C6096ECCF55D0FF7601F0F5, 0x1F04400438043D0438043C04300442044C0420003F0435044004350434042000350434043E043904, 0x1D0435044204, 3),
(25325, N'Company', 0xD209A0FF1BFA4DB981219E6C2C6418058D04CEA06840FD3897EEB6C001FF413A, 0x27E3F516305B0A4D7E190775AE40012F, 0x1F0440043E043804370432043E0434043804420435043B044C04, 0x1D0435044204, 0x42006100790065007200, 0x42006100790065007200200041004700, 0x11043004390435044004200028043504400438043D043304, 0xE073EF5631BDBFAC0EABEDD003CB24E741E1DAB8D51E9D5C38A1EEA51C6704071C571CA54F7C3622FD5ADF1C17240B6B, 0x1D0435043C04350446043A0438043904, 0xC6903D648AB2D08DFA9BF40E19D9C0B2, 0x1D0435044204, 0x1D0435044204, 3)
GO
INSERT INTO Precautions (DocId, Preg, PregND, Nurs, NursND, RenalFailure, RenalND, HepatoFailure, HepatoND, Elderly, ElderlyND, Child, ChildND) VALUES
(18001, 0x1F04400438043C0435043D0435043D043804350420003F0440043804200031043504400435043C0435043D043D043E04410442043804200032043E0437043C043E0436043D043E0420003F043E0420004104420440043E04330438043C0420003F043E043A043004370430043D0438044F043C04, N'С осторожностью', N'Противопоказан', 0x1F044004380420003A043E0440043C043B0435043D0438043804200033044004430434044C044E0420003F04400435043A04400430044204380442044C042000320441043A04300440043C043B043804320430043D0438043504, N'С осторожностью', 0x1F044004380420003F043E044704350447043D043E04390420003D04350434043E0441044204300442043E0447043D043E04410442043804200041043D0438043704380442044C04200034043E0437044304, N'С осторожностью', 0x1F044004380420003F043504470435043D043E0447043D043E04390420003D04350434043E0441044204300442043E0447043D043E0441044204380420003A043E043D04420440043E043B044C04, N'С осторожностью', 0x230420003F043E04360438043B044B04450420004004380441043A0420003E044104420435043E043F043E0440043E0437043004, N'Возможно', 0x1404350442044F043C0420003F043E0420003F043E043A043004370430043D0438044F043C04)
GO
INSERT INTO PrepPrecautions (Id, DocId, Preg, PregND, Nurs, NursND, RenalFailure, RenalND, HepatoFailure, HepatoND, Elderly, ElderlyND, Child, ChildND) VALUES
(1255, 21356, 0x1204200049004900490020004204400438043C043504410442044004350420003F0440043E044204380432043E043F043E043A043004370430043D04, N'Противопоказан', N'С осторожностью', 0x12044B04340435043B044F043504420441044F0420004104200033044004430434043D044B043C0420003C043E043B043E043A043E043C04, N'Противопоказан', 0x1F0440043E044204380432043E043F043E043A043004370430043D0420003F044004380420001A041A0420003C0435043D043504350420003300300020003C043B042F003C0438043D04, N'Противопоказан', 0x1F0440043E044204380432043E043F043E043A043004370430043D0420003F0440043804200042044F04360435043B043E04390420003F043504470435043D043E0447043D043E04390420003D04350434043E0441044204300442043E0447043D043E04410442043804, N'Возможно', 0x1F043E04360438043B044B043C04200031043504370420003A043E044004400435043A04460438043804200034043E0437044B04, N'', 0x1D0435044204)
GO
INSERT INTO PH_Prod (Prod_Id, Prod_RusName, Prod_EngName) VALUES
(1107, N'Ацетилсалициловая кислота', N'Acetylsalicylic acid'),
(752, N'Варфарин', N'Warfarin'),
(1108, N'Аскорбиновая кислота', N'Ascorbic acid'),
(1200, N'Дексаметазон', N'Dexamethasone')
GO
INSERT INTO PH_Doc (Doc_Id, Doc_RusName, Doc_EngName, AT_Id, Prod_Id) VALUES
(29269, N'Ацетилсалициловая кислота', N'Acetylsalicylic acid', 1, 1107),
(21356, N'Аспирин Кардио', N'Aspirin Cardio', 3, 1107),
(18001, N'Дексаметазон', N'Dexamethasone', 2, 1200)
GO
INSERT INTO PH_PropF (PropF_Id, PropF_RusName, PropF_EngName, Prod_Id) VALUES
(6767, N'Аспирин', N'Aspirin', 1107),
(1255, N'Аспирин Кардио', N'Aspirin Cardio', 1107),
(790, N'Упсарин УПСА', N'Upsarin UPSA', 1107),
(21161, N'Варфарин Никомед', N'Warfarin Nycomed', 752)
GO
INSERT INTO PH_Pharm (Pharm_Id, Pharm_RusName, Pharm_EngName, Pharm_Date, Pharm_Number, Pharm_Zip, Pharm_Compos, Prod_Id) VALUES
(1255, N'Аспирин Кардио', N'Aspirin Cardio', N'2008-06-11 00:00:00', N'П N011428/01', N'таблетки кишечнорастворимые 100 мг', N'ацетилсалициловая кислота 100 мг', 1107),
(790, N'Упсарин УПСА', N'Upsarin UPSA', N'2007-03-20 00:00:00', N'П N015047/01', N'таблетки шипучие', N'ацетилсалициловая кислота 330 мг, аскорбиновая кислота 200 мг', 1107),
(790, N'Упсарин УПСА', N'Upsarin UPSA', N'2007-03-20 00:00:00', N'П N015047/01', N'таблетки шипучие', N'ацетилсалициловая кислота 330 мг, аскорбиновая кислота 200 мг', 1108),
(21161, N'Варфарин Никомед', N'Warfarin Nycomed', N'2006-09-15 00:00:00', N'П N014364/01', N'таблетки 2.5 мг', N'варфарин натрия 2.5 мг', 752),
(222, N'Дексаметазон', N'Dexamethasone', N'2010-02-01 00:00:00', N'ЛС-000123', N'таблетки 0.5 мг', N'дексаметазон 0.5 мг', 1200)
GO
INSERT INTO PH_MDescr (MName, MLatName, PharmAction, Pharmacokinetics, Indications, Dosage, SideEffects, Contraindications, SpecialInstr, Prod_Id) VALUES
(0x47A82A7A420C352C78BD7217986AA8A18540061050B77B6C9EF6A1429D2578F77AA4D449923DF1B462AFE4B289FC4BB94616D99EB66B90BA3FE9305819BE44EF, 0x3CCBE2135216D26E1C5EC696FBAC96DFDAD0A159500CF8590FCEA3B515F2B653251EF64442B3905EB884BCE29F8E06F0C240A5A53F4FF22E6BF0A200AA81CD6E, 0x18043D0433043804310438044004430435044204200026041E041304, 0x11044B044104420440043E04200032044104300441044B04320430043504420441044F04, 0x1F0440043E04440438043B0430043A04420438043A0430042000420440043E043C0431043E0437043E043204, 0x31003000300020003C0433042000320420004104430442043A043804, 0x1804370436043E0433043004, 0x2F043704320435043D043D0430044F04200031043E043B04350437043D044C04, 0xD06977D7B08078BC22B1A22073C0326B5B646E038B34816E4178300E20E3332D438B533FD22DDF16BB924464A758B15DA432D79362D8BD59AC3C0FD93057A86A, 1107),
(0xA2BA690187CFD63516B3CED1ACCFFB101BB09D6A2B50F866AC74F8DB8A921FB7, 0x2DD7FE89184FB9057256568E55D57320F8ACE04335199511626FA52FD05089A7, 0x10043D044204300433043E043D04380441044204200032043804420430043C0438043D04300420004B00, 0x1C04350434043B0435043D043D043E04200032044B0432043E0434043804420441044F04, 0x220440043E043C0431043E0437044B04, 0x1F043E0420001C041D041E04, 0x1A0440043E0432043E0442043504470435043D0438044F04, 0x1A0440043E0432043E0442043504470435043D0438044F04, 0x081782C2CAC78C38BDE63B031E185A64C229F12B0D1834F1F60CD67349881911, 752)
GO
INSERT INTO P_DNZ (pId, rname, ename, regDate, reglRegNo, PackId, Composition, DrugType, tblDrugStateTypeID_3, Prescr, Pgr, Gnvls, Dlo, ListAB, ListPKKN, Strong, Poison, MinAs, ValidPer, StrCond, barcode) VALUES
(6767, N'Аспирин', N'Aspirin', N'2009-04-14 00:00:00', N'П N014536/01', N'таблетки 500 мг', N'ацетилсалициловая кислота 500 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(21161, N'Варфарин Никомед', N'Warfarin Nycomed', N'2006-09-15 00:00:00', N'П N014364/01', N'таблетки 2.5 мг', N'варфарин натрия 2.5 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(553, N'Ибупрофен', N'Ibuprofen', N'2011-05-30 00:00:00', N'ЛП-000553', N'таблетки 200 мг', N'ибупрофен 200 мг', N'Лекарственный препарат', N'KsaZ', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(552, N'Диклофенак', N'Diclofenac', N'2011-05-30 00:00:00', N'ЛП-000552', N'таблетки 50 мг', N'диклофенак натрия 50 мг', N'Лекарственный препарат', N'KsaI', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(20722, N'Эналаприл', N'Enalapril', N'2012-01-10 00:00:00', N'ЛП-020722', N'таблетки 10 мг', N'эналаприл 10 мг', N'Лекарственный препарат', N'LSdl', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(2056, N'Амоксициллин', N'Amoxicillin', N'2010-07-07 00:00:00', N'ЛП-002056', N'капсулы 500 мг', N'амоксициллин 500 мг', N'Лекарственный препарат', N'Unk', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(566, N'Парацетамол', N'Paracetamol', N'2008-12-12 00:00:00', N'ЛП-000566', N'таблетки 500 мг', N'парацетамол 500 мг', N'Лекарственный препарат', N'OV', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(222, N'Дексаметазон', N'Dexamethasone', N'2010-02-01 00:00:00', N'ЛС-000123', N'таблетки 0.5 мг', N'дексаметазон 0.5 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Да', N'Да', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(1255, N'Аспирин Кардио', N'Aspirin Cardio', N'2008-06-11 00:00:00', N'П N011428/01', N'таблетки кишечнорастворимые 100 мг', N'ацетилсалициловая кислота 100 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', N'4008500130308'),
(790, N'Упсарин УПСА', N'Upsarin UPSA', N'2007-03-20 00:00:00', N'П N015047/01', N'таблетки шипучие', N'ацетилсалициловая кислота 330 мг, аскорбиновая кислота 200 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(1500, N'Тербизил', N'Terbizil', N'2009-10-01 00:00:00', N'П N013856/01', N'таблетки 250 мг', N'тербинафин 250 мг', N'Лекарственный препарат', N'DRUG', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', N'3838989501778'),
(1501, N'Дезлоратадин', N'Desloratadine', N'2013-03-03 00:00:00', N'ФС-001501', N'порошок', N'дезлоратадин', N'Субстанция', N'SUBS', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(1502, N'Лордес', N'Lordes', N'2012-08-08 00:00:00', N'ЛП-001502', N'таблетки 5 мг', N'дезлоратадин 5 мг', N'Лекарственный препарат', N'DRUG', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'3 года', N'При температуре не выше 25 °C', NULL),
(850, N'Энап', N'Enap', N'2008-02-02 00:00:00', N'П N015048/01', N'таблетки 10 мг', N'эналаприл 10 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Да', N'Нет', N'Список Б', N'', N'', N'Да', N'Да', N'2 года', N'При температуре не выше 25 °C', NULL),
(25206, N'Колдрекс', N'Coldrex', N'2011-11-11 00:00:00', N'П N012345/01', N'порошок', N'парацетамол 750 мг, фенилэфрин 10 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Нет', N'Нет', N'', N'', N'', N'Нет', N'Нет', N'2 года', N'При температуре не выше 25 °C', NULL),
(18809, N'Панадол', N'Panadol', N'2007-07-07 00:00:00', N'П N013579/01', N'таблетки 500 мг', N'парацетамол 500 мг', N'Лекарственный препарат', N'GRZ', N'ЛП целиком', N'Да', N'Нет', N'Нет', N'', N'', N'', N'Нет', N'Нет', N'3 года', N'При температуре не выше 25 °C', NULL)
GO
INSERT INTO PD_DNZiR (DocId, ruName, enName, ArtHId, PrInd) VALUES
(21356, N'Аспирин Кардио', N'Aspirin Cardio', 3, 1255),
(29269, N'Ацетилсалициловая кислота', N'Acetylsalicylic acid', 1, 1255),
(18001, N'Дексаметазон', N'Dexamethasone', 2, 222)
GO
INSERT INTO Company (Id, RName, EName) VALUES
(104, N'Байер', N'Bayer'),
(105, N'KRKA д.д. Ново место', N'KRKA d.d. Novo mesto'),
(106, N'УПСА', N'UPSA')
GO
INSERT INTO Product (Id, RName, EName, RegDate, RegNum, Zip, Composition, DeveloperID, IndependentProducer, ProdID) VALUES
(1255, N'Аспирин Кардио', N'Aspirin Cardio', N'2008-06-11 00:00:00', N'П N011428/01', N'таблетки кишечнорастворимые 100 мг', N'ацетилсалициловая кислота 100 мг', 104, NULL, 1255),
(790, N'Упсарин УПСА', N'Upsarin UPSA', N'2007-03-20 00:00:00', N'П N015047/01', N'таблетки шипучие', N'ацетилсалициловая кислота 330 мг, аскорбиновая кислота 200 мг', 106, 104, 790),
(1500, N'Тербизил', N'Terbizil', N'2009-10-01 00:00:00', N'П N013856/01', N'таблетки 250 мг', N'тербинафин 250 мг', 105, NULL, 1500)
GO


-- the classifiers (KFU, nosology/ICD-10, ATC, pharmaco-therapeutic groups) and the diseases.
-- Not-found probes of the form: product 100000, ATC 'A01AA08' and 'A01AA30' (a leaf), ICD 'U00-U99' and 'U05', disease 'hgjhg'.
INSERT INTO Product (Id, RName, EName, RegDate, RegNum, Zip, Composition, DeveloperID, IndependentProducer, ProdID, Code, PgrID, FTGID) VALUES
(6767, N'Аспирин', N'Aspirin', N'2009-04-14 00:00:00', N'П N014536/01', N'таблетки 500 мг', N'ацетилсалициловая кислота 500 мг', NULL, NULL, 6767, N'02-01', 16060, 15),
(6769, N'Омез', N'Omez', N'2008-04-15 00:00:00', N'П N015530/01', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг', NULL, NULL, 6769, N'01-01-01-01-01', 16050, 12)
GO
-- KFU codes shaped to the LIKE patterns of Get_KFU_IdCN_byLevel0..5 ('__000', '01__0', '01.01_00', '01.01.010_0', '001.01.01.0100', '001.01.01.01.010').
INSERT INTO KFU (KFUId, KFUCode, hHIERrACHYLevel1, hHIERrACHYLevel2, hHIERrACHYLevel3, hHIERrACHYLevel4, hHIERrACHYLevel5, hHIERrACHYLevel6, hHIERrACHYName) VALUES
(16001, N'01000', N'01', NULL, NULL, NULL, NULL, NULL, N'Средства, влияющие на пищеварительную систему'),
(16002, N'02000', N'02', NULL, NULL, NULL, NULL, NULL, N'Средства, влияющие на сердечно-сосудистую систему'),
(16010, N'01010', N'01', N'01.01', NULL, NULL, NULL, NULL, N'Средства для лечения кислотозависимых заболеваний'),
(16011, N'01020', N'01', N'01.02', NULL, NULL, NULL, NULL, N'Слабительные средства'),
(16060, N'02010', N'02', N'02.01', NULL, NULL, NULL, NULL, N'Антиагреганты'),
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
(1, 16468, 6769, N'Омез', N'Omez', N'2008-04-15 00:00:00', N'П N015530/01', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг', 1),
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
(6767, N'Аспирин', N'Aspirin', N'2009-04-14 00:00:00', N'П N014536/01', N'таблетки 500 мг', N'ацетилсалициловая кислота 500 мг'),
(6768, N'Ультоп', N'Ultop', N'2010-02-24 00:00:00', N'ЛСР-001344/10', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг'),
(6769, N'Омез', N'Omez', N'2008-04-15 00:00:00', N'П N015530/01', N'капсулы кишечнорастворимые 20 мг', N'омепразол 20 мг')
GO
INSERT INTO slATC (SlATCId, AName) VALUES
(1, N'A02BC01'),
(2, N'N07CA01'),
(3, N'N02BA01')
GO
INSERT INTO slPrATC (PrID, SlATCId) VALUES
(6767, 3),
(6768, 1),
(6769, 1),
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
(11, N'A02BC01', N'Омепразол', 10),
(12, N'N02', N'Анальгетики', 2),
(13, N'N02B', N'Другие анальгетики и антипиретики', 12),
(14, N'N02BA', N'Салициловая кислота и ее производные', 13),
(15, N'N02BA01', N'Ацетилсалициловая кислота', 14)
GO
-- The group trees down to product 6769 (Омез): path 'ATCG0_101ATCG1_102ATCG2_103ATCG3_104ATCG4_105ATCG5_106ATCG6_107',
-- and down to product 6767 (Аспирин): path 'ATCG0_108ATCG1_109ATCG2_110ATCG3_111ATCG4_112ATCG5_113ATCG6_114'.
INSERT INTO ATCGroupsn (Id, Parent, SlPrId, SlATCGroupID, Level1ID, Level2ID, Level3ID, Level4ID, Level5ID, Level6ID, Name) VALUES
(101, 0, NULL, 101, NULL, NULL, NULL, NULL, NULL, NULL, N'A'),
(102, 101, NULL, 101, 102, NULL, NULL, NULL, NULL, NULL, N'A02'),
(103, 102, NULL, 101, 102, 103, NULL, NULL, NULL, NULL, N'A02B'),
(104, 103, NULL, 101, 102, 103, 104, NULL, NULL, NULL, N'A02BC'),
(105, 104, NULL, 101, 102, 103, 104, 105, NULL, NULL, N'A02BC01'),
(106, 105, NULL, 101, 102, 103, 104, 105, 106, NULL, N'Омепразол'),
(107, 106, 6769, 101, 102, 103, 104, 105, 106, 107, N'Омез'),
(108, 0, NULL, 108, NULL, NULL, NULL, NULL, NULL, NULL, N'N'),
(109, 108, NULL, 108, 109, NULL, NULL, NULL, NULL, NULL, N'N02'),
(110, 109, NULL, 108, 109, 110, NULL, NULL, NULL, NULL, N'N02B'),
(111, 110, NULL, 108, 109, 110, 111, NULL, NULL, NULL, N'N02BA'),
(112, 111, NULL, 108, 109, 110, 111, 112, NULL, NULL, N'N02BA01'),
(113, 112, NULL, 108, 109, 110, 111, 112, 113, NULL, N'Ацетилсалициловая кислота'),
(114, 113, 6767, 108, 109, 110, 111, 112, 113, 114, N'Аспирин')
GO
INSERT INTO [PharmTerrapGroup] (Id, Name) VALUES
(12, N'Ингибиторы протонного насоса'),
(13, N'Гистаминомиметики'),
(14, N'H2-гистаминоблокаторы'),
(15, N'Нестероидные противовоспалительные средства')
GO
INSERT INTO [ProdFTK] (Id, ClassId, ATC, Reestr, Pharm_Registration, Short_Name, RUS_Name, NZP) VALUES
(6767, 15, N'N02BA01', N'П N014536/01', N'14.04.2009', N'Аспирин', N'Аспирин таблетки 500 мг', N'ацетилсалициловая кислота'),
(6769, 12, N'A02BC01', N'П N015530/01', N'15.04.2008', N'Омез', N'Омез капсулы кишечнорастворимые 20 мг', N'омепразол'),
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


-- The therapy checks. Products (their P_DNZ rows come from the products' data): 6767 Аспирин, 1255 Аспирин Кардио,
-- 790 Упсарин УПСА, 21161 Варфарин Никомед, 553 Ибупрофен, 552 Диклофенак, 20722 Эналаприл, 2056 Амоксициллин, 566 Парацетамол.
-- Molecules: 1107 ацетилсалициловая кислота, 752 варфарин (the two that interact), 1108 аскорбиновая кислота, 301 парацетамол,
-- 302 ибупрофен, 303 диклофенак, 401 амоксициллин, 501 эналаприл. MNN: 5001 ацетилсалициловая кислота, 5002 варфарин, 5003 парацетамол.
INSERT INTO Prod_Mol (ProdId, MolId, TypeId) VALUES (6767, 1107, 1)
INSERT INTO Prod_Mol (ProdId, MolId, TypeId) VALUES (21161, 752, 1)
INSERT INTO Prod_Mol (ProdId, MolId, TypeId) VALUES (566, 301, 1)
GO
INSERT INTO Mol_Name (MolId, TypeId, Name) VALUES (1107, 1, N'Ацетилсалициловая кислота')
INSERT INTO Mol_Name (MolId, TypeId, Name) VALUES (752, 1, N'Варфарин')
INSERT INTO Mol_Name (MolId, TypeId, Name) VALUES (301, 1, N'Парацетамол')
GO
INSERT INTO Mol_MNN (MolId, MnnId, MnnName, MnnNameTxt, TypeId) VALUES (1107, 5001, 0x47a82a7a420c352c78bd7217986aa8a18540061050b77b6c9ef6a1429d2578f77aa4d449923df1b462afe4b289fc4bb94616d99eb66b90ba3fe9305819be44ef, N'Ацетилсалициловая кислота', 1)
INSERT INTO Mol_MNN (MolId, MnnId, MnnName, MnnNameTxt, TypeId) VALUES (752, 5002, 0xa2ba690187cfd63516b3ced1accffb101bb09d6a2b50f866ac74f8db8a921fb7, N'Варфарин', 1)
INSERT INTO Mol_MNN (MolId, MnnId, MnnName, MnnNameTxt, TypeId) VALUES (301, 5003, 0x41d05ef739f3713678499b7aca3b164fdcc1d20cd5461986450581579dafca20, N'Парацетамол', 1)
GO
INSERT INTO H_Interactions (ID_Interactions, MI1ID, MI1TID, MI2ID, MI2TID, type_interactions, IN_Link_ref1) VALUES (1, 5001, 1, 5002, 1, 3, 0xf1c4e6e922c5d5b463826386b9129f8ae4b3d443fda55693a80e224af2cba0be9b230a7b638047dfdbfb814c1f0a83aa75bd9f6eb08ad1275ed997c72108ac2a87ae1308fde9f02cf04c6ce46100c13c209ae612eaf3f3d66bc0ddea1946fdacaf04230dd392f1b3cf6841f3b8a3690bbfb07875e9f0d7c5d08a5a79e827fc7c1d386185fbf4776471ef5b87956cd62ab7f57ec89022cec53cbb80324fbec0ed)
GO
INSERT INTO H_Interactions_desc (ID_Interactions, t_desc, Description, Link_ref) VALUES (1, N'RU', 0x47a82a7a420c352c78bd7217986aa8a18540061050b77b6c9ef6a1429d2578f77aa4d449923df1b462afe4b289fc4bb925af88b918905c6b6ee50722f2927e0b05dd5e9b61309c9de91a78fb758d7b3aed04974d492b82a433734aea36f8d96e835866f8b0d7953dae4a118c0eaba6aaca19e176536f35ca87aec879afdc1417216fa821ff3847cbd3aaf1b67a9df5df88b91131b8f7297f8f83b1f6084f3070eb848afe6409135041b3bae18725cc17fa01acac2223ad20471fef45c362d9cdf5c85ff961c9e38279e580fd431e13372e833adfde3abeeb01509d680c9f9133, 0x0000)
INSERT INTO H_Interactions_desc (ID_Interactions, t_desc, Description, Link_ref) VALUES (1, N'EN', 0xf1e9d3820e9a5f705af238d606befe5765e15c11f3e75fb256fe801a57d43e3314993f8077d5d213b867770c88955777d947c2337880915668be5268577fb0c5, 0x0000)
GO
INSERT INTO prec82.PrecNames (PrecNameID, PrefPrecName) VALUES (1, N'Варфарин с антиагрегантами: риск кровотечений, контролировать МНО')
INSERT INTO prec82.PrecLinksFreeTxt (PrecNameID, G1, G1_MNN_ATC_IDType, G2, G2_MNN_ATC_IDType) VALUES (1, 5002, N'MNN', 5001, N'MNN')
GO
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (1107, N'Ацетилсалициловая кислота', 6767)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (1107, N'Ацетилсалициловая кислота', 1255)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (1107, N'Ацетилсалициловая кислота', 790)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (1108, N'Аскорбиновая кислота', 790)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (752, N'Варфарин', 21161)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (302, N'Ибупрофен', 553)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (303, N'Диклофенак', 552)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (501, N'Эналаприл', 20722)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (401, N'Амоксициллин', 2056)
INSERT INTO Pharm.DrugPrecautionsGroupLink (MolId, Name, ProdId) VALUES (301, N'Парацетамол', 566)
GO
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'N02BA01', N'Ацетилсалициловая кислота', N'N02BA', 6767)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'B01AC06', N'Ацетилсалициловая кислота', N'B01AC', 6767)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'B01AC06', N'Ацетилсалициловая кислота', N'B01AC', 1255)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'N02BA51', N'Ацетилсалициловая кислота в комбинации с другими препаратами', N'N02BA', 790)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'B01AA03', N'Варфарин', N'B01AA', 21161)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'M01AE01', N'Ибупрофен', N'M01AE', 553)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'M01AB05', N'Диклофенак', N'M01AB', 552)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'C09AA02', N'Эналаприл', N'C09AA', 20722)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'J01CA04', N'Амоксициллин', N'J01CA', 2056)
INSERT INTO DrugsATCLink (Code, Name, ParCode, ProdId) VALUES (N'N02BE01', N'Парацетамол', N'N02BE', 566)
GO
INSERT INTO DrugsATC (Code, Name, ParCode) VALUES (N'M01A', N'Нестероидные противовоспалительные и противоревматические препараты', N'M01')
INSERT INTO DrugsATC (Code, Name, ParCode) VALUES (N'N02BA', N'Салициловая кислота и ее производные', N'N02B')
INSERT INTO DrugsATC (Code, Name, ParCode) VALUES (N'B01A', N'Антитромботические средства', N'B01')
GO
INSERT INTO bo002 (syhdsy, syhdsydesc, pnt129) VALUES (1, N'Язвенная болезнь желудка', N'K')
INSERT INTO bo002 (syhdsy, syhdsydesc, pnt129) VALUES (2, N'Тромбоцитопения', N'D')
INSERT INTO bo002 (syhdsy, syhdsydesc, pnt129) VALUES (3, N'Артериальная гипертензия', N'')
GO
INSERT INTO INPHealthIssues_MNN (INPHealthIssues_ID, ID_Type, ID_Prod_Subst, Advice, Advice_Ref) VALUES (1, 2, 5001, 0x47a82a7a420c352c78bd7217986aa8a18540061050b77b6c9ef6a1429d2578f77aa4d449923df1b462afe4b289fc4bb9b6ddd25c21b72718229f2032806a3f9c6d803634f95489bfb04a2dcdb2ef6b26a1aa65bee6d5733c234f578bb472ca9cc7db4307849e1dbfcdc3d8e205f0107d1536d7e83ae3a5dad63418161670f738666b0ee42821f2526d52585d714783e309f377c82a94f4e17bf831231f5096f64c306e01a675ff2c0a840bb83b6cbe84, 0x21ee625394aa34f4c6369e60352d0ee2664a5e8bdc3bd7f6c01b150a74640c9542db07906a49dd9d5870d8c14439dff131ee85a7fa2daf3d21a187c53ce728c90aa3f46cb29a51bee9541bfd5ee457510167e8d0753cd1f71043499557f3072bcd41712778ab310aff0f695f10c2b21991fea152b4e8bdfb0b63ce2f38262080a6becd7a78d16067fb89ec303efba6b0)
INSERT INTO INPHealthIssues_MNN (INPHealthIssues_ID, ID_Type, ID_Prod_Subst, Advice, Advice_Ref) VALUES (1, 1, 5001, 0xf1c4e6e922c5d5b463826386b9129f8ae4b3d443fda55693a80e224af2cba0be9b230a7b638047dfdbfb814c1f0a83aa75bd9f6eb08ad1275ed997c72108ac2a3308fb6e31289b854379cb6efe00e8051092dcdd6b59c3bc7f849fc6c66609a8f37146f89d2e7515cc0f552cbaafaf0efe1843a73b77036dd699b7946265eab92378c3814b195738a554e5a5363c7b01, 0x0000)
INSERT INTO INPHealthIssues_MNN (INPHealthIssues_ID, ID_Type, ID_Prod_Subst, Advice, Advice_Ref) VALUES (2, 2, 5001, 0x9db01bd2ffe7a483018d20361c539cd6ce8b44abe9b71a357b97b27b5604fdb060eb843dbca7578d9d83ffe0d17c3ad396431da97bef2cbe823a8befbd927b8f790b13d62509f6558b9119d7a500496316dd5ff0b6e611407340ab4ae161f37b75da42e51bb20eb7ea4eae3e7455adeaf41ef643956286b5e3f1b6ecb52f8970ffcc194e2ebe5b139b197b8fc24126c6af1d63c175400d3074276e4308b7a1e0, 0x0000)
GO
INSERT INTO Allergy_Prod_Molecule (gddb_prodid, gddb_molid) VALUES (2056, 401)
INSERT INTO Allergy_Prod_Molecule (gddb_prodid, gddb_molid) VALUES (566, 301)
INSERT INTO Allergy_Prod_Molecule (gddb_prodid, gddb_molid) VALUES (6767, 1107)
INSERT INTO Allergy_Prod_Molecule (gddb_prodid, gddb_molid) VALUES (790, 1108)
INSERT INTO Allergy_Prod_Molecule (gddb_prodid, gddb_molid) VALUES (790, 1107)
INSERT INTO Allergy_Prod_Molecule (gddb_prodid, gddb_molid) VALUES (553, 302)
INSERT INTO Allergy_Prod_Molecule (gddb_prodid, gddb_molid) VALUES (552, 303)
GO
INSERT INTO GDDBMol (gddb_molid, name) VALUES (401, N'Амоксициллин')
INSERT INTO GDDBMol (gddb_molid, name) VALUES (301, N'Парацетамол')
INSERT INTO GDDBMol (gddb_molid, name) VALUES (1107, N'Ацетилсалициловая кислота')
INSERT INTO GDDBMol (gddb_molid, name) VALUES (1108, N'Аскорбиновая кислота')
INSERT INTO GDDBMol (gddb_molid, name) VALUES (302, N'Ибупрофен')
INSERT INTO GDDBMol (gddb_molid, name) VALUES (303, N'Диклофенак')
GO
INSERT INTO SubstanceClass (SubstanceClassID, Name, gddb_molid) VALUES (1, N'Пенициллины', 401)
INSERT INTO SubstanceClass (SubstanceClassID, Name, gddb_molid) VALUES (2, N'Анилиды', 301)
INSERT INTO SubstanceClass (SubstanceClassID, Name, gddb_molid) VALUES (3, N'Салицилаты', 1107)
INSERT INTO SubstanceClass (SubstanceClassID, Name, gddb_molid) VALUES (4, N'Нестероидные противовоспалительные средства', 302)
INSERT INTO SubstanceClass (SubstanceClassID, Name, gddb_molid) VALUES (4, N'Нестероидные противовоспалительные средства', 303)
GO
INSERT INTO GDDBMolClass_GDDBMolClass_Link (ID_i, ID_j, ID_Type, Advice, Advice_Ref) VALUES (3, 4, 2, 0x2c55cfc95f6268fd95662852a5bd8680f9d6385d7b8e413b60ba39177203da09915e23d9ad56278004c68968ddec988c8a521c2fb071c7ff360e823aa32c1c8f296313f7b1ed9c1f0bedc40167ae398ab53558399408c2ff1fd0e393cfb50147524d7deb5f9689ed01f5ee94961989020374206b9e5c5a2cad3204b4c0f66174de67d1cfbba9e80b65e5774b1ade0ac8136a7debbb8b259e356f68660130fce3a1793825b4ad13740c27ec8e05fdc27f, 0x0000)
GO
INSERT INTO INZP (ss_inzpid, name, zip) VALUES (1, N'Аллергия на пенициллины', N'Z88.0')
INSERT INTO INZP (ss_inzpid, name, zip) VALUES (2, N'Аллергия на анальгетики', N'Z88.6')
GO
INSERT INTO IREP (irepid, rname, ename) VALUES (1, N'Анафилактическая реакция', N'Anaphylactic reaction')
INSERT INTO IREP (irepid, rname, ename) VALUES (2, N'Бронхоспазм', N'Bronchospasm')
GO
INSERT INTO Allergy_Prod_INZP_IREP (gddb_prodid, gddb_molid, inzpid, irepid) VALUES (2056, 401, 1, 1)
INSERT INTO Allergy_Prod_INZP_IREP (gddb_prodid, gddb_molid, inzpid, irepid) VALUES (6767, 1107, 2, 2)
GO
INSERT INTO INPClass (ClId, Name) VALUES (1, 0x0042b65f04fe456f5a3ffff501db9aafdacac0533d4262edc414c912ff41dd81)
INSERT INTO INPClass (ClId, Name) VALUES (2, 0xa757d40acf5dfb7da66baed3fd47049b07af79f1cf129a7d894a69b3b00c3fe3)
GO


-- photos, the export, packs, units, forms, manufacturers, basket, medical devices and БАД.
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

