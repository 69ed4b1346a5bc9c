-- The service's database: tables and the CMT_get procedures that ZENSANIAService calls.
-- Loaded by run.sh on every start; every statement can run again over an existing database.

CREATE DATABASE IF NOT EXISTS cmtrmf;
CREATE USER IF NOT EXISTS 'cmtrmf'@'127.0.0.1' IDENTIFIED BY 'cmtrmf-local';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE ON cmtrmf.* TO 'cmtrmf'@'127.0.0.1';
USE cmtrmf;

CREATE TABLE IF NOT EXISTS Areas (
    ID VARCHAR(10) PRIMARY KEY,
    Name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS Branches (
    BranchCode VARCHAR(3) PRIMARY KEY,
    BranchName VARCHAR(100) NOT NULL,
    AreaID VARCHAR(10),
    Address VARCHAR(200),
    Latitude DECIMAL(9,6),
    Longitude DECIMAL(9,6)
);

CREATE TABLE IF NOT EXISTS ChartOfAccounts (
    Code VARCHAR(14) PRIMARY KEY,
    Description VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS Channels (
    BranchCode VARCHAR(3) NOT NULL,
    ChartOfAccountCode VARCHAR(14) NOT NULL,
    PRIMARY KEY (BranchCode, ChartOfAccountCode)
);

CREATE TABLE IF NOT EXISTS Employees (
    EmployeeIdNo VARCHAR(20) PRIMARY KEY,
    Firstname VARCHAR(50) NOT NULL,
    Middlename VARCHAR(50),
    Lastname VARCHAR(50) NOT NULL,
    Position VARCHAR(50),
    EmailAddress VARCHAR(100),
    ContactNumber VARCHAR(20),
    BranchCode VARCHAR(3)
);

CREATE TABLE IF NOT EXISTS Loans (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    ClientId VARCHAR(20) NOT NULL,
    ClientFirstname VARCHAR(50) NOT NULL,
    ClientMiddlename VARCHAR(50),
    ClientLastname VARCHAR(50) NOT NULL,
    EmployeeIdNo VARCHAR(20),
    BranchCode VARCHAR(3) NOT NULL,
    ChartOfAccountCode VARCHAR(14),
    LoanType VARCHAR(10) NOT NULL, -- 'New' or 'Reloan'
    ReleaseDate DATE NOT NULL,
    MaturityDate DATE NOT NULL,
    Amount DECIMAL(18,2) NOT NULL
);

CREATE TABLE IF NOT EXISTS Collections (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    BranchCode VARCHAR(3) NOT NULL,
    CollectionDate DATE NOT NULL,
    Type VARCHAR(10) NOT NULL,
    Amount DECIMAL(18,2) NOT NULL,
    IsInsurance BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE IF NOT EXISTS CashEntries (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    BranchCode VARCHAR(3) NOT NULL,
    EntryDate DATE NOT NULL,
    ChartOfAccountCode VARCHAR(14) NOT NULL,
    Kind VARCHAR(20) NOT NULL, -- 'Channel', 'OtherReceipt' or 'OtherDisbursement'
    Amount DECIMAL(18,2) NOT NULL
);

CREATE TABLE IF NOT EXISTS RemittanceRequests (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    BranchCode VARCHAR(3) NOT NULL,
    RequestDate DATE NOT NULL,
    ChartOfAccountCode VARCHAR(14) NOT NULL,
    ClientFirstName VARCHAR(50) NOT NULL,
    ClientMiddleName VARCHAR(50),
    ClientLastName VARCHAR(50) NOT NULL,
    ClientAddress VARCHAR(200),
    ClientContactNo VARCHAR(20),
    Amount DECIMAL(18,2) NOT NULL,
    CV VARCHAR(30)
);

DELIMITER //

CREATE OR REPLACE PROCEDURE CMT_getAllArea()
BEGIN
    SELECT Name, ID FROM Areas ORDER BY ID;
END//

CREATE OR REPLACE PROCEDURE CMT_getAllBranch()
BEGIN
    SELECT b.BranchCode, b.BranchName, a.Name AS AreaName, b.Address, b.Latitude, b.Longitude
    FROM Branches b LEFT JOIN Areas a ON a.ID = b.AreaID
    ORDER BY b.BranchCode;
END//

CREATE OR REPLACE PROCEDURE CMT_getAllChannel()
BEGIN
    SELECT c.BranchCode, c.ChartOfAccountCode, coa.Description
    FROM Channels c LEFT JOIN ChartOfAccounts coa ON coa.Code = c.ChartOfAccountCode
    ORDER BY c.BranchCode, c.ChartOfAccountCode;
END//

CREATE OR REPLACE PROCEDURE CMT_getAllChartOfAccount()
BEGIN
    SELECT Code, Description FROM ChartOfAccounts ORDER BY Code;
END//

CREATE OR REPLACE PROCEDURE CMT_getAllEmployee()
BEGIN
    SELECT EmployeeIdNo, Firstname, Middlename, Lastname, Position, EmailAddress, ContactNumber, BranchCode
    FROM Employees ORDER BY EmployeeIdNo;
END//

CREATE OR REPLACE PROCEDURE CMT_getBudgetPreparationOutflowReloans(pBranchCode VARCHAR(3), pFromDate DATE, pToDate DATE)
BEGIN
    SELECT l.EmployeeIdNo, CONCAT_WS(' ', e.Firstname, e.Middlename, e.Lastname) AS EmployeeName,
           l.ClientId, CONCAT_WS(' ', l.ClientFirstname, l.ClientMiddlename, l.ClientLastname) AS ClientName,
           l.Amount AS LoanAmount, l.MaturityDate, l.ChartOfAccountCode
    FROM Loans l LEFT JOIN Employees e ON e.EmployeeIdNo = l.EmployeeIdNo
    WHERE l.BranchCode = pBranchCode AND l.MaturityDate BETWEEN pFromDate AND pToDate
    ORDER BY l.MaturityDate, l.ID;
END//

CREATE OR REPLACE PROCEDURE CMT_getBudgetPreparationInflowCollections(pBranchCode VARCHAR(3), pFromDate DATE, pToDate DATE, pType VARCHAR(10))
BEGIN
    SELECT CollectionDate AS Date, Type, SUM(Amount) AS Amount
    FROM Collections
    WHERE BranchCode = pBranchCode AND CollectionDate BETWEEN pFromDate AND pToDate AND Type = pType AND NOT IsInsurance
    GROUP BY CollectionDate, Type ORDER BY CollectionDate;
END//

CREATE OR REPLACE PROCEDURE CMT_getBudgetPreparationInflowCollectionInsurance(pBranchCode VARCHAR(3), pFromDate DATE, pToDate DATE, pType VARCHAR(10))
BEGIN
    SELECT CollectionDate AS Date, Type, SUM(Amount) AS Amount
    FROM Collections
    WHERE BranchCode = pBranchCode AND CollectionDate BETWEEN pFromDate AND pToDate AND Type = pType AND IsInsurance
    GROUP BY CollectionDate, Type ORDER BY CollectionDate;
END//

CREATE OR REPLACE PROCEDURE CMT_getDailyCashFlowInflowCollections(pBranchCode VARCHAR(3), pAsofDate DATE, pType VARCHAR(10))
BEGIN
    SELECT Type, SUM(Amount) AS Amount
    FROM Collections
    WHERE BranchCode = pBranchCode AND CollectionDate = pAsofDate AND Type = pType AND NOT IsInsurance
    GROUP BY Type;
END//

CREATE OR REPLACE PROCEDURE CMT_getDailyCashflowChannelAmount(pBranchCode VARCHAR(3), pAsofDate DATE, pChartOfAccountCode VARCHAR(14))
BEGIN
    SELECT coa.Description AS ChartOfAccountDescription, ce.Amount
    FROM CashEntries ce LEFT JOIN ChartOfAccounts coa ON coa.Code = ce.ChartOfAccountCode
    WHERE ce.Kind = 'Channel' AND ce.BranchCode = pBranchCode AND ce.EntryDate = pAsofDate AND ce.ChartOfAccountCode = pChartOfAccountCode
    ORDER BY ce.ID;
END//

CREATE OR REPLACE PROCEDURE CMT_getRemcoRequest(pBranchCode VARCHAR(3), pAsofDate DATE, pChartOfAccountCode VARCHAR(14))
BEGIN
    SELECT ClientFirstName, ClientMiddleName, ClientLastName, ClientAddress, ClientContactNo, Amount, CV
    FROM RemittanceRequests
    WHERE BranchCode = pBranchCode AND RequestDate = pAsofDate AND ChartOfAccountCode = pChartOfAccountCode
    ORDER BY ID;
END//

CREATE OR REPLACE PROCEDURE CMT_getDailyCashFlowOtherReceipts(pBranchCode VARCHAR(3), pAsofDate DATE, pChartOfAccountCode VARCHAR(14))
BEGIN
    SELECT coa.Description AS ChartOfAccountDescription, ce.Amount
    FROM CashEntries ce LEFT JOIN ChartOfAccounts coa ON coa.Code = ce.ChartOfAccountCode
    WHERE ce.Kind = 'OtherReceipt' AND ce.BranchCode = pBranchCode AND ce.EntryDate = pAsofDate AND ce.ChartOfAccountCode = pChartOfAccountCode
    ORDER BY ce.ID;
END//

CREATE OR REPLACE PROCEDURE CMT_getDailyCashFlowOtherDisbursements(pBranchCode VARCHAR(3), pAsofDate DATE, pChartOfAccountCode VARCHAR(14))
BEGIN
    SELECT coa.Description AS ChartOfAccountDescription, ce.Amount
    FROM CashEntries ce LEFT JOIN ChartOfAccounts coa ON coa.Code = ce.ChartOfAccountCode
    WHERE ce.Kind = 'OtherDisbursement' AND ce.BranchCode = pBranchCode AND ce.EntryDate = pAsofDate AND ce.ChartOfAccountCode = pChartOfAccountCode
    ORDER BY ce.ID;
END//

CREATE OR REPLACE PROCEDURE CMT_getDailyCashFlowOutflowNewLoans(pBranchCode VARCHAR(3), pAsofDate DATE)
BEGIN
    SELECT l.EmployeeIdNo, CONCAT_WS(' ', e.Firstname, e.Middlename, e.Lastname) AS EmployeeName, SUM(l.Amount) AS Amount
    FROM Loans l LEFT JOIN Employees e ON e.EmployeeIdNo = l.EmployeeIdNo
    WHERE l.BranchCode = pBranchCode AND l.ReleaseDate = pAsofDate AND l.LoanType = 'New'
    GROUP BY l.EmployeeIdNo, EmployeeName ORDER BY l.EmployeeIdNo;
END//

CREATE OR REPLACE PROCEDURE CMT_getDailyCashFlowOutflowReLoans(pBranchCode VARCHAR(3), pAsofDate DATE)
BEGIN
    SELECT l.EmployeeIdNo, CONCAT_WS(' ', e.Firstname, e.Middlename, e.Lastname) AS EmployeeName, SUM(l.Amount) AS Amount
    FROM Loans l LEFT JOIN Employees e ON e.EmployeeIdNo = l.EmployeeIdNo
    WHERE l.BranchCode = pBranchCode AND l.ReleaseDate = pAsofDate AND l.LoanType = 'Reloan'
    GROUP BY l.EmployeeIdNo, EmployeeName ORDER BY l.EmployeeIdNo;
END//

DELIMITER ;
