-- The Result table as the curve creator reads and writes it: one row per test, its curves as
-- Base64 text of bitmaps, DoPic 'True' while its pictures are still to be made.
CREATE TABLE Result (
    AutoNum INT NOT NULL PRIMARY KEY,
    Testdate DATETIME NULL,
    Porotocolx NVARCHAR(50) NULL,
    DoPic NVARCHAR(10) NULL,
    DraWwbc NVARCHAR(MAX) NULL,
    DraWrbc NVARCHAR(MAX) NULL,
    DrawPlt NVARCHAR(MAX) NULL,
    DrawDiff NVARCHAR(MAX) NULL,
    DrawWbcD NVARCHAR(MAX) NULL
);
