-- Stand-in for the host's SQL Server database, in PostgreSQL: the tables and functions that the
-- project's SQL and the host stand-in (stubs/host) use. Run idempotently by stubs/start.sh.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;

-- ==== dashboard pages and widgets (issue 3) ====

-- ==== end dashboard ====

-- ==== host stand-in tables (issue 4) ====

-- ==== end host ====

-- ==== calendar (issue 7) ====

-- ==== end calendar ====

-- ==== iran map (issue 8) ====

-- ==== end iran map ====

-- ==== valnelix (issues 11, 12) ====

-- ==== end valnelix ====
