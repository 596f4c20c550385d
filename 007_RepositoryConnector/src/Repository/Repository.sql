-- Agenda Comercial: esquema de la BD del RepositoryConnector (MariaDB).
-- Se carga en una BD vacía: mariadb AgendaComercial < Repository.sql
-- Códigos usados:
--   ItemQueue.Action (ChangeType): None=0, Create=1, Update=2, Delete=3, Cancellation=4
--   ItemQueue.Source (SourceType): Demo=1
--   ItemQueue.State (ItemState): None=0, UnProcessed=1, Processing=2, Processed=3, Error=99
--   Subscriptions.SubscriptionState (SubscriptionStates): 0 = pendiente de subscribir, Processing=1, Created=2, Error=3

-- ============================================================ Tablas

-- Maestros: cada maestro tiene un nombre y su fecha de última modificación
CREATE TABLE Masters (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(50) NOT NULL UNIQUE,
    LastUpdate DATETIME(6) NOT NULL
);

CREATE TABLE MastersValues (
    IdValue INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdMaster INT NOT NULL,
    `Key` VARCHAR(50) NOT NULL,
    Value VARCHAR(255) NOT NULL,
    Data1 VARCHAR(255) NULL,
    Data2 VARCHAR(255) NULL,
    UNIQUE KEY UK_MastersValues (IdMaster, `Key`),
    FOREIGN KEY (IdMaster) REFERENCES Masters (Id) ON DELETE CASCADE
);

-- Relación entre valores de maestros: del valor IdValue cuelga el valor IdValueRelated
CREATE TABLE MastersRelations (
    IdValue INT NOT NULL,
    IdValueRelated INT NOT NULL,
    Enabled TINYINT(1) NOT NULL DEFAULT 1,
    PRIMARY KEY (IdValue, IdValueRelated),
    FOREIGN KEY (IdValue) REFERENCES MastersValues (IdValue) ON DELETE CASCADE,
    FOREIGN KEY (IdValueRelated) REFERENCES MastersValues (IdValue) ON DELETE CASCADE
);

CREATE TABLE Offices (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OfficeCode VARCHAR(5) NOT NULL UNIQUE,
    OfficeName VARCHAR(80) NOT NULL,
    SmtpAddress VARCHAR(50) NULL
);

CREATE TABLE Users (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    UserCode VARCHAR(10) NOT NULL UNIQUE,
    UserName VARCHAR(80) NOT NULL,
    UserCodeKey VARCHAR(20) NULL,
    UserInitials VARCHAR(5) NULL,
    Rol INT NULL,
    SmtpAddress VARCHAR(50) NOT NULL
);

CREATE TABLE UsersOffices (
    IdUser INT NOT NULL,
    IdOffice INT NOT NULL,
    PRIMARY KEY (IdUser, IdOffice),
    FOREIGN KEY (IdUser) REFERENCES Users (Id) ON DELETE CASCADE,
    FOREIGN KEY (IdOffice) REFERENCES Offices (Id) ON DELETE CASCADE
);

-- Clientes: se cargan desde fuera (no hay alta desde la aplicación)
CREATE TABLE Clients (
    Identification VARCHAR(10) NOT NULL,
    Name VARCHAR(80) NULL,
    Surname VARCHAR(80) NULL,
    Address VARCHAR(150) NULL,
    KEY IX_Clients_Identification (Identification)
);

-- Subscripciones push de cada buzón
CREATE TABLE Subscriptions (
    SmtpAddress VARCHAR(50) NOT NULL PRIMARY KEY,
    SubscriptionState INT NOT NULL DEFAULT 0,
    SubscriptionID VARCHAR(200) NULL,
    LastWatermark VARCHAR(200) NULL,
    TimeStamp DATETIME(3) NULL,
    Message VARCHAR(500) NULL,
    Enabled TINYINT(1) NOT NULL DEFAULT 1
);

-- Datos de la cita de cada cambio
CREATE TABLE Appointments (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Description VARCHAR(80) NULL,
    Start DATETIME NULL,
    StartAssigned TINYINT(1) NULL,
    `End` DATETIME NULL,
    Aproximation INT NULL,
    Objective INT NULL,
    Action VARCHAR(8) NULL,
    Result INT NULL,
    ResultCause INT NULL,
    Reference VARCHAR(22) NULL,
    Comments VARCHAR(300) NULL,
    Appendix LONGTEXT NULL,
    ReminderIsSet TINYINT(1) NULL,
    ReminderMinutesBeforeStart INT NULL,
    Importance INT NULL,
    Source VARCHAR(3) NULL,
    SourceUser VARCHAR(10) NULL,
    TargetUser VARCHAR(10) NULL,
    SourceOffice VARCHAR(5) NULL,
    TargetOffice VARCHAR(5) NULL,
    Client VARCHAR(10) NULL,
    ClientName VARCHAR(80) NULL,
    InitialCategory VARCHAR(50) NULL,
    ExpirationDate DATETIME NULL
);

