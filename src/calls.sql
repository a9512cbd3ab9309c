-- The calls table: one row for each recorded call (T-SQL, SQL Server).
CREATE TABLE calls (
    ChanID int NULL,
    Succeed bit NULL,
    CallerIP nvarchar(64) NULL,
    CallerID nvarchar(80) NULL,
    CallerName nvarchar(80) NULL,
    CalleeIP nvarchar(64) NULL,
    CalleeID nvarchar(80) NULL,
    CalleeName nvarchar(80) NULL,
    TimeInit datetime NULL,
    TimeBegin datetime NULL,
    TimeEnd datetime NULL,
    Duration int NULL,
    UniqueID nvarchar(128) NULL,
    RecordPath nvarchar(260) NULL,
    RecordFileNum int NULL,
    DIR int NULL,
    DTMF nvarchar(256) NULL,
    VRType int NULL,
    ChanName nvarchar(80) NULL
)
GO
