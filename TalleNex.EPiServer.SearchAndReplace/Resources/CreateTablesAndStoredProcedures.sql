-- Creates the plug-in's tables and stored procedures (MariaDB). RegisterResources runs each
-- command between the GO lines when createTablesAndStoredProcedures is on and the tables are missing.
CREATE TABLE SearchAndReplace (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `LanguageBranch` VARCHAR(20) NULL,
    `StartPage` VARCHAR(20) NULL,
    `Created` DATETIME NULL,
    `CreatedBy` VARCHAR(255) NULL,
    `Find` TEXT NULL,
    `Replace` TEXT NULL,
    `MatchCase` TINYINT(1) NULL,
    `UpdateDynamicProperties` TINYINT(1) NULL,
    `SearchWithinWords` TINYINT(1) NULL,
    `StartPageOnly` TINYINT(1) NULL,
    `Completed` TINYINT(1) NULL
)
GO
CREATE TABLE SearchAndReplacePages (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `LanguageBranch` VARCHAR(20) NULL,
    `SearchAndReplaceId` CHAR(36) NULL,
    `PageId` INT NULL,
    `WorkId` INT NULL,
    `PreviousWorkId` INT NULL,
    `SortIndex` INT NULL
)
GO
CREATE TABLE SearchAndReplaceDynamicProperties (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `LanguageBranch` VARCHAR(20) NULL,
    `SearchAndReplaceId` CHAR(36) NULL,
    `PageId` INT NULL,
    `WorkId` INT NULL,
    `PropertyName` VARCHAR(255) NULL,
    `SortIndex` INT NULL
)
GO
CREATE TABLE SearchAndReplaceErrors (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `LanguageBranch` VARCHAR(20) NULL,
    `SearchAndReplaceId` CHAR(36) NULL,
    `PageId` INT NULL,
    `WorkId` INT NULL,
    `PropertyName` VARCHAR(255) NULL,
    `ErrorMessage` TEXT NULL,
    `PageProperty` TINYINT(1) NULL,
    `SortIndex` INT NULL
)
GO
CREATE PROCEDURE SearchAndReplace_InsertSearchAndReplace(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_StartPage VARCHAR(20), IN p_Created DATETIME, IN p_CreatedBy VARCHAR(255), IN p_Find TEXT, IN p_Replace TEXT, IN p_MatchCase TINYINT(1), IN p_UpdateDynamicProperties TINYINT(1), IN p_SearchWithinWords TINYINT(1), IN p_StartPageOnly TINYINT(1), IN p_Completed TINYINT(1))
INSERT INTO SearchAndReplace (`Id`, `LanguageBranch`, `StartPage`, `Created`, `CreatedBy`, `Find`, `Replace`, `MatchCase`, `UpdateDynamicProperties`, `SearchWithinWords`, `StartPageOnly`, `Completed`)
VALUES (p_Id, p_LanguageBranch, p_StartPage, p_Created, p_CreatedBy, p_Find, p_Replace, p_MatchCase, p_UpdateDynamicProperties, p_SearchWithinWords, p_StartPageOnly, p_Completed)
GO
CREATE PROCEDURE SearchAndReplace_UpdateSearchAndReplace(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_StartPage VARCHAR(20), IN p_Created DATETIME, IN p_CreatedBy VARCHAR(255), IN p_Find TEXT, IN p_Replace TEXT, IN p_MatchCase TINYINT(1), IN p_UpdateDynamicProperties TINYINT(1), IN p_SearchWithinWords TINYINT(1), IN p_StartPageOnly TINYINT(1), IN p_Completed TINYINT(1))
UPDATE SearchAndReplace SET `LanguageBranch` = p_LanguageBranch, `StartPage` = p_StartPage, `Created` = p_Created, `CreatedBy` = p_CreatedBy, `Find` = p_Find, `Replace` = p_Replace, `MatchCase` = p_MatchCase, `UpdateDynamicProperties` = p_UpdateDynamicProperties, `SearchWithinWords` = p_SearchWithinWords, `StartPageOnly` = p_StartPageOnly, `Completed` = p_Completed
WHERE `Id` = p_Id
GO
CREATE PROCEDURE SearchAndReplace_InsertPage(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_SearchAndReplaceId CHAR(36), IN p_PageId INT, IN p_WorkId INT, IN p_PreviousWorkId INT, IN p_SortIndex INT)
INSERT INTO SearchAndReplacePages (`Id`, `LanguageBranch`, `SearchAndReplaceId`, `PageId`, `WorkId`, `PreviousWorkId`, `SortIndex`)
VALUES (p_Id, p_LanguageBranch, p_SearchAndReplaceId, p_PageId, p_WorkId, p_PreviousWorkId, p_SortIndex)
GO
CREATE PROCEDURE SearchAndReplace_UpdatePage(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_SearchAndReplaceId CHAR(36), IN p_PageId INT, IN p_WorkId INT, IN p_PreviousWorkId INT, IN p_SortIndex INT)
UPDATE SearchAndReplacePages SET `LanguageBranch` = p_LanguageBranch, `SearchAndReplaceId` = p_SearchAndReplaceId, `PageId` = p_PageId, `WorkId` = p_WorkId, `PreviousWorkId` = p_PreviousWorkId, `SortIndex` = p_SortIndex
WHERE `Id` = p_Id
GO
CREATE PROCEDURE SearchAndReplace_InsertDynamicProperty(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_SearchAndReplaceId CHAR(36), IN p_PageId INT, IN p_WorkId INT, IN p_PropertyName VARCHAR(255), IN p_SortIndex INT)
INSERT INTO SearchAndReplaceDynamicProperties (`Id`, `LanguageBranch`, `SearchAndReplaceId`, `PageId`, `WorkId`, `PropertyName`, `SortIndex`)
VALUES (p_Id, p_LanguageBranch, p_SearchAndReplaceId, p_PageId, p_WorkId, p_PropertyName, p_SortIndex)
GO
CREATE PROCEDURE SearchAndReplace_UpdateDynamicProperty(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_SearchAndReplaceId CHAR(36), IN p_PageId INT, IN p_WorkId INT, IN p_PropertyName VARCHAR(255), IN p_SortIndex INT)
UPDATE SearchAndReplaceDynamicProperties SET `LanguageBranch` = p_LanguageBranch, `SearchAndReplaceId` = p_SearchAndReplaceId, `PageId` = p_PageId, `WorkId` = p_WorkId, `PropertyName` = p_PropertyName, `SortIndex` = p_SortIndex
WHERE `Id` = p_Id
GO
CREATE PROCEDURE SearchAndReplace_InsertError(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_SearchAndReplaceId CHAR(36), IN p_PageId INT, IN p_WorkId INT, IN p_PropertyName VARCHAR(255), IN p_ErrorMessage TEXT, IN p_PageProperty TINYINT(1), IN p_SortIndex INT)
INSERT INTO SearchAndReplaceErrors (`Id`, `LanguageBranch`, `SearchAndReplaceId`, `PageId`, `WorkId`, `PropertyName`, `ErrorMessage`, `PageProperty`, `SortIndex`)
VALUES (p_Id, p_LanguageBranch, p_SearchAndReplaceId, p_PageId, p_WorkId, p_PropertyName, p_ErrorMessage, p_PageProperty, p_SortIndex)
GO
CREATE PROCEDURE SearchAndReplace_UpdateError(IN p_Id CHAR(36), IN p_LanguageBranch VARCHAR(20), IN p_SearchAndReplaceId CHAR(36), IN p_PageId INT, IN p_WorkId INT, IN p_PropertyName VARCHAR(255), IN p_ErrorMessage TEXT, IN p_PageProperty TINYINT(1), IN p_SortIndex INT)
UPDATE SearchAndReplaceErrors SET `LanguageBranch` = p_LanguageBranch, `SearchAndReplaceId` = p_SearchAndReplaceId, `PageId` = p_PageId, `WorkId` = p_WorkId, `PropertyName` = p_PropertyName, `ErrorMessage` = p_ErrorMessage, `PageProperty` = p_PageProperty, `SortIndex` = p_SortIndex
WHERE `Id` = p_Id
GO
CREATE PROCEDURE SearchAndReplace_GetAll()
BEGIN
    SELECT * FROM SearchAndReplace ORDER BY `Created`;
    SELECT * FROM SearchAndReplacePages ORDER BY `SortIndex`;
    SELECT * FROM SearchAndReplaceDynamicProperties ORDER BY `SortIndex`;
    SELECT * FROM SearchAndReplaceErrors ORDER BY `SortIndex`;
END
GO
CREATE PROCEDURE SearchAndReplace_GetById(IN p_Id CHAR(36))
BEGIN
    SELECT * FROM SearchAndReplace WHERE `Id` = p_Id ORDER BY `Created`;
    SELECT * FROM SearchAndReplacePages WHERE `SearchAndReplaceId` = p_Id ORDER BY `SortIndex`;
    SELECT * FROM SearchAndReplaceDynamicProperties WHERE `SearchAndReplaceId` = p_Id ORDER BY `SortIndex`;
    SELECT * FROM SearchAndReplaceErrors WHERE `SearchAndReplaceId` = p_Id ORDER BY `SortIndex`;
END
GO
CREATE PROCEDURE SearchAndReplace_Delete(IN p_Id CHAR(36))
BEGIN
    DELETE FROM SearchAndReplacePages WHERE `SearchAndReplaceId` = p_Id;
    DELETE FROM SearchAndReplaceDynamicProperties WHERE `SearchAndReplaceId` = p_Id;
    DELETE FROM SearchAndReplaceErrors WHERE `SearchAndReplaceId` = p_Id;
    DELETE FROM SearchAndReplace WHERE `Id` = p_Id;
END
GO
