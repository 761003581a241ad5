-- The local XPressEntry database of the DataManagerHost example (run on the local database).
-- startup_import_databases holds the stored SQL import (id 1) that 037's SQLImportDataManager runs for
-- full_import_name 1: 118's cStartupImportData opens the source through cDb with connection_type and
-- connection_string, and GetStatus runs its test_query. startup_import_tables holds its tables, run in
-- table_order: each import_sql, run on the source, names its columns after the local ones; a row is
-- matched on external_id, and a badge finds its user through external_data (the user's external_id).
-- The source's relative path is opened from the working directory, where hr_source.sql makes it.
DROP TABLE IF EXISTS startup_import_databases;
DROP TABLE IF EXISTS startup_import_tables;
DROP TABLE IF EXISTS users;
DROP TABLE IF EXISTS badges;
CREATE TABLE startup_import_databases (id INTEGER PRIMARY KEY, name TEXT, connection_type TEXT, connection_string TEXT, test_query TEXT, deleted_at TEXT);
CREATE TABLE startup_import_tables (id INTEGER PRIMARY KEY, startup_import_id INTEGER, table_name TEXT, import_sql TEXT, table_order INTEGER);
CREATE TABLE users (id INTEGER PRIMARY KEY AUTOINCREMENT, external_id TEXT, external_data TEXT, first_name TEXT, last_name TEXT, employee_no TEXT, email TEXT, deleted_at TEXT, created_at TEXT, updated_at TEXT);
CREATE TABLE badges (id INTEGER PRIMARY KEY AUTOINCREMENT, external_id TEXT, external_data TEXT, badge_no TEXT, facility_code TEXT, user_id INTEGER, invalid TEXT, deleted_at TEXT, created_at TEXT, updated_at TEXT);
INSERT INTO startup_import_databases (id, name, connection_type, connection_string, test_query)
  VALUES (1, 'HR database', 'System.Data.SQLite', 'Data Source=hr_source.db', 'SELECT COUNT(*) FROM employees');
INSERT INTO startup_import_tables (startup_import_id, table_name, import_sql, table_order)
  VALUES (1, 'users', 'SELECT ''E'' || emp_no AS external_id, first AS first_name, last AS last_name, emp_no AS employee_no, email FROM employees', 1);
INSERT INTO startup_import_tables (startup_import_id, table_name, import_sql, table_order)
  VALUES (1, 'badges', 'SELECT ''C'' || card_no AS external_id, card_no AS badge_no, facility AS facility_code, ''E'' || emp_no AS external_data, CASE WHEN lost = 1 THEN ''Lost'' ELSE '''' END AS invalid FROM cards', 2);
