-- Schema en eerste rijen van de Garlenor-database (SQLite).
-- Wordt gebruikt voor de lokale database (Database/Garlenor.db) en voor de database van de
-- server-standin (GarlenorServer.db): een ontbrekend bestand wordt hiermee aangemaakt.

CREATE TABLE Speler (
    Id               INTEGER PRIMARY KEY AUTOINCREMENT,
    Naam             TEXT NOT NULL DEFAULT '',
    Password         TEXT,
    EmailAdres       TEXT DEFAULT '',
    TijdstipIngelogd TEXT NOT NULL DEFAULT '',
    NaamOud          TEXT DEFAULT ''
);

CREATE TABLE Spel (
    Id                      INTEGER PRIMARY KEY AUTOINCREMENT,
    Status                  TEXT NOT NULL DEFAULT '',
    Speler1Id               INTEGER NOT NULL DEFAULT 0,
    Speler2Id               INTEGER NOT NULL DEFAULT 0,
    KleurSpeler1            TEXT NOT NULL DEFAULT '',
    WieAanZetId             INTEGER NOT NULL DEFAULT 0,
    TerugZoekSleutel        INTEGER NOT NULL DEFAULT 0,
    KlokTijdSecondenSpeler1 INTEGER NOT NULL DEFAULT 0,
    KlokTijdSecondenSpeler2 INTEGER NOT NULL DEFAULT 0,
    KlokGebruiken           BOOLEAN NOT NULL DEFAULT 0,
    Speler1Akkoord          BOOLEAN NOT NULL DEFAULT 0,
    Speler2Akkoord          BOOLEAN NOT NULL DEFAULT 0,
    StatusSpeler1           TEXT NOT NULL DEFAULT '',
    StatusSpeler2           TEXT NOT NULL DEFAULT '',
    PuntenSpeler1           INTEGER NOT NULL DEFAULT 0,
    PuntenSpeler2           INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Bord (
    Id         INTEGER PRIMARY KEY AUTOINCREMENT,
    SpelId     INTEGER NOT NULL DEFAULT 0,
    Bord       TEXT,
    BordNew    TEXT,
    ActieType  TEXT DEFAULT '',
    Actie      TEXT DEFAULT '',
    BordNummer INTEGER NOT NULL DEFAULT 0,
    UserLevel  INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Messages (
    Id         INTEGER PRIMARY KEY AUTOINCREMENT,
    SpelerId   INTEGER NOT NULL DEFAULT 0,
    AfzenderId INTEGER NOT NULL DEFAULT 0,
    OwnerId    INTEGER NOT NULL DEFAULT 0,
    Message    TEXT NOT NULL DEFAULT '',
    SpelId     INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Mail (
    Id         INTEGER PRIMARY KEY AUTOINCREMENT,
    EmailAdres TEXT NOT NULL DEFAULT '',
    Tekst      TEXT NOT NULL DEFAULT ''
);

CREATE TABLE WelkomstBoodschap (
    WelkomstTekst TEXT NOT NULL DEFAULT ''
);

CREATE TABLE ToegestaneVersie (
    Versie TEXT NOT NULL
);

-- 45 is de server (Algemeen.mServerId); 46 en 47 zijn de twee kanten van een lokaal spel tegen
-- jezelf (DlgSpellenLokaal). Zonder password: met deze namen kan niemand inloggen.
INSERT INTO Speler (Id, Naam, Password, EmailAdres) VALUES (45, 'Server', NULL, '');
INSERT INTO Speler (Id, Naam, Password, EmailAdres) VALUES (46, 'Ik', NULL, '');
INSERT INTO Speler (Id, Naam, Password, EmailAdres) VALUES (47, 'Mezelf', NULL, '');

-- Algemeen.mGarlenorVersie
INSERT INTO ToegestaneVersie (Versie) VALUES ('25');
