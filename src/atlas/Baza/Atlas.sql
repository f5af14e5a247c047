-- Database of the stock program: its 13 tables, the Login procedure and a user to sign in with.
-- Written for the SQLite file that the SqlClient stand-in (stubs/SqlClient) serves in place of
-- SQL Server: a bit column holds 'True'/'False' (compared without regard to case, as SQL Server
-- compares 'false' with a bit), a datetime 'yyyy-MM-dd HH:mm:ss'; a date the program writes as
-- 'MM/dd/yyyy' text is turned into that form, as SQL Server (DATEFORMAT mdy) reads it.
CREATE TABLE dKorisnici (korKluc INT PRIMARY KEY, korUser NVARCHAR(50) NOT NULL, korIme NVARCHAR(50), korPrezime NVARCHAR(50),
  korEmail NVARCHAR(100), korLog NVARCHAR(50), korTipKorisnik INT, korLozinka NVARCHAR(50));
CREATE TABLE dGrupiArtikli (grpKluc INT PRIMARY KEY, grpOpis NVARCHAR(100), grpOd INT, grpDo INT, grpBoja NVARCHAR(20),
  grpPodgrupa BIT COLLATE NOCASE DEFAULT 'False', grpPasiven BIT COLLATE NOCASE DEFAULT 'False');
CREATE TABLE dArtikli (artKluc NVARCHAR(20) PRIMARY KEY, artIme NVARCHAR(100), artImeLatin NVARCHAR(100), artGrupa INT,
  artEdm NVARCHAR(10), artPasiven BIT COLLATE NOCASE DEFAULT 'False');
CREATE TABLE dVidDelovniPartneri (vdpKluc INT PRIMARY KEY, vdpOpis NVARCHAR(100), vdpBoja NVARCHAR(20),
  vdpPasiven BIT COLLATE NOCASE DEFAULT 'False');
-- A place's key is its name (frmMesta's "Место"); partners hold it in dpMesto, bound and compared as text.
CREATE TABLE dMesta (mesKluc NVARCHAR(50) PRIMARY KEY, mesPtt NVARCHAR(10), mesDrzava NVARCHAR(100), mesPasiven BIT COLLATE NOCASE DEFAULT 'False');
CREATE TABLE dOpstini (opsKluc INT PRIMARY KEY, opsIme NVARCHAR(100), opsPasiven BIT COLLATE NOCASE DEFAULT 'False');
CREATE TABLE dBanki (banKluc INT PRIMARY KEY, banIme NVARCHAR(100), banPasiven BIT COLLATE NOCASE DEFAULT 'False');
CREATE TABLE dMagacini (magKluc INT PRIMARY KEY, magIme NVARCHAR(100), magPasiven BIT COLLATE NOCASE DEFAULT 'False');
CREATE TABLE dDDVTarifi (ddvKluc INT PRIMARY KEY, ddvTarifa NUMERIC(5,2), ddvOpis NVARCHAR(100), ddvPasiven BIT COLLATE NOCASE DEFAULT 'False');
CREATE TABLE dDelovniPartneri (dpKluc INT PRIMARY KEY, dpIme NVARCHAR(100), dpImeLatin NVARCHAR(100), dpVid INT, dpMesto NVARCHAR(50),
  dpAdresa NVARCHAR(100), dpKontaktLice NVARCHAR(100), dpKontaktTel NVARCHAR(50), dpEmail NVARCHAR(100), dpBanka INT,
  dpZiro NVARCHAR(50), dpDanocen NVARCHAR(50), dpPovlastenaCena BIT COLLATE NOCASE DEFAULT 'False', dpRabat NUMERIC(18,2),
  dpOdlozeno BIT COLLATE NOCASE DEFAULT 'False', dpKonto NVARCHAR(20), dpPasiven BIT COLLATE NOCASE DEFAULT 'False');
-- Document lines: matVidDok 1 goods in, 2 goods out; matKluc 'NNNNN/YY'.
CREATE TABLE dMater (matKluc NVARCHAR(10) NOT NULL, matVidDok INT NOT NULL, matStavka INT NOT NULL, matDelovenPartner INT,
  matMagacin INT, matData DATETIME, matArtikal NVARCHAR(20), matEdm NVARCHAR(10), matKol NUMERIC(18,3),
  PRIMARY KEY (matKluc, matVidDok, matStavka));
CREATE TABLE dNaracki (narKluc NVARCHAR(10) PRIMARY KEY, narDelovenPartner INT, narDataNaracka DATETIME, narDataDospeva DATETIME,
  narRok NVARCHAR(20), narKapar FLOAT);