-- Productos (resultados) de cada cita
CREATE TABLE AppointmentResults (
    IdAppointment INT NOT NULL,
    Sequence INT NOT NULL,
    Code INT NULL,
    Result INT NULL,
    ResultCause INT NULL,
    PRIMARY KEY (IdAppointment, Sequence),
    FOREIGN KEY (IdAppointment) REFERENCES Appointments (Id) ON DELETE CASCADE
);

-- Cola de cambios sobre citas a enviar a Exchange
CREATE TABLE ItemQueue (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    SmtpAddress VARCHAR(50) NOT NULL,
    IdExchange VARCHAR(200) NULL,
    WmExchange VARCHAR(200) NULL,
    Source INT NOT NULL,
    Action INT NOT NULL,
    State INT NOT NULL,
    Ready TINYINT(1) NOT NULL,
    IdAppointment INT NULL,
    Historic TINYINT(1) NOT NULL DEFAULT 0,
    Message VARCHAR(500) NULL,
    KEY IX_ItemQueue_State (State, Source, Id),
    KEY IX_ItemQueue_IdExchange (IdExchange),
    FOREIGN KEY (IdAppointment) REFERENCES Appointments (Id)
);

-- ============================================================ Vistas

CREATE VIEW ViewMastersUpdate AS
    SELECT m.Id, m.Name, m.LastUpdate
    FROM Masters m;

CREATE VIEW ViewMastersValue AS
    SELECT v.IdMaster, m.Name, v.IdValue, v.`Key`, v.Value, v.Data1, v.Data2
    FROM MastersValues v JOIN Masters m ON m.Id = v.IdMaster;

CREATE VIEW ViewOffices AS
    SELECT o.Id, o.OfficeCode, o.OfficeName, o.SmtpAddress AS OfficeSmtpAddress,
           (SELECT COUNT(*) FROM UsersOffices uo WHERE uo.IdOffice = o.Id) AS UserCount
    FROM Offices o;

CREATE VIEW ViewUsers AS
    SELECT u.SmtpAddress, u.UserCode, u.UserName, u.UserCodeKey, u.UserInitials, u.Rol
    FROM Users u;

CREATE VIEW ViewUsersOffices AS
    SELECT u.UserCode, u.UserName, u.UserCodeKey, u.UserInitials, u.Rol, u.SmtpAddress,
           o.OfficeCode, o.OfficeName, o.SmtpAddress AS OfficeSmtpAddress, u.Id AS idUser, o.Id AS idOffice
    FROM Users u
    LEFT JOIN UsersOffices uo ON uo.IdUser = u.Id
    LEFT JOIN Offices o ON o.Id = uo.IdOffice;

CREATE VIEW ViewClients AS
    SELECT c.Identification, c.Name, c.Surname, c.Address
    FROM Clients c;

CREATE VIEW ViewSubscriptions AS
    SELECT s.SmtpAddress, s.SubscriptionState, s.SubscriptionID, s.LastWatermark, s.TimeStamp, s.Message, s.Enabled
    FROM Subscriptions s;

CREATE VIEW ViewAppointments AS
    SELECT q.Id AS Item_Id, q.SmtpAddress AS Item_SmtpAddress, q.IdExchange AS Item_IdExchange, q.WmExchange AS Item_WmExchange,
           q.Source AS Item_Source, q.Action AS Item_Action, q.State AS Item_State, q.Ready AS Item_Ready, q.IdAppointment AS Item_IdAppointment,
           a.Description, a.Start, a.StartAssigned, a.`End`, a.Aproximation, a.Objective, a.Action, a.Result, a.ResultCause, a.Reference,
           a.Comments, a.Appendix, a.ReminderIsSet, a.ReminderMinutesBeforeStart, a.Importance, a.Source, a.SourceUser, a.TargetUser,
           a.SourceOffice, a.TargetOffice, a.Client, a.ClientName, a.InitialCategory, a.ExpirationDate
    FROM ItemQueue q LEFT JOIN Appointments a ON a.Id = q.IdAppointment;

CREATE VIEW ViewAppointmentResults AS
    SELECT r.IdAppointment, r.Sequence, r.Code, r.Result, r.ResultCause
    FROM AppointmentResults r;

