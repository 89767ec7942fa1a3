-- Stand-in for the host's SQL Server database, in PostgreSQL: the tables and functions that the
-- project's SQL and the host stand-in (stubs/host) use. Run idempotently by stubs/start.sh.
-- Names are left unquoted (PostgreSQL folds them to lower case); the SQL Server stand-in folds the code's
-- [bracketed] names the same way, so both match without regard to case, as on SQL Server. A procedure that
-- the code runs as EXEC [dbo].[p] @A = @p0 is a set-returning function dbo.p here, called as
-- SELECT * FROM dbo.p(a => ...): its parameters are the @names without @, in lower case. String parameters
-- reach PostgreSQL as untyped literals, so they compare with int columns as nvarchar does on SQL Server.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = dbo, public', current_database()); END $$;

-- ==== dashboard pages and widgets ====
-- Ids are given by the code (MAX + 1), not generated. PageTitle holds hex text, shared pages' too.
-- Thumbnail holds PNG bytes, PropertyValues the widget's XML settings.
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

-- ==== host stand-in tables ====
-- Tables of stubs/host (libLanlafenAPI.so), the host's own data. Text columns of type bytea hold the
-- host's legacy ("Renvolio") bytes (cp1256 layout, Persian digits at bytes of their own), in the order
-- the host gives them (visual order for text that callers run through GetUnicodeString in Persian
-- mode); the library hands them out as the mode's ANSI code page decodes them (cp1256, or cp1252 in
-- Latin mode). Plain text columns are given as they are.
CREATE TABLE IF NOT EXISTS host_users (id int PRIMARY KEY, name text NOT NULL, is_admin boolean NOT NULL DEFAULT false);
-- rights: one 0/1 character per right position (SEC_GetRight); kind/item pairs for user reports and ratio values
CREATE TABLE IF NOT EXISTS host_rights (user_id int, sys_id int, form_id int, rights text NOT NULL, PRIMARY KEY (user_id, sys_id, form_id));
CREATE TABLE IF NOT EXISTS host_access (user_id int, kind text CHECK (kind IN ('report', 'ratio')), item_id int, PRIMARY KEY (user_id, kind, item_id));
CREATE TABLE IF NOT EXISTS host_subsystems (id int PRIMARY KEY);
CREATE TABLE IF NOT EXISTS host_fiscal_periods (id int PRIMARY KEY, start_date date NOT NULL, end_date date NOT NULL, is_current boolean NOT NULL DEFAULT false);
-- options by name (user_id 0 = global), lists are ';'-separated; numbered host options (GetLanlafenUserOption)
CREATE TABLE IF NOT EXISTS host_options (name text, user_id int, value text NOT NULL, PRIMARY KEY (name, user_id));
CREATE TABLE IF NOT EXISTS host_numbered_options (option_id int, user_id int, value text NOT NULL, PRIMARY KEY (option_id, user_id));
-- dashboard registry (pages and page widgets are __DashboardPage__ and __DashboardPageWidget__ above)
CREATE TABLE IF NOT EXISTS host_libraries (id int PRIMARY KEY, file_name text NOT NULL);
CREATE TABLE IF NOT EXISTS host_widgets (id int PRIMARY KEY, library_id int NOT NULL, class_name text NOT NULL, name bytea, def_rights text NOT NULL DEFAULT '');
CREATE TABLE IF NOT EXISTS host_widget_rights (widget_id int, pos int, name bytea, PRIMARY KEY (widget_id, pos));
-- financial ratios, coloured ranges (color = FRRangeColor value) and values by date
CREATE TABLE IF NOT EXISTS host_ratios (id int PRIMARY KEY, name bytea NOT NULL, min_value float8 NOT NULL, max_value float8 NOT NULL);
CREATE TABLE IF NOT EXISTS host_ratio_ranges (ratio_id int, range_order int, min_value float8 NOT NULL, max_value float8 NOT NULL, color int NOT NULL, PRIMARY KEY (ratio_id, range_order));
CREATE TABLE IF NOT EXISTS host_ratio_values (ratio_id int, value_date date, value float8 NOT NULL, PRIMARY KEY (ratio_id, value_date));
-- drill-down methods of a ratio: proc_name is a procedure of this database, unique_col the item key's column
CREATE TABLE IF NOT EXISTS host_drilldowns (ratio_id int, id int, name bytea NOT NULL, proc_name text NOT NULL, unique_col int NOT NULL DEFAULT 0, PRIMARY KEY (ratio_id, id));
CREATE TABLE IF NOT EXISTS host_drilldown_values (ratio_id int, drilldown_id int, item_id text, value float8 NOT NULL, PRIMARY KEY (ratio_id, drilldown_id, item_id));
-- merchandise and its monthly figures (month 1 = Farvardin)
CREATE TABLE IF NOT EXISTS host_merchandise (id int PRIMARY KEY, code text NOT NULL, name bytea NOT NULL);
CREATE TABLE IF NOT EXISTS host_merchandise_months (merch_id int, month int CHECK (month BETWEEN 1 AND 12), sales float8 NOT NULL DEFAULT 0, costs float8 NOT NULL DEFAULT 0,
    sales_rets float8 NOT NULL DEFAULT 0, discounts float8 NOT NULL DEFAULT 0, PRIMARY KEY (merch_id, month));
