-- Stand-in for the host's SQL Server database, in PostgreSQL: the tables and functions that the
-- project's SQL and the host stand-in (stubs/host) use. Run idempotently by stubs/start.sh.
-- Names are left unquoted (PostgreSQL folds them to lower case); the SQL Server stand-in folds the code's
-- [bracketed] names the same way, so both match without regard to case, as on SQL Server.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = dbo, public', current_database()); END $$;

-- ==== dashboard pages and widgets (issue 3) ====
-- Ids are given by the code (MAX + 1), not generated. PageTitle holds hex text from the host, or plain text
-- when a page is shared. Thumbnail holds PNG bytes, PropertyValues the widget's XML settings.
CREATE TABLE IF NOT EXISTS __DashboardPage__ (
    Id int NOT NULL PRIMARY KEY,
    UserId int NOT NULL DEFAULT 0,
    PageOrder int NOT NULL DEFAULT 0,
    PageTitle text,
    BackgroundStyle int DEFAULT 0,
    BackColor1 int DEFAULT 0,
    BackColor2 int DEFAULT 0,
    BackgroundImage bytea,
    BackgroundImageStyle int DEFAULT 0,
    Active boolean DEFAULT true,
    ShareUserId int DEFAULT 0,
    ShareUserName text,
    Thumbnail bytea
);

CREATE TABLE IF NOT EXISTS __DashboardPageWidget__ (
    Id int NOT NULL PRIMARY KEY,
    PageId int NOT NULL,
    WidgetOrder int DEFAULT 0,
    WidgetClassName text,
    Docking int DEFAULT 0,
    ShowTitlebar boolean DEFAULT true,
    X int DEFAULT 0,
    Y int DEFAULT 0,
    W int DEFAULT 0,
    H int DEFAULT 0,
    PropertyValues bytea
);
CREATE INDEX IF NOT EXISTS __DashboardPageWidget__PageId ON __DashboardPageWidget__ (PageId);

-- ==== end dashboard ====

-- ==== host stand-in tables (issue 4) ====

-- ==== end host ====

-- ==== calendar (issue 7) ====

-- ==== end calendar ====

-- ==== iran map (issue 8) ====

-- ==== end iran map ====

-- ==== valnelix (issues 11, 12) ====

-- ==== end valnelix ====
