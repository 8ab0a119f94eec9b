-- Creates ListaOsob.mdf, with table Osoba and a few persons, in the folder $(Katalog), then detaches it
-- so that the program's AttachDbFilename can attach it. Run once with sqlcmd -f 65001 (see README.md).
:On Error exit
USE master;
GO
CREATE DATABASE ListaOsob
    ON (NAME = ListaOsob, FILENAME = '$(Katalog)\ListaOsob.mdf')
    LOG ON (NAME = ListaOsob_log, FILENAME = '$(Katalog)\ListaOsob_log.ldf');
GO
USE ListaOsob;
GO
CREATE TABLE Osoba (
    Id int NOT NULL PRIMARY KEY,
    Imię nvarchar(50) NOT NULL,
    Nazwisko nvarchar(50) NOT NULL,
    Wiek int NOT NULL,
    NumerTelefonu int NULL
);
INSERT INTO Osoba (Id, Imię, Nazwisko, Wiek, NumerTelefonu) VALUES
    (1, N'Jan', N'Kowalski', 35, 601),
    (2, N'Zofia', N'Nowak', 22, 602),
    (3, N'Adam', N'Nowak', 19, NULL),
    (4, N'Kasia', N'Wiśniewska', 15, 604),
    (5, N'Maria', N'Lewandowska', 47, 605);
GO
USE master;
GO
EXEC sp_detach_db N'ListaOsob';
GO