-- Rows the review forms put together for printing.
CREATE TABLE dPrintSQL (prtsPrintKluc INT, prtsBrojac INT, prtsTxt1 NVARCHAR(50), prtsBroj1 INT, prtsTxt2 NVARCHAR(100),
  prtsData1 DATETIME, prtsIznos1 NUMERIC(18,2));

CREATE TRIGGER dMaterDataIns AFTER INSERT ON dMater WHEN NEW.matData GLOB '[0-9][0-9]/[0-9][0-9]/[0-9][0-9][0-9][0-9]'
BEGIN
  UPDATE dMater SET matData = substr(NEW.matData, 7, 4) || '-' || substr(NEW.matData, 1, 2) || '-' || substr(NEW.matData, 4, 2) || ' 00:00:00'
  WHERE rowid = NEW.rowid;
END;
CREATE TRIGGER dMaterDataUpd AFTER UPDATE OF matData ON dMater WHEN NEW.matData GLOB '[0-9][0-9]/[0-9][0-9]/[0-9][0-9][0-9][0-9]'
BEGIN
  UPDATE dMater SET matData = substr(NEW.matData, 7, 4) || '-' || substr(NEW.matData, 1, 2) || '-' || substr(NEW.matData, 4, 2) || ' 00:00:00'
  WHERE rowid = NEW.rowid;
END;
CREATE TRIGGER dNarackiDataUpd AFTER UPDATE ON dNaracki
  WHEN NEW.narDataNaracka GLOB '[0-9][0-9]/[0-9][0-9]/[0-9][0-9][0-9][0-9]' OR NEW.narDataDospeva GLOB '[0-9][0-9]/[0-9][0-9]/[0-9][0-9][0-9][0-9]'
BEGIN
  UPDATE dNaracki SET
    narDataNaracka = CASE WHEN NEW.narDataNaracka GLOB '[0-9][0-9]/[0-9][0-9]/[0-9][0-9][0-9][0-9]' THEN substr(NEW.narDataNaracka, 7, 4) || '-' || substr(NEW.narDataNaracka, 1, 2) || '-' || substr(NEW.narDataNaracka, 4, 2) || ' 00:00:00' ELSE NEW.narDataNaracka END,
    narDataDospeva = CASE WHEN NEW.narDataDospeva GLOB '[0-9][0-9]/[0-9][0-9]/[0-9][0-9][0-9][0-9]' THEN substr(NEW.narDataDospeva, 7, 4) || '-' || substr(NEW.narDataDospeva, 1, 2) || '-' || substr(NEW.narDataDospeva, 4, 2) || ' 00:00:00' ELSE NEW.narDataDospeva END
  WHERE rowid = NEW.rowid;
END;

-- Stored procedures, kept by the stand-in as the SELECT each runs with its parameters.
CREATE TABLE sqlProcedures (name NVARCHAR(100) PRIMARY KEY, body NVARCHAR(4000));
INSERT INTO sqlProcedures VALUES ('Login', 'SELECT korKluc FROM dKorisnici WHERE korUser = @username AND korLozinka = @password');

-- Sign in as admin / admin.
INSERT INTO dKorisnici VALUES (1, 'admin', 'Администратор', 'Атлас', 'admin@localhost', '', 1, 'admin');

-- Key 0 stands for "none chosen" in the lists.
INSERT INTO dGrupiArtikli VALUES (0, ' ', 0, 0, '-1', 'False', 'False');
INSERT INTO dArtikli VALUES ('0', ' ', ' ', 0, ' ', 'False');
INSERT INTO dVidDelovniPartneri VALUES (0, ' ', '-1', 'False');
INSERT INTO dDelovniPartneri VALUES (0, ' ', ' ', 0, 0, ' ', ' ', ' ', ' ', 0, ' ', ' ', 'False', 0, 'False', ' ', 'False');
INSERT INTO dMesta VALUES (0, ' ', ' ', 'False');
INSERT INTO dOpstini VALUES (0, ' ', 'False');
INSERT INTO dBanki VALUES (0, ' ', 'False');
INSERT INTO dMagacini VALUES (0, ' ', 'False');
INSERT INTO dMagacini VALUES (1, 'Главен магацин', 'False');
INSERT INTO dDDVTarifi VALUES (0, 0, ' ', 'False');
INSERT INTO dDDVTarifi VALUES (1, 18, 'Општа стапка', 'False');
INSERT INTO dDDVTarifi VALUES (2, 5, 'Повластена стапка', 'False');