-- ============================================================ Procedimientos

DELIMITER //

-- Los parámetros llevan el prefijo p para no confundirse con las columnas.

-- ------------------------------------------------ Maestros

-- Borra un maestro con sus valores
CREATE PROCEDURE RemoveMaster(IN pName VARCHAR(50))
BEGIN
    DELETE FROM Masters WHERE Name = pName;
END //

-- Añade un valor al maestro (lo crea si no existe); si la clave ya existe, la reemplaza
CREATE PROCEDURE AddMastersValue(IN pName VARCHAR(50), IN pKey VARCHAR(50), IN pValue VARCHAR(255), IN pData1 VARCHAR(255), IN pData2 VARCHAR(255))
BEGIN
    DECLARE vIdMaster INT;
    INSERT INTO Masters (Name, LastUpdate) VALUES (pName, NOW(6))
        ON DUPLICATE KEY UPDATE LastUpdate = NOW(6);
    SELECT Id INTO vIdMaster FROM Masters WHERE Name = pName;
    INSERT INTO MastersValues (IdMaster, `Key`, Value, Data1, Data2) VALUES (vIdMaster, pKey, pValue, pData1, pData2)
        ON DUPLICATE KEY UPDATE Value = pValue, Data1 = pData1, Data2 = pData2;
END //

CREATE PROCEDURE UpdateMastersValue(IN pName VARCHAR(50), IN pIdValue INT, IN pKey VARCHAR(50), IN pValue VARCHAR(255), IN pData1 VARCHAR(255), IN pData2 VARCHAR(255))
BEGIN
    UPDATE MastersValues v JOIN Masters m ON m.Id = v.IdMaster
        SET v.`Key` = pKey, v.Value = pValue, v.Data1 = pData1, v.Data2 = pData2, m.LastUpdate = NOW(6)
        WHERE m.Name = pName AND v.IdValue = pIdValue;
END //

CREATE PROCEDURE RemoveMastersValue(IN pName VARCHAR(50), IN pIdValue INT)
BEGIN
    DECLARE vIdMaster INT;
    SELECT Id INTO vIdMaster FROM Masters WHERE Name = pName;
    DELETE FROM MastersValues WHERE IdMaster = vIdMaster AND IdValue = pIdValue;
    IF ROW_COUNT() > 0 THEN
        UPDATE Masters SET LastUpdate = NOW(6) WHERE Id = vIdMaster;
    END IF;
END //

-- ------------------------------------------------ Cola de cambios

-- Alta de un cambio sobre una cita. Devuelve 1 si se acepta (con su identificador en pIdChange)
-- o 0 si se descarta: el mismo elemento de Exchange con la misma marca ya está en la cola.
CREATE PROCEDURE AddAppointmentChange(IN pChangeType INT, IN pSmtpAddress VARCHAR(50), IN pIdExchange VARCHAR(200), IN pWmExchange VARCHAR(200),
    IN pReady TINYINT(1), IN pStart DATETIME, IN pEnd DATETIME, IN pStartAssigned TINYINT(1), IN pClient VARCHAR(10), IN pClientName VARCHAR(80),
    IN pDescription VARCHAR(80), IN pComments VARCHAR(300), IN pAppendix LONGTEXT, IN pAproximation INT, IN pObjective INT, IN pAction VARCHAR(8),
    IN pResult INT, IN pResultCause INT, IN pReference VARCHAR(22), IN pReminderIsSet TINYINT(1), IN pReminderMinutesBeforeStart INT, IN pImportance INT,
    IN pSource VARCHAR(3), IN pSourceUser VARCHAR(10), IN pTargetUser VARCHAR(10), IN pSourceOffice VARCHAR(5), IN pTargetOffice VARCHAR(5),
    IN pInitialCategory VARCHAR(50), IN pExpirationDate DATETIME, OUT pIdChange INT)
