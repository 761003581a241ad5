-- The outside (source) database of the DataManagerHost example: a small HR database, hr_source.db in the
-- working directory, which the stored import of xpressentry.sql reads. Run on the local database, it
-- attaches the source file (made when missing) and fills it.
ATTACH DATABASE 'hr_source.db' AS hr;
DROP TABLE IF EXISTS hr.employees;
DROP TABLE IF EXISTS hr.cards;
CREATE TABLE hr.employees (emp_no INTEGER PRIMARY KEY, first TEXT, last TEXT, email TEXT);
CREATE TABLE hr.cards (card_no TEXT, facility TEXT, emp_no INTEGER, lost INTEGER);
INSERT INTO hr.employees VALUES (1001, 'Ada', 'Lovelace', 'ada@example.com');
INSERT INTO hr.employees VALUES (1002, 'Alan', 'Turing', 'alan@example.com');
INSERT INTO hr.employees VALUES (1003, 'Grace', 'Hopper', 'grace@example.com');
INSERT INTO hr.cards VALUES ('40001', '12', 1001, 0);
INSERT INTO hr.cards VALUES ('40002', '12', 1002, 0);
INSERT INTO hr.cards VALUES ('40003', '12', 1003, 1);
DETACH DATABASE hr;