-- user reports: comma-separated parameter names (with @), defaults, field names (legacy) and SQL types
CREATE TABLE IF NOT EXISTS host_user_reports (id int PRIMARY KEY, name bytea NOT NULL, proc_name text NOT NULL, param_names text NOT NULL DEFAULT '',
    param_defaults text NOT NULL DEFAULT '', field_names bytea NOT NULL DEFAULT '', field_types text NOT NULL DEFAULT '');
-- accounting diagrams: one row per account, 12 monthly values (index 1 = Farvardin)
CREATE TABLE IF NOT EXISTS host_diagrams (id int PRIMARY KEY, name bytea NOT NULL, header bytea NOT NULL DEFAULT '');
CREATE TABLE IF NOT EXISTS host_diagram_rows (diagram_id int, row_order int, account bytea NOT NULL, months float8[] NOT NULL, PRIMARY KEY (diagram_id, row_order));
-- main menus (one active) and their items: parent_id NULL = top level, command_id -1 = popup, flags 0x1/0x2 = greyed
CREATE TABLE IF NOT EXISTS host_menus (resource_id int PRIMARY KEY, name bytea NOT NULL, active boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS host_menu_items (id int PRIMARY KEY, menu_id int NOT NULL, parent_id int, pos int NOT NULL, command_id int NOT NULL, caption bytea NOT NULL DEFAULT '', flags int NOT NULL DEFAULT 0);
-- the dialogs: each DoSelect... / Do_RunUserReport call takes the oldest pick of its kind
-- (merchandise, ratio, drilldown, userreport, diagram, runreport); value = the run's final parameter values
CREATE TABLE IF NOT EXISTS host_picks (id serial PRIMARY KEY, kind text NOT NULL, item_id int, value text);
-- DoShowForm, MainMenu_RunCommand and SendMessage (libuser32.so) are recorded here
CREATE TABLE IF NOT EXISTS host_calls (id serial PRIMARY KEY, func text NOT NULL, args text NOT NULL, called_at timestamp NOT NULL DEFAULT now());
INSERT INTO host_users VALUES (1, 'admin', true) ON CONFLICT DO NOTHING;
INSERT INTO host_subsystems VALUES (1000) ON CONFLICT DO NOTHING;
INSERT INTO host_fiscal_periods VALUES (1, date_trunc('year', now())::date, (date_trunc('year', now()) + interval '1 year - 1 day')::date, true) ON CONFLICT DO NOTHING;
-- ==== end host ====

-- ==== calendar ====
-- Tables and functions of the Calendar. Text the host keeps in its legacy encoding (Name, CDesc, event
-- titles) is stored as the client reads it: cp1256 characters in visual order. Dates come as nvarchar,
-- either yyyy-MM-dd or the client's short date; a string that does not start with a 4-digit year is read
-- month first, as SQL Server's default DATEFORMAT mdy does.
CREATE TABLE IF NOT EXISTS __CalendarEventsSource__ (Id int PRIMARY KEY, Name text NOT NULL, FuncName text NOT NULL,
    DefAggFuncCallType int NOT NULL DEFAULT 0, CDesc text NOT NULL DEFAULT '', SysId int NOT NULL DEFAULT 0,
    FormId int NOT NULL DEFAULT -1, SecurityType int NOT NULL DEFAULT 0, UserReportId int NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS __UserGroup__ (UserId int NOT NULL, GroupId int NOT NULL, PRIMARY KEY (UserId, GroupId));
CREATE TABLE IF NOT EXISTS __URReportAccess__ (ReportId int NOT NULL, GroupId int NOT NULL, PRIMARY KEY (ReportId, GroupId));
CREATE TABLE IF NOT EXISTS __CalendarSourceAccess__ (EventsSourceId int NOT NULL, GroupId int NOT NULL, PRIMARY KEY (EventsSourceId, GroupId));
-- AccessType 0: the group's access is limited to the fiscal period FPId
CREATE TABLE IF NOT EXISTS __FPAccess__ (UgId int NOT NULL, FPId int NOT NULL, AccessType int NOT NULL DEFAULT 0, PRIMARY KEY (UgId, FPId, AccessType));
-- the events of the default event function: UserId 0 = every user's
CREATE TABLE IF NOT EXISTS __CalendarRemarks__ (Id serial PRIMARY KEY, RemarkDate date NOT NULL, FPId int NOT NULL,
    UserId int NOT NULL DEFAULT 0, Amount numeric(18, 2) NOT NULL DEFAULT 0, Title text NOT NULL DEFAULT '');
CREATE TABLE IF NOT EXISTS __CalendarHolidays__ (HolidayDate date PRIMARY KEY, Title text NOT NULL DEFAULT '');

CREATE OR REPLACE FUNCTION __CalendarParseDate__(d text) RETURNS date LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN p[1] ~ '^\d{4}$' THEN make_date(p[1]::int, p[2]::int, p[3]::int)
                ELSE make_date(p[3]::int, p[1]::int, p[2]::int) END
    FROM (SELECT regexp_split_to_array(split_part(trim(d), ' ', 1), '[-/.]') AS p) x
$$;

-- Tabular (Kuwaiti) Islamic calendar, as SQL Server's style 131 and .NET's HijriCalendar convert: {year, month, day}.
CREATE OR REPLACE FUNCTION __CalendarHijri__(d date) RETURNS int[] LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE l int; n int; j int; m int;
BEGIN
    l := to_char(d, 'J')::int - 1948439 + 10632;
    n := (l - 1) / 10631;
    l := l - 10631 * n + 354;
    j := ((10985 - l) / 5316) * ((50 * l) / 17719) + (l / 5670) * ((43 * l) / 15238);
    l := l - ((30 - j) / 15) * ((17719 * j) / 50) - (j / 16) * ((15238 * j) / 43) + 29;
    m := (24 * l) / 709;
    RETURN ARRAY[30 * n + j - 30, m, l - (709 * m) / 24];
END $$;

-- yyyy/MM/dd
CREATE OR REPLACE FUNCTION __CalendarGetHijriDate__(d text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT h[1] || '/' || lpad(h[2]::text, 2, '0') || '/' || lpad(h[3]::text, 2, '0') FROM (SELECT dbo.__CalendarHijri__(dbo.__CalendarParseDate__(d)) AS h) x
$$;

-- dd
CREATE OR REPLACE FUNCTION __CalendarGetHijriDay__(d text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT lpad((dbo.__CalendarHijri__(dbo.__CalendarParseDate__(d)))[3]::text, 2, '0')
$$;

-- one row per holiday on the date
CREATE OR REPLACE FUNCTION __CalEveCalendarDayOffs__(EventDate text, FPId int, UserId int) RETURNS TABLE (HolidayDate date, Title text) LANGUAGE sql STABLE AS $$
    SELECT h.HolidayDate, h.Title FROM dbo.__CalendarHolidays__ h WHERE h.HolidayDate = dbo.__CalendarParseDate__($1)
$$;

-- the default event function: the user's remarks of the date, in the fiscal period FPId ('-1' = all)
CREATE OR REPLACE FUNCTION __CalEveCalendarRemarks__(EventDate text, FPId text, UserId int) RETURNS TABLE ("مبلغ/مقدار" numeric, "رويداد" text) LANGUAGE sql STABLE AS $$
    SELECT r.Amount, r.Title FROM dbo.__CalendarRemarks__ r
    WHERE r.RemarkDate = dbo.__CalendarParseDate__($1) AND ($2 = '-1' OR r.FPId = $2::int) AND r.UserId IN (0, $3)
    ORDER BY r.Id
$$;
-- ==== end calendar ====

-- ==== iran map ====
-- IranMap: the drill-down procedure by province that a ratio's drill-down method names
-- (host_drilldowns.proc_name = '__FRDrillDownProvinces__'); EXEC [dbo].[name] calls it. Its five
-- columns are the ones IranMap reads; ItemName is the province's name as the host keeps it (cp1256
-- characters in visual order), ItemId the key GetDrillDownFRatioValue is asked with.
CREATE TABLE IF NOT EXISTS __ProvinceValues__ (Id int PRIMARY KEY, ItemId varchar(32) NOT NULL UNIQUE, ItemName text NOT NULL,
    RAmount float8 NOT NULL DEFAULT 0, Color int NOT NULL DEFAULT 0);

CREATE OR REPLACE FUNCTION __FRDrillDownProvinces__() RETURNS TABLE (ItemId varchar(32), ItemName text, RAmount float8, Id int, Color int) LANGUAGE sql STABLE AS $$
    SELECT p.ItemId, p.ItemName, p.RAmount, p.Id, p.Color FROM dbo.__ProvinceValues__ p ORDER BY p.Id
$$;
-- ==== end iran map ====

-- ==== valnelix ====
-- ValneLix. Sold quantities of a merchandise per month, for the host's
-- GetMerchandiseVSalesAndCostsPerMonth (the charts' quantity comparison).
ALTER TABLE host_merchandise_months ADD COLUMN IF NOT EXISTS sales_qty float8 NOT NULL DEFAULT 0;

-- The chart's multi drill-down procedure (host_drilldowns.proc_name = '__FRDrillDownBranches__'): one row per
-- branch; column 1 is the label (the branch's name as the host keeps it), column 3 the key that
-- GetMultiDrillDownFRatioValue is asked with.
CREATE TABLE IF NOT EXISTS __BranchValues__ (Id varchar(32) PRIMARY KEY, Name text NOT NULL);

CREATE OR REPLACE FUNCTION __FRDrillDownBranches__() RETURNS TABLE (Ord int, ItemName text, RAmount float8, ItemId varchar(32)) LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY b.Id))::int, b.Name, 0::float8, b.Id FROM dbo.__BranchValues__ b ORDER BY b.Id
$$;

-- A user report's procedure (host_user_reports.proc_name = '__URSalesByDay__', parameters '@FromDate,@ToDate'):
-- the sales between the two dates, one row per sale.
CREATE TABLE IF NOT EXISTS __URSales__ (Id serial PRIMARY KEY, SaleDate timestamp NOT NULL, Branch text NOT NULL,
    Amount float8 NOT NULL DEFAULT 0, Cost float8 NOT NULL DEFAULT 0);

CREATE OR REPLACE FUNCTION __URSalesByDay__(FromDate text, ToDate text) RETURNS TABLE ("تاریخ" timestamp, "شعبه" text, "فروش" float8, "بهای تمام شده" float8) LANGUAGE sql STABLE AS $$
    SELECT s.SaleDate, s.Branch, s.Amount, s.Cost FROM dbo.__URSales__ s
    WHERE s.SaleDate >= FromDate::timestamp AND s.SaleDate < ToDate::timestamp + interval '1 day' ORDER BY s.SaleDate, s.Id
$$;
-- ==== end valnelix ====

-- ==== widgets: garravo menu bar ====
-- The host's active main menu: captions in the host's bytes (cp1256, as a Persian Win32 menu keeps them,
-- Arabic yeh and kaf as cp1256 has them), popups with command id -1, a separator (empty caption) and a
-- greyed item (flags 1). The host gives the top level last menu first (TadbirCommandsNavBar.cs:70-73), so
-- the first menu, پرونده, has the last position.
INSERT INTO host_menus VALUES (128, convert_to('منوي اصلي', 'WIN1256'), true)
    ON CONFLICT (resource_id) DO UPDATE SET name = EXCLUDED.name, active = EXCLUDED.active;
INSERT INTO host_menu_items (id, menu_id, parent_id, pos, command_id, caption, flags) VALUES
    (101, 128, NULL, 2, -1, convert_to('پرونده', 'WIN1256'), 0),
    (102, 128, 101, 0, 1001, convert_to('باز کردن' || chr(9) || 'Ctrl+O', 'WIN1256'), 0),
    (103, 128, 101, 1, 0, '', 0),
    (104, 128, 101, 2, 1002, convert_to('خروج', 'WIN1256'), 0),
    (105, 128, NULL, 1, -1, convert_to('حسابداري', 'WIN1256'), 0),
    (106, 128, 105, 0, 2001, convert_to('سند حسابداري', 'WIN1256'), 0),
    (107, 128, 105, 1, -1, convert_to('گزارشها', 'WIN1256'), 0),
    (108, 128, 107, 0, 2101, convert_to('تراز آزمايشي', 'WIN1256'), 0),
    (109, 128, 107, 1, 2102, convert_to('دفتر کل', 'WIN1256'), 1),
    (110, 128, NULL, 0, -1, convert_to('انبار', 'WIN1256'), 0),
    (111, 128, 110, 0, 3001, convert_to('کالاها', 'WIN1256'), 0),
    (112, 128, 110, 1, 3002, convert_to('رسيد انبار', 'WIN1256'), 0)
ON CONFLICT (id) DO UPDATE SET menu_id = EXCLUDED.menu_id, parent_id = EXCLUDED.parent_id, pos = EXCLUDED.pos,
    command_id = EXCLUDED.command_id, caption = EXCLUDED.caption, flags = EXCLUDED.flags;
-- ==== end garravo ====