BEGIN
    SET pIdChange = NULL;
    IF pIdExchange IS NOT NULL AND pWmExchange IS NOT NULL
       AND EXISTS (SELECT 1 FROM ItemQueue WHERE IdExchange = pIdExchange AND WmExchange = pWmExchange) THEN
        SELECT 0;
    ELSE
        INSERT INTO Appointments (Description, Start, StartAssigned, `End`, Aproximation, Objective, Action, Result, ResultCause, Reference,
                                  Comments, Appendix, ReminderIsSet, ReminderMinutesBeforeStart, Importance, Source, SourceUser, TargetUser,
                                  SourceOffice, TargetOffice, Client, ClientName, InitialCategory, ExpirationDate)
            VALUES (pDescription, pStart, pStartAssigned, pEnd, pAproximation, pObjective, pAction, pResult, pResultCause, pReference,
                    pComments, pAppendix, pReminderIsSet, pReminderMinutesBeforeStart, pImportance, pSource, pSourceUser, pTargetUser,
                    pSourceOffice, pTargetOffice, pClient, pClientName, pInitialCategory, pExpirationDate);
        IF pIdExchange IS NOT NULL THEN
            UPDATE ItemQueue SET Historic = 1 WHERE IdExchange = pIdExchange;
        END IF;
        INSERT INTO ItemQueue (SmtpAddress, IdExchange, WmExchange, Source, Action, State, Ready, IdAppointment)
            VALUES (pSmtpAddress, pIdExchange, pWmExchange, 1, pChangeType, 1, IFNULL(pReady, 0), LAST_INSERT_ID());
        SET pIdChange = LAST_INSERT_ID();
        SELECT 1;
    END IF;
END //

-- Alta de un cambio desde el administrador (sin datos de Exchange)
CREATE PROCEDURE AddAppointmentChangeAdministrator(IN pChangeType INT, IN pSmtpAddress VARCHAR(50), IN pReady TINYINT(1), IN pStart DATETIME,
    IN pEnd DATETIME, IN pStartAssigned TINYINT(1), IN pClient VARCHAR(10), IN pClientName VARCHAR(80), IN pAproximation INT, IN pObjective INT,
    IN pAction VARCHAR(8), IN pReference VARCHAR(22), IN pSource VARCHAR(3), IN pSourceUser VARCHAR(10), IN pTargetUser VARCHAR(10),
    IN pSourceOffice VARCHAR(5), IN pTargetOffice VARCHAR(5), IN pExpirationDate DATETIME, OUT pIdChange INT)
BEGIN
    CALL AddAppointmentChange(pChangeType, pSmtpAddress, NULL, NULL, pReady, pStart, pEnd, pStartAssigned, pClient, pClientName,
                              NULL, NULL, NULL, pAproximation, pObjective, pAction, NULL, NULL, pReference, NULL, NULL, NULL,
                              pSource, pSourceUser, pTargetUser, pSourceOffice, pTargetOffice, NULL, pExpirationDate, pIdChange);
END //

CREATE PROCEDURE AddAppointmentResult(IN pIdChange INT, IN pCode INT, IN pResult INT, IN pResultCause INT, IN pSequence INT)
BEGIN
    INSERT INTO AppointmentResults (IdAppointment, Sequence, Code, Result, ResultCause)
        SELECT IdAppointment, pSequence, pCode, pResult, pResultCause FROM ItemQueue WHERE Id = pIdChange;
END //

-- Estado de un cambio; los datos de Exchange solo cambian si se indican
CREATE PROCEDURE UpdateState(IN pId INT, IN pState INT, IN pIdExchange VARCHAR(200), IN pWmExchange VARCHAR(200), IN pMessage VARCHAR(500))
BEGIN
    UPDATE ItemQueue
        SET State = pState, IdExchange = IFNULL(pIdExchange, IdExchange), WmExchange = IFNULL(pWmExchange, WmExchange),
            Message = pMessage
        WHERE Id = pId;
END //

-- Cambios registrados para un elemento de Exchange: primero el vigente
CREATE PROCEDURE ExchangeIdExists(IN pIdExchange VARCHAR(200))
BEGIN
    SELECT Source, State, Action, Historic
        FROM ItemQueue WHERE IdExchange = pIdExchange
        ORDER BY Historic, Id DESC;
END //

-- Olvida los identificadores de Exchange de la cola (de todos los buzones o de uno)
CREATE PROCEDURE RemoveExchangeInfo()
BEGIN
    UPDATE ItemQueue SET IdExchange = NULL, WmExchange = NULL;
END //

CREATE PROCEDURE RemoveExchangeInfoUser(IN pSmtpAddress VARCHAR(50))
BEGIN
    UPDATE ItemQueue SET IdExchange = NULL, WmExchange = NULL WHERE SmtpAddress = pSmtpAddress;
END //

-- ------------------------------------------------ Oficinas y usuarios

CREATE PROCEDURE AddOffice(IN pSmtpAddress VARCHAR(50), IN pOfficeCode VARCHAR(5), IN pOfficeName VARCHAR(80))
BEGIN
    INSERT INTO Offices (OfficeCode, OfficeName, SmtpAddress) VALUES (pOfficeCode, pOfficeName, pSmtpAddress)
        ON DUPLICATE KEY UPDATE OfficeName = pOfficeName, SmtpAddress = pSmtpAddress;
