-- Schema and sample rows of the stand-in company database, for SQLite. Money columns are DOUBLE,
-- so that they come back as double. PPeriod: this year's periods are 101 to 113, last year's 1 to 13.
CREATE TABLE CustomerMaster (
   CustomerCode TEXT PRIMARY KEY, CustomerDesc TEXT, UserDefined02 TEXT,
   PostAddress01 TEXT, PostAddress02 TEXT, PostAddress03 TEXT,
   BalanceThis01 DOUBLE, BalanceThis02 DOUBLE, BalanceThis03 DOUBLE, BalanceThis04 DOUBLE,
   BalanceThis05 DOUBLE, BalanceThis06 DOUBLE, BalanceThis07 DOUBLE, BalanceThis08 DOUBLE,
   BalanceThis09 DOUBLE, BalanceThis10 DOUBLE, BalanceThis11 DOUBLE, BalanceThis12 DOUBLE,
   BalanceThis13 DOUBLE,
   BalanceLast01 DOUBLE, BalanceLast02 DOUBLE, BalanceLast03 DOUBLE, BalanceLast04 DOUBLE,
   BalanceLast05 DOUBLE, BalanceLast06 DOUBLE, BalanceLast07 DOUBLE, BalanceLast08 DOUBLE,
   BalanceLast09 DOUBLE, BalanceLast10 DOUBLE, BalanceLast11 DOUBLE, BalanceLast12 DOUBLE,
   BalanceLast13 DOUBLE
);

CREATE TABLE LedgerTransactions (
   GDC TEXT, AccNumber TEXT, Description TEXT, DDate DATETIME, Amount DOUBLE,
   Refrence TEXT, JobCode TEXT, PPeriod INTEGER
);

CREATE TABLE LedgerParameters (
   CompanyName TEXT, FinancialYearStart DATETIME, PeriodCount INTEGER, VatPercentage DOUBLE
);

INSERT INTO CustomerMaster VALUES
   ('ACM001', 'Acme Traders', 'North', 'PO Box 1', 'Durban', '4001',
    100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200, 1300,
    1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13),
   ('BLU002', 'Blue Sky Stores', 'South', '12 Main Road', 'Cape Town', '8001',
    50.5, 0, 25.25, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0,
    0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
   ('CRA003', 'Crane Hardware', 'East', '7 Dock Street', 'Port Elizabeth', '6001',
    -10, 20, 30, 40, 0, 0, 0, 0, 0, 0, 0, 0, 0,
    5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);

INSERT INTO LedgerTransactions VALUES
   ('D', 'ACM001', 'Invoice 3', '2026-05-20', 300, 'INV003', 'J1', 103),
   ('D', 'ACM001', 'Invoice 1', '2026-03-05', 100, 'INV001', 'J1', 101),
   ('G', 'ACM001', 'Sales', '2026-03-05', -100, 'INV001', 'J1', 101),
   ('D', 'ACM001', 'Invoice 2', '2026-04-11', 200, 'INV002', 'J2', 102),
   ('D', 'ACM001', 'Invoice 4', '2026-07-01', 400, 'INV004', 'J2', 105),
   ('D', 'ACM001', 'Old invoice', '2025-04-02', 2, 'INV900', 'J9', 2),
   ('D', 'ACM001', 'Older invoice', '2025-03-01', 1, 'INV899', 'J9', 1),
   ('D', 'BLU002', 'Invoice 5', '2026-03-09', 50.5, 'INV005', 'J3', 101),
   ('C', 'BLU002', 'Payment', '2026-04-01', -20, 'PAY001', 'J3', 102),
   ('D', 'CRA003', 'Invoice 6', '2025-05-15', 30, 'INV006', 'J4', 3);

INSERT INTO LedgerParameters VALUES ('Sample Company', '2026-03-01', 13, 15);
