-- Brazilian postal database (SQL text, loaded by the OLE DB stand-in). CEPs are 8 digits without
-- the dash; area codes (DDD) are text; cpbr_telefone.estado and Cidate_Search.Estado hold the UF.
CREATE TABLE cepbr_estado (uf TEXT PRIMARY KEY, estado TEXT);
CREATE TABLE cepbr_cidade (id_cidade INTEGER PRIMARY KEY, cidade TEXT COLLATE NOCASE, uf TEXT);
CREATE TABLE cepbr_endereco (cep TEXT PRIMARY KEY, id_cidade INTEGER);
CREATE TABLE cpbr_telefone (cod_telefone TEXT PRIMARY KEY, estado TEXT);
INSERT INTO cepbr_estado VALUES ('AC','Acre'),('AL','Alagoas'),('AM','Amazonas'),('AP','Amapá'),
('BA','Bahia'),('CE','Ceará'),('DF','Distrito Federal'),('ES','Espírito Santo'),('GO','Goiás'),
('MA','Maranhão'),('MG','Minas Gerais'),('MS','Mato Grosso do Sul'),('MT','Mato Grosso'),('PA','Pará'),
('PB','Paraíba'),('PE','Pernambuco'),('PI','Piauí'),('PR','Paraná'),('RJ','Rio de Janeiro'),
('RN','Rio Grande do Norte'),('RO','Rondônia'),('RR','Roraima'),('RS','Rio Grande do Sul'),
('SC','Santa Catarina'),('SE','Sergipe'),('SP','São Paulo'),('TO','Tocantins');
INSERT INTO cepbr_cidade VALUES (1,'Rio Branco','AC'),(2,'Maceió','AL'),(3,'Manaus','AM'),(4,'Macapá','AP'),
(5,'Salvador','BA'),(6,'Fortaleza','CE'),(7,'Brasília','DF'),(8,'Vitória','ES'),(9,'Goiânia','GO'),
(10,'São Luís','MA'),(11,'Belo Horizonte','MG'),(12,'Campo Grande','MS'),(13,'Cuiabá','MT'),(14,'Belém','PA'),
(15,'João Pessoa','PB'),(16,'Recife','PE'),(17,'Teresina','PI'),(18,'Curitiba','PR'),(19,'Rio de Janeiro','RJ'),
(20,'Natal','RN'),(21,'Porto Velho','RO'),(22,'Boa Vista','RR'),(23,'Porto Alegre','RS'),(24,'Florianópolis','SC'),
(25,'Aracaju','SE'),(26,'São Paulo','SP'),(27,'Palmas','TO'),(28,'Campinas','SP'),(29,'Guarulhos','SP'),
(30,'Santos','SP'),(31,'Ribeirão Preto','SP'),(32,'Niterói','RJ'),(33,'Londrina','PR'),(34,'Joinville','SC'),
(35,'Caxias do Sul','RS'),(36,'Uberlândia','MG'),(37,'Juiz de Fora','MG'),(38,'Feira de Santana','BA');
INSERT INTO cepbr_endereco VALUES ('69900000',1),('69900010',1),('57020000',2),('57035000',2),('69005000',3),
('69010000',3),('68900010',4),('68900020',4),('40020010',5),('40015000',5),('60165121',6),('60060000',6),
('70040010',7),('70040020',7),('29010120',8),('29015000',8),('74003010',9),('74015010',9),('65010000',10),
('65015000',10),('30130003',11),('30140010',11),('79002000',12),('79002001',12),('78005000',13),('78020000',13),
('66010000',14),('66015000',14),('58010000',15),('58013000',15),('50010000',16),('50030230',16),('64000020',17),
('64000040',17),('80020310',18),('80010000',18),('20271130',19),('20090003',19),('59010000',20),('59025000',20),
('76801000',21),('76801010',21),('69301000',22),('69301050',22),('90020020',23),('90010000',23),('88010000',24),
('88010400',24),('49010000',25),('49015000',25),('01001000',26),('01310100',26),('01310200',26),('77001002',27),
('77023432',27),('13010000',28),('07010000',29),('11010000',30),('14010000',31),('24020000',32),('86010000',33),
('89201000',34),('95020000',35),
('01304001',26),('30130151',11),('30130005',11),('80060000',18),('22040002',19),('20520053',19),
('40026230',5),('40130001',5),('90035076',23),('51020020',16);
INSERT INTO cpbr_telefone VALUES ('11','SP'),('12','SP'),('13','SP'),('14','SP'),('15','SP'),('16','SP'),('17','SP'),
('18','SP'),('19','SP'),('21','RJ'),('22','RJ'),('24','RJ'),('27','ES'),('28','ES'),('31','MG'),('32','MG'),('33','MG'),
('34','MG'),('35','MG'),('37','MG'),('38','MG'),('41','PR'),('42','PR'),('43','PR'),('44','PR'),('45','PR'),('46','PR'),
('47','SC'),('48','SC'),('49','SC'),('51','RS'),('53','RS'),('54','RS'),('55','RS'),('61','DF'),('62','GO'),('64','GO'),
('63','TO'),('65','MT'),('66','MT'),('67','MS'),('68','AC'),('69','RO'),('71','BA'),('73','BA'),('74','BA'),('75','BA'),
('77','BA'),('79','SE'),('81','PE'),('87','PE'),('82','AL'),('83','PB'),('84','RN'),('85','CE'),('88','CE'),('86','PI'),
('89','PI'),('91','PA'),('93','PA'),('94','PA'),('92','AM'),('97','AM'),('95','RR'),('96','AP'),('98','MA'),('99','MA');
-- Cities as written and without accents (pages often drop them); compared without regard to case.
CREATE VIEW Cidate_Search AS SELECT cidade AS Cidate, uf AS Estado FROM cepbr_cidade UNION
SELECT replace(replace(replace(replace(replace(replace(cidade,'á','a'),'ã','a'),'â','a'),'é','e'),'í','i'),'ó','o'), uf
FROM cepbr_cidade;
