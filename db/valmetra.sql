-- ValmeTra's database: schema and sample data. Written for PostgreSQL, which serves here as
-- SQL Server's back end through the stand-in in stubs/SqlServer. The sample orders and supplier
-- orders are dated on the day the database is created.

CREATE TABLE zam_Kierowcy (
    ID SERIAL PRIMARY KEY,
    Nazwa VARCHAR(50) NOT NULL
);

CREATE TABLE zam_Klienci (
    ID SERIAL PRIMARY KEY,
    Akronim VARCHAR(20) NOT NULL,
    Miasto VARCHAR(40) NOT NULL
);

CREATE TABLE zam_Produkty (
    ID SERIAL PRIMARY KEY,
    Symbol VARCHAR(10) NOT NULL UNIQUE,
    Nazwa VARCHAR(60) NOT NULL
);

CREATE TABLE zam_Zamowienia (
    ID SERIAL PRIMARY KEY,
    ID_Kierowcy INT NOT NULL REFERENCES zam_Kierowcy (ID),
    ID_Klienta INT NOT NULL REFERENCES zam_Klienci (ID),
    Data DATE NOT NULL
);

-- Ordered quantities: one line per product of an order.
CREATE TABLE zam_ZamowieniaPozycje (
    ID SERIAL PRIMARY KEY,
    ID_Zamowienia INT NOT NULL REFERENCES zam_Zamowienia (ID),
    ID_Produktu INT NOT NULL REFERENCES zam_Produkty (ID),
    Ilosc DECIMAL(10, 3) NOT NULL
);

-- Issues: one row per scanned item, with the weight read from its barcode.
CREATE TABLE zam_Wydania (
    ID SERIAL PRIMARY KEY,
    ID_Zamowienia INT NOT NULL REFERENCES zam_Zamowienia (ID),
    ID_Produktu INT NOT NULL REFERENCES zam_Produkty (ID),
    Ilosc DECIMAL(10, 3) NOT NULL,
    Waga DECIMAL(10, 3) NOT NULL
);

CREATE TABLE zam_Dostawcy (
    ID SERIAL PRIMARY KEY,
    Akronim VARCHAR(20) NOT NULL,
    Nazwa VARCHAR(60) NOT NULL
);

-- The products a supplier delivers, under its trade name and unit.
CREATE TABLE zam_DostawcyProdukty (
    ID_Dostawcy INT NOT NULL REFERENCES zam_Dostawcy (ID),
    ID_Produktu INT NOT NULL REFERENCES zam_Produkty (ID),
    NazwaHandlowa VARCHAR(80) NOT NULL,
    JMHand VARCHAR(10) NOT NULL,
    PRIMARY KEY (ID_Dostawcy, ID_Produktu)
);

CREATE TABLE zam_Dostawy (
    ID SERIAL PRIMARY KEY,
    ID_Dostawcy INT NOT NULL REFERENCES zam_Dostawcy (ID),
    Data DATE NOT NULL,
    NrZam VARCHAR(20)
);

CREATE TABLE zam_DostawySzcz (
    ID SERIAL PRIMARY KEY,
    ID_Dostawy INT NOT NULL REFERENCES zam_Dostawy (ID),
    ID_Produktu INT NOT NULL REFERENCES zam_Produkty (ID),
    Ilosc DECIMAL(10, 3) NOT NULL
);

INSERT INTO zam_Kierowcy (Nazwa) VALUES ('Jan Kowalski'), ('Piotr Nowak'), ('Adam Wiśniewski');

INSERT INTO zam_Klienci (Akronim, Miasto) VALUES
    ('SKLEP-AS', 'Kraków'), ('DELIKATES', 'Wieliczka'), ('MARKET-B', 'Bochnia'),
    ('BISTRO', 'Tarnów'), ('ZAJAZD', 'Myślenice');

INSERT INTO zam_Produkty (Symbol, Nazwa) VALUES
    ('10001', 'Schab wieprzowy'), ('10002', 'Karkówka'), ('10003', 'Boczek wędzony'),
    ('20001', 'Kiełbasa zwyczajna'), ('20002', 'Szynka gotowana'), ('30001', 'Filet z kurczaka');

-- Jan Kowalski: three customers today; Piotr Nowak: two today and one tomorrow.
INSERT INTO zam_Zamowienia (ID_Kierowcy, ID_Klienta, Data) VALUES
    (1, 1, CURRENT_DATE), (1, 2, CURRENT_DATE), (1, 3, CURRENT_DATE),
    (2, 4, CURRENT_DATE), (2, 5, CURRENT_DATE), (2, 1, CURRENT_DATE + 1);

INSERT INTO zam_ZamowieniaPozycje (ID_Zamowienia, ID_Produktu, Ilosc) VALUES
    (1, 1, 5), (1, 2, 3), (1, 4, 10),
    (2, 1, 2), (2, 3, 4),
    (3, 2, 6), (3, 5, 2), (3, 6, 8),
    (4, 4, 12), (4, 5, 3),
    (5, 1, 4), (5, 6, 5),
    (6, 2, 7);

INSERT INTO zam_Wydania (ID_Zamowienia, ID_Produktu, Ilosc, Waga) VALUES
    (2, 1, 1, 1.250), (2, 1, 1, 1.310);

INSERT INTO zam_Dostawcy (Akronim, Nazwa) VALUES
    ('ZM-KRAK', 'Zakłady Mięsne Kraków'), ('DROB-POL', 'Drobpol'), ('WEDLINY', 'Wędliny Podhale');

INSERT INTO zam_DostawcyProdukty (ID_Dostawcy, ID_Produktu, NazwaHandlowa, JMHand) VALUES
    (1, 1, 'Schab b/k kl. I', 'kg'), (1, 2, 'Karkówka b/k', 'kg'), (1, 3, 'Boczek wędzony parzony', 'kg'),
    (2, 6, 'Filet z piersi kurczaka', 'kg'),
    (3, 4, 'Kiełbasa zwyczajna 1 kg', 'szt'), (3, 5, 'Szynka gotowana plastry', 'op');

INSERT INTO zam_Dostawy (ID_Dostawcy, Data, NrZam) VALUES
    (1, CURRENT_DATE, 'ZD/1'), (3, CURRENT_DATE, 'ZD/2');

INSERT INTO zam_DostawySzcz (ID_Dostawy, ID_Produktu, Ilosc) VALUES
    (1, 1, 20), (1, 2, 15), (1, 3, 0),
    (2, 4, 30), (2, 5, 12.5);