END //

CREATE PROCEDURE RemoveOffice(IN pOfficeCode VARCHAR(5))
BEGIN
    DELETE FROM Offices WHERE OfficeCode = pOfficeCode;
END //

CREATE PROCEDURE RemoveAllOffices()
BEGIN
    DELETE FROM Offices;
END //

CREATE PROCEDURE AddUser(IN pSmtpAddress VARCHAR(50), IN pUserCode VARCHAR(10), IN pUserName VARCHAR(80), IN pUserCodeKey VARCHAR(20),
    IN pUserInitials VARCHAR(5), IN pRol INT)
BEGIN
    INSERT INTO Users (UserCode, UserName, UserCodeKey, UserInitials, Rol, SmtpAddress)
        VALUES (pUserCode, pUserName, pUserCodeKey, pUserInitials, pRol, pSmtpAddress)
        ON DUPLICATE KEY UPDATE UserName = pUserName, UserCodeKey = pUserCodeKey, UserInitials = pUserInitials,
                                Rol = pRol, SmtpAddress = pSmtpAddress;
END //

CREATE PROCEDURE RemoveUser(IN pUserCode VARCHAR(10))
BEGIN
    DELETE FROM Users WHERE UserCode = pUserCode;
END //

CREATE PROCEDURE RemoveAllUsers()
BEGIN
    DELETE FROM Users;
END //

CREATE PROCEDURE AddUserToOffice(IN pOfficeCode VARCHAR(5), IN pUserCode VARCHAR(10))
BEGIN
    INSERT IGNORE INTO UsersOffices (IdUser, IdOffice)
        SELECT u.Id, o.Id FROM Users u JOIN Offices o ON o.OfficeCode = pOfficeCode WHERE u.UserCode = pUserCode;
END //

CREATE PROCEDURE RemoveOfficesUsers()
BEGIN
    DELETE FROM UsersOffices;
END //

-- ------------------------------------------------ Subscripciones

CREATE PROCEDURE UpdateSubscriptionBySmtpAddress(IN pSmtpAddress VARCHAR(50), IN pSubscriptionID VARCHAR(200), IN pSubscriptionState INT,
    IN pLastWatermark VARCHAR(200), IN pTimeStamp DATETIME(3), IN pMessage VARCHAR(500))
BEGIN
    UPDATE Subscriptions
        SET SubscriptionID = pSubscriptionID, SubscriptionState = pSubscriptionState, LastWatermark = pLastWatermark,
            TimeStamp = pTimeStamp, Message = pMessage
        WHERE SmtpAddress = pSmtpAddress;
END //

-- Activa la subscripción de un buzón (la crea si no existe) y la deja pendiente de hacer
CREATE PROCEDURE StartSubscription(IN pSmtpAddress VARCHAR(50), IN pMessage VARCHAR(500))
BEGIN
    INSERT INTO Subscriptions (SmtpAddress, SubscriptionState, Message, Enabled) VALUES (pSmtpAddress, 0, pMessage, 1)
        ON DUPLICATE KEY UPDATE SubscriptionState = 0, Message = pMessage, Enabled = 1;
END //

-- Activa la subscripción de todos los buzones de usuarios y oficinas
CREATE PROCEDURE StartSubscriptions(IN pMessage VARCHAR(500))
BEGIN
    INSERT IGNORE INTO Subscriptions (SmtpAddress)
        SELECT SmtpAddress FROM Users
        UNION SELECT SmtpAddress FROM Offices WHERE SmtpAddress IS NOT NULL;
    UPDATE Subscriptions SET SubscriptionState = 0, Message = pMessage, Enabled = 1;
END //

-- Desactiva la subscripción de un buzón
CREATE PROCEDURE CancelSubscription(IN pSmtpAddress VARCHAR(50), IN pMessage VARCHAR(500))
BEGIN
    UPDATE Subscriptions
        SET SubscriptionState = 0, SubscriptionID = NULL, LastWatermark = NULL, Message = pMessage, Enabled = 0
        WHERE SmtpAddress = pSmtpAddress;
END //

CREATE PROCEDURE CancelSubscriptions(IN pMessage VARCHAR(500))
BEGIN
    UPDATE Subscriptions SET SubscriptionState = 0, SubscriptionID = NULL, LastWatermark = NULL, Message = pMessage, Enabled = 0;
END //

DELIMITER ;
