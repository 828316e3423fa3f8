-- Demo data of the therapy checks. Products (their P_DNZ rows come from the products' data): 6767 Аспирин, 1255 Аспирин Кардио,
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
